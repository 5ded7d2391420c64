using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AForge.Controls;
using AForge.Video.DirectShow;
using ServiceSolaris;
using Xunit;

public class JanelasTests
{
    // Abre a janela principal como o programa a abre e espera o fim da carga.
    internal static Principal AbrirPrincipal(string serial = "ESL150002")
    {
        // o serial dos testes parte sempre do ini e dos mapas padrão
        if (serial != null)
            File.WriteAllText("Solaris-serial.txt", serial);
        if (serial != null && Directory.Exists("SolarisIniMap/" + serial))
            Directory.Delete("SolarisIniMap/" + serial, true);
        var principal = new Principal();
        principal.Show();
        var conectar = Ui.Campo<Button>(principal, "CONECTAR_DISPOSITIVO");
        var firmware = Ui.Campo<ToolStripStatusLabel>(principal, "toolStripStatus_FirmWare");
        // Either end of loading counts: the connect button turning red, or the firmware label
        // showing 1.0.5.0.
        Ui.Esperar(() => conectar.BackColor == Color.Red || firmware.Text.EndsWith("1.0.5.0"));
        Ui.Calmo();
        return principal;
    }

    private static Bitmap ProximoQuadro(VideoSourcePlayer player)
    {
        Bitmap visto = null;
        // The frame is cloned so the test keeps its own bitmap after the handler returns.
        VideoSourcePlayer.NewFrameHandler copiar = (object s, ref Bitmap imagem) => visto = (Bitmap)imagem.Clone();
        player.NewFrame += copiar;
        Ui.Esperar(() => visto != null);
        // Detached right away so later frames don't replace the one returned.
        player.NewFrame -= copiar;
        return visto;
    }

    [Fact]
    public void Menus_AbremMapeamentoESimuladorEORelogioAnda()
    {
        Ui.Rodar(() =>
        {
            var principal = AbrirPrincipal();
            Ui.Clicar(principal, "mapeamentoAvançadoToolStripMenuItem");
            Ui.Clicar(principal, "examesToolStripMenuItem");
            Assert.NotNull(Application.OpenForms["MapeamentoAvancado"]);
            Assert.NotNull(Application.OpenForms["SimuladorExame"]);

            var relogio = Ui.Campo<ToolStripStatusLabel>(principal, "toolStripStatusLabel2");
            // The clock label is only trusted once it equals the current second, which shows its
            // timer is running.
            Ui.Esperar(() => relogio.Text == DateTime.Now.ToString("HH:mm:ss"));
        });
    }

    [Fact]
    public void Camera_ListaConectaMostraComCruzConfiguraEGravaNoIni()
    {
        Ui.Rodar(() =>
        {
            var principal = AbrirPrincipal();
            var dispositivos = Ui.Campo<ComboBox>(principal, "devicesCombo");
            Ui.Clicar(principal, "devicesCombo");
            dispositivos.SelectedIndex = 0;
            var resolucoes = Ui.Campo<ComboBox>(principal, "videoResolutionsCombo");
            Assert.Equal(new[] { "640 x 480", "320 x 240" }, resolucoes.Items.Cast<string>());
            resolucoes.SelectedIndex = 0;

            Ui.Clicar(principal, "connectButton");
            var player = Ui.Campo<VideoSourcePlayer>(principal, "videoSourcePlayer1");
            Bitmap quadro = ProximoQuadro(player);
            Assert.Equal(new Size(640, 480), quadro.Size);
            // The center of the 640 x 480 frame is (320, 240), and the pixel 40 to its right must
            // lie on the yellow cross.
            Assert.Equal(Color.Yellow.ToArgb(), quadro.GetPixel(320 + 40, 240).ToArgb());
            // do tamanho do quadro, o player fica no meio do painel: a cruz no centro do painel
            Ui.Esperar(() => player.Width == 642 && Math.Abs(2 * player.Left + player.Width - player.Parent.ClientSize.Width) <= 1
                && Math.Abs(2 * player.Top + player.Height - player.Parent.ClientSize.Height) <= 1);

            Ui.Clicar(principal, "button8");
            Ui.Esperar(() => Ui.Mensagens.Any(m => m.Contains("640 x 480")));

            Ui.Clicar(principal, "disconnectButton");
            Assert.False(Ui.Campo<Camera>(principal, "cam").VideoDevice.IsRunning);

            string anterior = Parametros.pathFile;
            // Saving goes to a temporary ini. The real path comes back in finally even if an
            // assert throws.
            Parametros.pathFile = Path.GetTempFileName();
            try
            {
                File.WriteAllLines(Parametros.pathFile, new[] { "#ini", "Camera=outra" });
                Ui.Clicar(principal, "buttonGravarIniCamera");
                // A camera built from the saved value must open the same device source as the
                // form's camera.
                var camera = new Camera(Parametros.SearchValue("Camera"));
                Assert.Equal(Ui.Campo<Camera>(principal, "cam").VideoDevice.Source, camera.VideoDevice.Source);
            }
            finally
            {
                File.Delete(Parametros.pathFile);
                Parametros.pathFile = anterior;
            }
        });
    }

    [Fact]
    public void Simulador_MostraACameraDoIniRecortadaComOAlvo()
    {
        Ui.Rodar(() =>
        {
            var simulador = new SimuladorExame();
            simulador.Show();
            var player = Ui.Campo<VideoSourcePlayer>(simulador, "videoSourcePlayerCamera");
            Bitmap quadro = ProximoQuadro(player);
            Assert.Equal(player.Size, quadro.Size);
            // Here the frame matches the player size, so the cross is checked 20 pixels right of
            // the frame's center.
            Assert.Equal(Color.Yellow.ToArgb(), quadro.GetPixel(quadro.Width / 2 + 20, quadro.Height / 2).ToArgb());
            Assert.Empty(Ui.Mensagens);
        });
    }
}

public class PupilometroTests
{
    [Fact]
    public void CalibracaoEDepoisRastreio_AchamAPupilaESuaDistanciaDoCentro()
    {
        var camera = new Camera(new FilterInfoCollection(FilterCategory.VideoInputDevice)[0].MonikerString);
        camera.VideoDevice.VideoResolution = camera.VideoDevice.VideoCapabilities[1];
        Bitmap quadro = null;
        camera.VideoDevice.NewFrame += (s, e) => { if (quadro == null) quadro = (Bitmap)e.Frame.Clone(); };
        camera.StartCamera();
        Ui.Esperar(() => quadro != null);
        camera.StopCamera();

        Bitmap antes = (Bitmap)quadro.Clone();
        // Before Calibration, Tracker reports -1 for this same frame.
        Assert.Equal(-1, camera.Tracker(ref antes, 60));

        Bitmap calibrar = (Bitmap)quadro.Clone();
        camera.Calibration(ref calibrar, 60);
        Bitmap rastrear = (Bitmap)quadro.Clone();
        Assert.InRange(camera.Tracker(ref rastrear, 60), 12, 14);
        // First throws unless some pixel on the row 5 below the middle is cyan.
        Assert.Equal(Color.Cyan.ToArgb(), Enumerable.Range(0, rastrear.Width).Select(x => rastrear.GetPixel(x, rastrear.Height / 2 + 5).ToArgb()).First(c => c == Color.Cyan.ToArgb()));
    }
}
