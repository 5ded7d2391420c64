using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using ServiceSolaris;
using Xunit;

public class DispositivoTests
{
    internal static T Aguardar<T>(Task<T> tarefa)
    {
        Ui.Esperar(() => tarefa.IsCompleted);
        return tarefa.Result;
    }

    [Fact]
    public void Inicio_DispositivoNovoPedeSerialCadastrarCriaOIniEDepoisIniciaSemPerguntar()
    {
        Ui.Rodar(() =>
        {
            File.Delete("Solaris-serial.txt");
            if (Directory.Exists("SolarisIniMap/ESL150001"))
                Directory.Delete("SolarisIniMap/ESL150001", true);

            var principal = JanelasTests.AbrirPrincipal(null);
            Assert.Equal("CONECTADO", Ui.Campo<Button>(principal, "CONECTAR_DISPOSITIVO").Text);
            Assert.Contains(Ui.Mensagens, m => m.StartsWith("Número de Série Não Cadastrado"));
            var serial = Ui.Campo<TextBox>(principal, "textBoxSerial");
            Assert.Equal("NNNNNNNNN", serial.Text);

            serial.Text = "ESL150001";
            Ui.Clicar(principal, "buttonGravarSerial");
            Ui.Esperar(() => Parametros.pathFile.EndsWith("ESL150001.ini"));
            Ui.Pausa(500);
            Assert.Contains(Ui.Mensagens, m => m.Contains("Não existe um ini para este serial"));
            Assert.Equal(File.ReadAllLines("Solaris.ini").Skip(1), File.ReadAllLines("SolarisIniMap/ESL150001/ESL150001.ini").Skip(1));
            Assert.Equal(8, Directory.GetFiles("SolarisIniMap/ESL150001/Mapeamentos").Length);
            Assert.Equal(2000, Ui.Campo<Controle.TrackAd>(principal, "trackAdTempoEspera").Value);
            Assert.Equal("0060", Ui.Campo<TextBox>(principal, "tBPWM_Servo_Estimulo_Branco").Text);

            // Cadastrar de novo o mesmo serial pergunta antes; "Não" não grava nada.
            Ui.Mensagens.Clear();
            Ui.Respostas.Enqueue(DialogResult.No);
            Ui.Clicar(principal, "buttonGravarSerial");
            Ui.Pausa(300);
            Assert.Equal(new[] { "Atenção" }, Ui.Mensagens.Select(m => m.Split(':')[0]));
            Ui.FecharTudo();

            Ui.Preparar();
            principal = JanelasTests.AbrirPrincipal(null);
            Assert.Empty(Ui.Mensagens);
            Assert.Equal("ESL150001", Ui.Campo<TextBox>(principal, "textBoxSerial").Text);
            Assert.Equal("Versão Firmware: 1.0.5.0", Ui.Campo<ToolStripStatusLabel>(principal, "toolStripStatus_FirmWare").Text);

            // CONECTAR DISPOSITIVO: conectado, não muda nada; depois que o dispositivo sai, conecta de novo
            var conectar = Ui.Campo<Button>(principal, "CONECTAR_DISPOSITIVO");
            var enviados = Ui.Campo<ListBox>(principal, "Mesages_USB_Enviados");
            int antes = enviados.Items.Count;
            Ui.Clicar(principal, "CONECTAR_DISPOSITIVO");
            Ui.Pausa(500);
            Assert.Equal(antes, enviados.Items.Count);
            Fluxo.DispositivoDesconectado(Fluxo.Controlador);
            Assert.Equal("DESCONECTADO", conectar.Text);
            Ui.Clicar(principal, "CONECTAR_DISPOSITIVO");
            Ui.Esperar(() => conectar.Text == "CONECTADO" && enviados.Items.Count > antes);
            Ui.Calmo();

            Ui.Campo<TextBox>(principal, "textBoxSerial").Text = "";
            Ui.Clicar(principal, "buttonLerSerial");
            Ui.Esperar(() => Ui.Campo<TextBox>(principal, "textBoxSerial").Text == "ESL150001");
        });
    }

    [Fact]
    public void Inicio_SemABibliotecaDoDispositivoOfereceTrabalharOffline()
    {
        string pasta = Path.Combine(Path.GetTempPath(), "solaris-sem-dispositivo");
        if (Directory.Exists(pasta))
            Directory.Delete(pasta, true);
        Directory.CreateDirectory(pasta);
        foreach (string arquivo in new[] { "ServiceSolaris.exe", "AForge.dll", "Solaris.ini" })
            File.Copy(arquivo, Path.Combine(pasta, arquivo));
        var inicio = new ProcessStartInfo("mono", "ServiceSolaris.exe") { WorkingDirectory = pasta, UseShellExecute = false };
        using (Process programa = Process.Start(inicio))
        {
            try
            {
                var cron = Stopwatch.StartNew();
                string janela = "";
                while (janela == "" && cron.ElapsedMilliseconds < 30000)
                {
                    var busca = Process.Start(new ProcessStartInfo("xdotool", "search --name \"Sem conex\"") { UseShellExecute = false, RedirectStandardOutput = true });
                    janela = busca.StandardOutput.ReadToEnd().Trim();
                    busca.WaitForExit();
                }
                Assert.NotEqual("", janela);
            }
            finally
            {
                programa.Kill();
            }
        }
    }

    [Fact]
    public void Respostas_VistoNaoVistoETempoDeRespostaChegamPeloLerDados()
    {
        Ui.Rodar(() =>
        {
            JanelasTests.AbrirPrincipal();
            Estimulo.TemposRespostasVistas = new List<int>();
            var lidas = new List<string>();
            EventByte leu = dados => lidas.Add(Encoding.ASCII.GetString(dados, 0, 18));
            Fluxo.Leu += leu;
            try
            {
                Aguardar(SistemaProjecao.ResetarMotores().ContinueWith(t => 0));
                // (+15°, -1.5°) é a mancha cega do paciente; (0°, +9°) ele vê.
                Assert.Equal(1, Aguardar(SistemaProjecao.TestaEstimuloRCFix(new Coordenada(75, -8), 0)));
                Assert.Equal(2, Aguardar(SistemaProjecao.TestaEstimuloRCFix(new Coordenada(0, 45), 0)));
                Assert.Equal(400, Estimulo.UltimoTempoRespostaVista);
                Assert.Equal("P-0075+0053", lidas.Last(l => l[1] == 'P').Substring(1, 11));
            }
            finally
            {
                Fluxo.Leu -= leu;
            }
        });
    }

    [Fact]
    public void Fila_EnviaUmComandoPorVezNaOrdemEOAssincronoRecebeASuaResposta()
    {
        Ui.Rodar(() =>
        {
            JanelasTests.AbrirPrincipal();
            var eventos = new List<string>();
            EventByte escreveu = dados => { lock (eventos) eventos.Add("E" + (char)dados[1]); };
            EventByte leu = dados => { lock (eventos) eventos.Add("L" + (char)dados[1]); };
            Fluxo.Escreveu += escreveu;
            Fluxo.Leu += leu;
            try
            {
                Fixacao.FixacaoCentral();
                Estimulo.TamanhoII();
                Queixeira.Parar();
                Assert.Equal("1.0.5.0", Aguardar(Hardware.LerFirmware()));
                lock (eventos)
                    Assert.Equal(new[] { "Ei", "Li", "ES", "LS", "EQ", "LQ", "EV", "LV" }, eventos);

                // um bipe do console (síncrono) e dois pedidos assíncronos juntos: cada um recebe a sua resposta
                Fluxo.EnviarComando(Encoding.ASCII.GetBytes("\0b0050"));
                var firmware = Hardware.LerFirmware();
                var serial = Hardware.LerNroSerie();
                Assert.Equal("1.0.5.0", Aguardar(firmware));
                Assert.Equal("ESL150002", Aguardar(serial));

                // a velocidade vai para os dois motores: X com +, Y com -
                var escritos = new List<string>();
                EventByte copiar = dados => escritos.Add(Encoding.ASCII.GetString(dados, 1, dados.Length - 1));
                Fluxo.Escreveu += copiar;
                SistemaProjecao.SetVelocidadeMotores(5);
                Ui.Calmo();
                Fluxo.Escreveu -= copiar;
                Assert.Equal(new[] { "e+0005", "e-0005" }, escritos);
            }
            finally
            {
                Fluxo.Escreveu -= escreveu;
                Fluxo.Leu -= leu;
            }
        });
    }
}
