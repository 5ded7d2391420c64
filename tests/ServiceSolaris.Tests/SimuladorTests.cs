/*
 * UI tests of the exam simulator, opened from the main window's menu. Each exam sets strategy,
 * program, eye and the fixation-loss box, clicks Iniciar and waits up to 180 s for it to be
 * enabled again. It then reads the simulator's estExame field. Point results are checked against
 * the circle in NaManchaCega. Other tests cover pausing, retesting by clicking the map,
 * interrupting, the error path with no strategy, chin-rest commands, the foveal threshold and
 * false negatives.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ServiceSolaris;
using ServiceSolaris.Estrategias;
using ServiceSolaris.Mapeamento;
using Xunit;

// Simulador de Exames, aberto pelo menu da janela principal, no dispositivo simulado: o paciente
// não vê o que cai nas manchas cegas (±15°, -1,5°) nem estímulos do segundo estágio abaixo de PWM 100.
public class SimuladorTests
{
    /// <summary>
    /// The simulator is found by form name among the open forms after the menu click.
    /// </summary>
    private static SimuladorExame Abrir()
    {
        var principal = JanelasTests.AbrirPrincipal();
        Ui.Clicar(principal, "examesToolStripMenuItem");
        return (SimuladorExame)Application.OpenForms["SimuladorExame"];
    }

    private static void Escolher(SimuladorExame simulador, string estrategia, string programa, bool perdaFixacao)
    {
        Ui.Campo<ComboBox>(simulador, "comboBoxEstrategia").SelectedItem = estrategia;
        Ui.Campo<ComboBox>(simulador, "comboBoxPrograma").SelectedItem = programa;
        Ui.Campo<ComboBox>(simulador, "comboBoxOlho").SelectedItem = "Direito";
        Ui.Campo<CheckBox>(simulador, "checkBoxPerdaFixacao").Checked = perdaFixacao;
    }

    /// <summary>
    /// The long timeout is there because a whole exam runs on the simulated device before Iniciar
    /// is enabled again.
    /// </summary>
    private static Exame Examinar(SimuladorExame simulador, string estrategia, string programa, bool perdaFixacao = false)
    {
        Escolher(simulador, estrategia, programa, perdaFixacao);
        Ui.Clicar(simulador, "buttonIniciar");
        Ui.Esperar(() => Ui.Campo<Button>(simulador, "buttonIniciar").Enabled, 180000);
        return Ui.Campo<Exame>(simulador, "estExame");
    }

    /// <summary>
    /// A point counts as blind spot when it lies within 4° (16 = 4²) of (±15, -1.5). For example,
    /// (15, -3) gives 0 + 2.25 ≤ 16, which is inside, while (21, -3) gives 36 + 2.25, which is
    /// outside.
    /// </summary>
    private static bool NaManchaCega(Ponto p)
    {
        return Math.Pow(Math.Abs(p.Teta) - 15, 2) + Math.Pow(p.Fi + 1.5, 2) <= 16;
    }

    [Fact]
    public void TwoZone_EmCadaProgramaVaiAteOFimEMarcaSoAManchaCega()
    {
        Ui.Rodar(() =>
        {
            var simulador = Abrir();
            // The five programs run one after another in the same window, and each must leave a
            // map image.
            foreach (string programa in new[] { "CENTRAL 30", "CENTRAL 24", "PERIFERICO", "CENTRAL 10", "MACULA" })
            {
                var pontos = Examinar(simulador, "TWO ZONE", programa).Programa.Pontos;
                Assert.All(pontos, p => Assert.Equal(NaManchaCega(p) ? 3u : 1u, p.Status));
                Assert.NotNull(Ui.Campo<PictureBox>(simulador, "pictureBoxMapa").Image);
            }
            Assert.Equal("0", Ui.Campo<Label>(simulador, "labelTempoExame").Text);
        });
    }

    [Fact]
    public void PerdaDeFixacao_TestaAManchaCegaPrimeiroEAcha()
    {
        Ui.Rodar(() =>
        {
            // With fixation loss on, CentroMassa must land within X 70..80 and Y -15..0.
            // PerdaFixacao[0] must be 0 and PerdaFixacao[1] above 0.
            var exame = Examinar(Abrir(), "TWO ZONE", "CENTRAL 30", true);
            Assert.InRange(exame.CentroMassa.X, 70, 80);
            Assert.InRange(exame.CentroMassa.Y, -15, 0);
            Assert.Equal(0u, exame.PerdaFixacao[0]);
            Assert.True(exame.PerdaFixacao[1] > 0);

            // olhando 10° acima, o paciente vê toda a mancha cega: "Não" para o exame, que não oferece mais retestes
            var simulador = (SimuladorExame)Application.OpenForms["SimuladorExame"];
            // Adding 50 to Y at 5 units per degree raises fixation by 10°. The queued No answers
            // the "not found" question.
            SistemaProjecao.CentroFix = new Coordenada(SistemaProjecao.CentroFix.X, SistemaProjecao.CentroFix.Y + 50);
            Ui.Respostas.Enqueue(DialogResult.No);
            var parado = Examinar(simulador, "TWO ZONE", "CENTRAL 30", true);
            Assert.Contains(Ui.Mensagens, m => m.Contains("Não foi encontrado a mancha cega"));
            // A click on the first point of the stopped exam must not offer a retest.
            Ui.Mouse(simulador, "pictureBoxMapa", "MouseDown", MouseButtons.Left, parado.Programa.Pontos[0].LocX, parado.Programa.Pontos[0].LocY);
            Assert.DoesNotContain(Ui.Mensagens, m => m.Contains("retestar"));
        });
    }

    [Fact]
    public void FullThreshold_AchaLimiaresPerto32ForaDaManchaCega()
    {
        Ui.Rodar(() =>
        {
            var pontos = Examinar(Abrir(), "FULL THRESHOLD", "CENTRAL 30").Programa.Pontos;
            // Outside the blind spot every point is seen with a threshold of 31 to 33. Inside it
            // every point ends with status 3.
            Assert.All(pontos.Where(p => !NaManchaCega(p)), p => { Assert.Equal(1u, p.Status); Assert.InRange(p.Limiar, 31, 33); });
            Assert.All(pontos.Where(NaManchaCega), p => Assert.Equal(3u, p.Status));
        });
    }

    [Fact]
    public void ThreeZoneEQuantifyDefect_VaoAteOFim()
    {
        Ui.Rodar(() =>
        {
            var simulador = Abrir();
            var tres = Examinar(simulador, "THREE ZONE", "CENTRAL 24").Programa.Pontos;
            Assert.All(tres, p => Assert.Equal(NaManchaCega(p) ? 3u : 1u, p.Status));
            var quantificar = Examinar(simulador, "QUANTIFY DEFECT", "MACULA").Programa.Pontos;
            // Every MACULA point ends seen at 25.
            Assert.All(quantificar, p => Assert.Equal(new[] { 1.0, 25 }, new[] { p.Status, p.Limiar }));
        });
    }

    [Fact]
    public void PausarContinuarRetestarEInterromper()
    {
        Ui.Rodar(() =>
        {
            var simulador = Abrir();
            Escolher(simulador, "TWO ZONE", "CENTRAL 30", false);
            Ui.Clicar(simulador, "buttonIniciar");
            // The null-conditional is needed because estExame may still be unset right after the
            // click.
            Ui.Esperar(() => Ui.Campo<Exame>(simulador, "estExame")?.PontosPlotados > 5);
            var exame = Ui.Campo<Exame>(simulador, "estExame");

            Ui.Clicar(simulador, "buttonPausar");
            Assert.Equal("Continuar", Ui.Campo<Button>(simulador, "buttonPausar").Text);
            // The 300 ms pause lets a point already in progress finish before the count is taken.
            Ui.Pausa(300);
            uint parado = exame.PontosPlotados;
            Ui.Pausa(1000);
            Assert.Equal(parado, exame.PontosPlotados);
            Ui.Clicar(simulador, "buttonPausar");
            Ui.Esperar(() => exame.PontosPlotados > parado + 3);
            Assert.Equal("Pausar", Ui.Campo<Button>(simulador, "buttonPausar").Text);

            // Yes to the retest question resets the clicked point to status 0, and the running
            // exam tests it again. BuscaIndice converts its Indice into an array position.
            var testado = exame.Programa.Pontos.First(p => p.Status == 1);
            Ui.Respostas.Enqueue(DialogResult.Yes);
            Ui.Mouse(simulador, "pictureBoxMapa", "MouseDown", MouseButtons.Left, testado.LocX, testado.LocY);
            Assert.Contains(Ui.Mensagens, m => m.Contains("Deseja retestar o ponto " + testado.Indice));
            Assert.Equal(0u, exame.Programa.Pontos[exame.Programa.BuscaIndice(testado.Indice)].Status);
            Ui.Esperar(() => exame.Programa.Pontos[exame.Programa.BuscaIndice(testado.Indice)].Status == 1);

            // Interrupting re-enables Iniciar with some points still untested at status 0.
            Ui.Clicar(simulador, "buttonInterromper");
            Ui.Esperar(() => Ui.Campo<Button>(simulador, "buttonIniciar").Enabled);
            Assert.Contains(exame.Programa.Pontos, p => p.Status == 0);
        });
    }

    [Fact]
    public void SemEstrategia_TerminaNaMensagemDeErroEAJanelaContinuaUsavel()
    {
        Ui.Rodar(() =>
        {
            // No strategy is chosen here, so the start ends in a message beginning "Erro". A
            // normal exam afterwards shows the window still works.
            var simulador = Abrir();
            Ui.Campo<CheckBox>(simulador, "checkBoxPerdaFixacao").Checked = false;
            Ui.Clicar(simulador, "buttonIniciar");
            Ui.Esperar(() => Ui.Mensagens.Any(m => m.StartsWith("Erro")));
            Ui.Esperar(() => Ui.Campo<Button>(simulador, "buttonIniciar").Enabled);
            Assert.Equal(1u, Examinar(simulador, "TWO ZONE", "MACULA").Programa.Pontos[0].Status);
        });
    }

    [Fact]
    public void QueixeiraPelosBotoesEPelaCamera()
    {
        Ui.Rodar(() =>
        {
            var simulador = Abrir();
            var principal = (Principal)Application.OpenForms["Principal"];
            // The chin-rest buttons send Q+0001 on down and Q+0003 on up. A click on the camera
            // image at (80, 100) sends Q+0002 and then Q+0003, which makes exactly four commands.
            Ui.Clicar(principal, "button2");
            Ui.Mouse(simulador, "buttonSubir", "MouseDown", MouseButtons.Left);
            Ui.Mouse(simulador, "buttonSubir", "MouseUp", MouseButtons.Left);
            Ui.Mouse(simulador, "videoSourcePlayerCamera", "MouseDown", MouseButtons.Left, 80, 100);
            Ui.Mouse(simulador, "videoSourcePlayerCamera", "MouseUp", MouseButtons.Left, 80, 100);
            var enviados = Ui.Campo<ListBox>(principal, "Mesages_USB_Enviados");
            Ui.Esperar(() => enviados.Items.Count == 4);
            Assert.Equal(new[] { "Q+0001", "Q+0003", "Q+0002", "Q+0003" }, enviados.Items.Cast<string>());
        });
    }

    [Fact]
    public void LimiarFoveal_EODoPaciente()
    {
        Ui.Rodar(() =>
        {
            JanelasTests.AbrirPrincipal();
            // TestarLimiarFoveal returns a task; DispositivoTests.Aguardar waits for its result.
            var exame = new TwoZone(new Macula(new System.Drawing.Size(460, 460)), Oculus.Direito, 40);
            // o paciente vê até 32 dB; a busca binária para com 2 dB de largura e trunca
            Assert.InRange(DispositivoTests.Aguardar(exame.TestarLimiarFoveal()), 31, 32);
            // a fóvea sobre a mancha cega: nem com o estímulo mais forte ele vê, e a busca para em 0
            SistemaProjecao.CentroFix = new Coordenada(SistemaProjecao.CentroFix.X - 75, SistemaProjecao.CentroFix.Y);
            // Moving 75 units left at 5 units per degree shifts fixation by 15°.
            Assert.Equal(0, DispositivoTests.Aguardar(exame.TestarLimiarFoveal()));
        });
    }

    [Fact]
    public void FalsoNegativo_SoTestaPontosEncontrados()
    {
        Ui.Rodar(() =>
        {
            JanelasTests.AbrirPrincipal();
            // Every point is set to status 3 with Limiar 25 before the private TestaFalsoNegativo
            // runs. ContinueWith turns its plain Task into one with a result so Aguardar can wait
            // on it.
            var exame = new TwoZone(new ManchaCega(Oculus.Direito, new System.Drawing.Size(460, 460)), Oculus.Direito, 40);
            for (int i = 0; i < exame.Programa.QtdePontos; i++)
            {
                exame.Programa.Pontos[i].Status = 3;
                exame.Programa.Pontos[i].Limiar = 25;
            }
            exame.DesenharMapa();
            var testar = typeof(Exame).GetMethod("TestaFalsoNegativo", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            DispositivoTests.Aguardar(((System.Threading.Tasks.Task)testar.Invoke(exame, null)).ContinueWith(t => 0));
            // With no point at status 1, both false-negative counters stay 0.
            Assert.Equal(new uint[] { 0, 0 }, exame.FalsoNegativos);
        });
    }
}
