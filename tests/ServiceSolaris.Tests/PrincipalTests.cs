/*
 * UI tests of the main window against the simulated device. Each test runs inside Ui.Rodar, opens
 * Principal through JanelasTests.AbrirPrincipal and clicks button2. It then sets controls by name
 * and waits until the expected commands show in the sent list, each with a reply in the received
 * list. Ini effects are read back with Parametros.SearchValue. Some tests also push to and read
 * from the local git repository ini-server.git.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Controle;
using ServiceSolaris;
using Xunit;

// Os trabalhos da janela principal, no dispositivo simulado (stubs/mcHID).
public class PrincipalTests
{
    private Principal principal;

    /// <summary>
    /// Every test calls this before touching the device. Clicking button2 a second time clears both
    /// message lists, as the first test shows.
    /// </summary>
    private void Abrir()
    {
        principal = JanelasTests.AbrirPrincipal();
        Ui.Clicar(principal, "button2");
    }

    /// <summary>
    /// Looks up a field of the window by name and type through Ui.Campo.
    /// </summary>
    private T Campo<T>(string nome)
    {
        return Ui.Campo<T>(principal, nome);
    }

    private void Clicar(string nome)
    {
        Ui.Clicar(principal, nome);
    }

    // Espera o comando aparecer em "Mensagens Enviadas" e a sua resposta em "Recebidas".
    private void Enviou(params string[] comandos)
    {
        // Each command must appear exactly in the sent list. A reply only needs to start with the
        // command's first letter, so neither the order nor the reply text is checked.
        foreach (string comando in comandos)
            Ui.Esperar(() => Campo<ListBox>("Mesages_USB_Enviados").Items.Contains(comando)
                && Campo<ListBox>("Mesages_USB_Recebidos").Items.Cast<string>().Any(r => r.StartsWith(comando.Substring(0, 1))));
    }

    /// <summary>
    /// x and y are absolute positions, while xFix and yFix are relative to the fixation centre.
    /// Absolute 0000,0000 shows as -0300,-0320, so the centre here is (300, 320). The map boxes
    /// repeat x and yFix.
    /// </summary>
    private void Posicao(string x, string y, string xFix, string yFix)
    {
        Ui.Calmo();
        Ui.Esperar(() => Campo<TextBox>("tBPOSX").Text == x && Campo<TextBox>("tBPOSY").Text == y
            && Campo<TextBox>("tBCOORDX").Text == xFix && Campo<TextBox>("tBCOORDY").Text == yFix
            && Campo<TextBox>("textBoxMapX").Text == x && Campo<TextBox>("textBoxMapYRC").Text == yFix);
    }

    private static string Ini(string chave)
    {
        return Parametros.SearchValue(chave);
    }

    [Fact]
    public void EstimuloFixacaoQueixeiraECupula_MandamSeusComandos()
    {
        Ui.Rodar(() =>
        {
            Abrir();
            Campo<RadioButton>("rBEstimulo_Azul").Checked = true;
            Campo<RadioButton>("rBTamanhoV").Checked = true;
            Campo<TrackAd>("trackAdAtenuacao_Estimulo").Value = 30;
            Campo<RadioButton>("rDFixDiamante").Checked = true;
            Ui.Mouse(principal, "bTQueixeira_Up", "MouseDown", MouseButtons.Left);
            Ui.Mouse(principal, "bTQueixeira_Up", "MouseUp", MouseButtons.Left);
            Campo<RadioButton>("rbCupula_Amarela").Checked = true;
            Campo<TrackAd>("trackAdIntensidade_Cupula").Value = 700;
            // azul no segundo estágio: 1000 / 10^((30 - 22) / 10) = 158
            Enviou("C+0002", "S+0005", "E-0158", "i+0002", "Q+0001", "Q+0003", "y+0700");

            // A second click on button2 leaves both message lists empty.
            Clicar("button2");
            Assert.Empty(Campo<ListBox>("Mesages_USB_Enviados").Items);
            Assert.Empty(Campo<ListBox>("Mesages_USB_Recebidos").Items);
        });
    }

    [Fact]
    public void Motores_SetasTecladoPosicionarIrCoordenadaECentroMovemEAsCaixasAcompanham()
    {
        Ui.Rodar(() =>
        {
            Abrir();
            // button12 moves to absolute 0,0.
            Clicar("button12");
            Posicao("0000", "0000", "-0300", "-0320");
            Campo<TextBox>("textBoxMapPosX").Text = "350";
            Campo<TextBox>("textBoxMapPosY").Text = "320";
            // button11 goes to the map position 350,320, which is 50,0 from the centre.
            Clicar("button11");
            Posicao("0350", "0320", "0050", "0000");
            Campo<TextBox>("textBoxMapRes").Text = "10";
            // With a step of 10, RightUp adds 10 to both axes. NumPad1 below undoes that same step
            // down and to the left.
            Clicar("buttonMapRightUp");
            Posicao("0360", "0330", "0060", "0010");
            Ui.Tecla(principal, Keys.NumPad1);
            Posicao("0350", "0320", "0050", "0000");
            Campo<TextBox>("tBCoordenadaX").Text = "-20";
            Campo<TextBox>("tBCoordenadaY").Text = "10";
            // The coordinate -20,10 is relative to the centre, so button3 goes to absolute
            // 280,330. button16 then returns to the centre.
            Clicar("button3");
            Posicao("0280", "0330", "-0020", "0010");
            Clicar("button16");
            Posicao("0300", "0320", "0000", "0000");
            // At least one P command carries +0020 and -0010, the opposite signs of the -20,10
            // typed in.
            Assert.Contains(Campo<ListBox>("Mesages_USB_Enviados").Items.Cast<string>(), m => m.StartsWith("P+0020-0010"));
        });
    }

    [Fact]
    public void Motores_GravarCentroModosEBarras_VaoParaOIniEODispositivo()
    {
        Ui.Rodar(() =>
        {
            Abrir();
            Campo<TextBox>("tBCoordenadaX").Text = "10";
            Campo<TextBox>("tBCoordenadaY").Text = "-5";
            Clicar("button3");
            Posicao("0310", "0315", "0010", "-0005");
            // The current absolute position 310,315 is written as X0F and Y0F. After that,
            // PosicionaCentro reports 0,0 relative there, so the new centre is already in use.
            Clicar("buttonGravarCentro");
            Assert.Equal(new[] { "310", "315" }, new[] { Ini("X0F"), Ini("Y0F") });
            Clicar("buttonPosicionaCentro");
            Posicao("0310", "0315", "0000", "0000");

            // Choosing half mode fills the X limit box with 1600.
            Campo<RadioButton>("rBModo_Half").Checked = true;
            Assert.Equal("1600", Campo<TextBox>("tBPos_Limite_Motor_X").Text);
            Campo<RadioButton>("rdFree").Checked = true;
            Campo<TrackAd>("trackAdDelay_Motor").Value = 1500;
            Campo<TrackAd>("trackAdTx_Dec").Value = 20;
            Campo<TrackAd>("trackAdFolga").Value = 3;
            // The delay, rate and slack bars are sent with their values padded: Me1500, MA0020 and
            // MC0003.
            Enviou("MH", "D", "Me1500", "MA0020", "MC0003");
        });
    }

    [Fact]
    public void Sensores_PosicionaLeProcuraEGravaNoIni()
    {
        Ui.Rodar(() =>
        {
            Abrir();
            // A left MouseDown on the centre sensor turns it LimeGreen; the left sensor stays
            // Gray.
            Ui.Mouse(principal, "button_SCenter", "MouseDown", MouseButtons.Left);
            Ui.Esperar(() => Campo<Button>("button_SCenter").BackColor == System.Drawing.Color.LimeGreen);
            Assert.Equal(System.Drawing.Color.Gray, Campo<Button>("button_SLeft").BackColor);

            // A right MouseDown on the left sensor fills its coordinate boxes with 0 and 15.
            Ui.Mouse(principal, "button_SLeft", "MouseDown", MouseButtons.Right);
            Ui.Esperar(() => Campo<TextBox>("tBSLCX").Text == "0" && Campo<TextBox>("tBSLCY").Text == "15");

            // button1 fills the right sensor coordinates with 452 and 118.
            Clicar("button1");
            Ui.Esperar(() => Campo<TextBox>("tBSRCX").Text == "452");
            Assert.Equal("118", Campo<TextBox>("tBSRCY").Text);
            // o sensor de baixo, achado pelo Procura SD, fica dentro da cúpula: SD vai até ele e o lê aceso
            Clicar("button5");
            Ui.Esperar(() => Campo<TextBox>("tBSDCY").Text == "-302");
            Ui.Mouse(principal, "button_SDown", "MouseDown", MouseButtons.Left);
            Ui.Esperar(() => Campo<Button>("button_SDown").BackColor == System.Drawing.Color.LimeGreen);
            // The ini receives the values shown in the boxes, including the left X of 0.
            Clicar("bTGravar_Ini");
            Assert.Equal(new[] { "452", "118", "0" }, new[] { Ini("Sensor_RightCXF"), Ini("Sensor_RightCYF"), Ini("Sensor_LeftCXF") });

            // Botão direito em Ler Sensores: lê a cada segundo até o próximo clique direito.
            Func<int> lidas = () => Campo<ListBox>("Mesages_USB_Enviados").Items.Cast<string>().Count(m => m == "p");
            // Counts the "p" read commands sent so far.
            int antes = lidas();
            Ui.Mouse(principal, "bTLer_Sensores", "MouseDown", MouseButtons.Right);
            Ui.Pausa(2500);
            Ui.Mouse(principal, "bTLer_Sensores", "MouseDown", MouseButtons.Right);
            int leituras = lidas();
            // Over about 2.5 s of reading once a second, 2 to 4 reads allows for timer jitter.
            Assert.InRange(leituras - antes, 2, 4);
            // No new reads appear in the next 1.5 s, which shows the second right click stopped
            // the timer.
            Ui.Pausa(1500);
            Assert.Equal(leituras, lidas());
        });
    }

    [Fact]
    public void Servos_LerIniCalibrarAjustarEGravarPWMs()
    {
        Ui.Rodar(() =>
        {
            Abrir();
            // After this click the colour group is enabled and the blue PWM box holds 0080.
            Clicar("bTGravarPIC");
            Assert.True(Campo<GroupBox>("gBCor").Enabled);
            Assert.Equal("0080", Campo<TextBox>("tBPWM_Servo_Estimulo_Azul").Text);
            Campo<RadioButton>("rBServo_Estimulo_Azul").Checked = true;
            Assert.Equal(80, Campo<TrackAd>("trackAdPWM_Servo_Estimulo").Value);
            // Moving the bar rewrites the selected colour's box, here as 0090.
            Campo<TrackAd>("trackAdPWM_Servo_Estimulo").Value = 90;
            Assert.Equal("0090", Campo<TextBox>("tBPWM_Servo_Estimulo_Azul").Text);
            Campo<RadioButton>("rBServo_TamanhoII").Checked = true;
            Campo<TrackAd>("trackAdPWM_Servo_Tamanho").Value = 70;
            Enviou("L20090", "T20070");
            // The ini keeps the plain numbers 90 and 70, without the padding shown in the boxes.
            Clicar("buttonGravarPwmsIni");
            Assert.Equal(new[] { "90", "70" }, new[] { Ini("PWM_Cor_Azul"), Ini("PWM_Tamanho_2") });
        });
    }

    [Fact]
    public void Calibracao_BarrasDeEstagioGravarELerIni()
    {
        Ui.Rodar(() =>
        {
            Abrir();
            // White second stage 900 goes out as E-0900 and bowl white high 800 as B+0800.
            Campo<TrackAd>("trackAdBrancoEst2").Value = 900;
            Campo<TrackAd>("trackAdCupBrancaHigh").Value = 800;
            Enviou("E-0900", "B+0800");
            Clicar("buttonGravarIniCalibracao");
            Assert.Equal(new[] { "900", "800" }, new[] { Ini("SecondStageWhite"), Ini("BowlWhiteHigh") });

            // The value is written straight into the ini, so reading the calibration back must
            // move the red first-stage bar to 500.
            Parametros.UpdateIni("FirstStageRed", "500");
            Clicar("buttonLerIniCalibracao");
            Assert.Equal(500, Campo<TrackAd>("trackAdVermelhoEst1").Value);
        });
    }

    [Fact]
    public void Tempos_ExposicaoEsperaEMudancaDeEstagio()
    {
        Ui.Rodar(() =>
        {
            Abrir();
            // An exposure of 300 is sent as t+0295. The ini and the static Estimulo fields take
            // the three values unchanged.
            Campo<TrackAd>("trackAdTempoExposicao").Value = 300;
            Campo<TrackAd>("trackAdTempoEspera").Value = 2500;
            Campo<TrackAd>("trackAdMudancaEstagio").Value = 20;
            Enviou("t+0295");
            Assert.Equal(new[] { "300", "2500", "20" }, new[] { Ini("StimulusTime"), Ini("JoystickWaitTimeMax"), Ini("StageChange") });
            Assert.Equal(new[] { 2500, 20 }, new[] { Estimulo.TempoEsperaMaximo, (int)Estimulo.MudancaEstagio });
        });
    }

    [Fact]
    public void Console_EnviaSimplesListaComLoopERemoveComDuploClique()
    {
        Ui.Rodar(() =>
        {
            Abrir();
            // sem texto não há comando: nem o simples nem a linha vazia da lista
            Campo<TextBox>("textboxComando").Text = "";
            Clicar("buttonEnviaSimples");
            Clicar("buttonAddListComandos");
            // The first character of the typed text does not appear in the sent command: "0X+1234"
            // is sent as X+1234.
            Campo<TextBox>("textboxComando").Text = "0X+1234";
            Clicar("buttonEnviaSimples");
            Enviou("X+1234");
            Campo<TextBox>("textboxComando").Text = "0Y+0001";
            Clicar("buttonAddListComandos");
            Campo<TextBox>("textboxComando").Text = "0Z+0002";
            Clicar("buttonAddListComandos");
            Campo<TextBox>("textboxComando").Text = "0W+0003";
            Clicar("buttonAddListComandos");
            var lista = Campo<ListBox>("listBoxListaComandos");
            // A double-click on the selected entry removes it, leaving Y and Z as the last two.
            lista.SelectedItem = "0W+0003";
            Ui.Mouse(principal, "listBoxListaComandos", "MouseDoubleClick", MouseButtons.Left);
            Assert.Equal(new[] { "0Y+0001", "0Z+0002" }, lista.Items.Cast<string>().Skip(lista.Items.Count - 2));

            // With loop set to 2, the list is sent twice, so Z+0002 appears exactly twice and the
            // removed W+0003 never does.
            Campo<CheckBox>("checkLoop").Checked = true;
            Campo<TextBox>("textboxQtdeLoop").Text = "2";
            Clicar("btIniciar");
            var enviados = Campo<ListBox>("Mesages_USB_Enviados");
            Ui.Esperar(() => enviados.Items.Cast<string>().Count(m => m == "Z+0002") == 2);
            Assert.DoesNotContain("W+0003", enviados.Items.Cast<string>());
        });
    }

    /// <summary>
    /// Runs git in the working directory and returns its standard output. The output is read before
    /// WaitForExit so a full pipe cannot block git.
    /// </summary>
    private static string Git(string argumentos)
    {
        var git = Process.Start(new ProcessStartInfo("git", argumentos) { UseShellExecute = false, RedirectStandardOutput = true });
        string saida = git.StandardOutput.ReadToEnd();
        git.WaitForExit();
        return saida;
    }

    [Fact]
    public void ServidorDeIni_EnviaOIniAlteradoEAtualizaDoServidor()
    {
        Ui.Rodar(() =>
        {
            Abrir();
            // UpdateIni raises IniAlterado. Sending to the server clears it, and the bare
            // repository's HEAD then holds the new line.
            Parametros.UpdateIni("BackSlash", "5");
            Ui.Clicar(principal, "enviarAtualizarDeIniParaServidorToolStripMenuItem");
            Assert.False(Parametros.IniAlterado);
            Assert.Contains("BackSlash=5", Git("--git-dir=ini-server.git show HEAD:ESL150002/ESL150002.ini"));

            // The second clone is deleted first so git clone gets an empty target.
            string outro = Path.Combine(Path.GetTempPath(), "solaris-outro-clone");
            if (Directory.Exists(outro))
                Directory.Delete(outro, true);
            Git("clone -q ini-server.git \"" + outro + "\"");
            File.WriteAllText(Path.Combine(outro, "novo.txt"), "do servidor");
            Git("-C \"" + outro + "\" add novo.txt");
            // The user name and email are passed inline so the commit works without a git identity
            // configured.
            Git("-C \"" + outro + "\" -c user.name=t -c user.email=t@localhost commit -q -m novo");
            Git("-C \"" + outro + "\" push -q");
            // This menu item brings the pushed file into SolarisIniMap.
            Ui.Clicar(principal, "toolStripMenuItemLocalArquivo");
            Assert.True(File.Exists("SolarisIniMap/novo.txt"));
        });
    }

    [Fact]
    public void Fechar_PerguntaAntesDepoisSoltaODispositivoEEnviaOIniAlterado()
    {
        Ui.Rodar(() =>
        {
            Abrir();
            // Ctrl+X com texto selecionado numa caixa recorta o texto; sem seleção é Sair
            var caixa = Campo<TextBox>("textboxComando");
            caixa.Text = "0X+1234";
            caixa.SelectAll();
            // This calls the private ProcessCmdKey with a WM_KEYDOWN (0x100) message for X and the
            // key data Control|X.
            Func<bool> ctrlX = () =>
            {
                var tecla = new object[] { Message.Create(caixa.Handle, 0x100, (IntPtr)Keys.X, IntPtr.Zero), Keys.Control | Keys.X };
                return (bool)typeof(Principal).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(principal, tecla);
            };
            // With text selected, Ctrl+X is handled by cutting the text, and no "Sair" prompt
            // appears.
            Assert.True(ctrlX());
            Assert.Equal("", caixa.Text);
            Assert.DoesNotContain(Ui.Mensagens, m => m.StartsWith("Sair"));
            // The queued No answers the next message box. With nothing selected, Ctrl+X asks
            // "Sair", and No keeps the window open.
            Ui.Respostas.Enqueue(DialogResult.No);
            ctrlX();
            Assert.Contains(Ui.Mensagens, m => m.StartsWith("Sair"));
            Assert.True(principal.Visible);

            Ui.Respostas.Enqueue(DialogResult.No);
            // Closing with No is cancelled, and the device connection stays open.
            principal.Close();
            Assert.True(principal.Visible);
            Assert.True(Fluxo.Conexao);

            Parametros.UpdateIni("EngineSpeed", "1234");
            // Yes through the exit menu disposes the window and drops the connection. The changed
            // ini is then found on the server.
            Ui.Respostas.Enqueue(DialogResult.Yes);
            Clicar("salirToolStripMenuItem");
            Assert.True(principal.IsDisposed);
            Assert.False(Fluxo.Conexao);
            Ui.Preparar();
            Assert.Contains("EngineSpeed=1234", Git("--git-dir=ini-server.git show HEAD:ESL150002/ESL150002.ini"));
        });
    }
}
