/*
 * Main window of the perimeter controller: it connects to the USB device, loads settings for the
 * unit's serial number into the static helper classes, and turns clicks on its controls into
 * device commands. Principal_Load opens the connection and offers offline work. Inicializa reads
 * the serial, points Parametros at the right ini file, and then copies each ini value into both a
 * static class (SistemaProjecao, Estimulo, Cupula, Fixacao, Sensor) and the matching control. Most
 * handlers then call those static classes directly, so the form holds little state of its own
 * beyond the camera and the command list. Closing asks for confirmation, detaches the Fluxo and
 * SistemaProjecao events, disconnects, and commits ini changes with git.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using ServiceSolaris;
using System.Threading.Tasks;

namespace ServiceSolaris
{
    public partial class Principal : Form
    {
        /// <summary>
        /// Loads this unit's configuration and pushes it into the static classes and the controls.
        /// Parametros.pathFile is chosen first, from the serial prefix, so that every later
        /// Parametros.SearchValue call reads that unit's ini. Nothing after the serial switch is
        /// wrapped in a try. A missing key, non-numeric text or a value outside a track bar's
        /// Minimum..Maximum throws out of this method, and the later settings are left unloaded.
        /// </summary>
        private async Task Inicializa()
        {
            // Clears any queued device traffic before the serial and firmware queries below are
            // sent.
            Fluxo.ResetarFila();

            Stopwatch cron = new Stopwatch();
            cron.Start();
            // Polls the connection flag for at most one second and then carries on even if the
            // device never answers. Each Task.Delay(1) yields to the UI thread rather than
            // blocking it.
            while (!Fluxo.Conexao && (cron.ElapsedMilliseconds < 1000))
                await Task.Delay(1);

            string serial = await Hardware.LerNroSerie();
            // Remove(3) keeps only the first three characters, so the serial must be at least
            // three characters long. An unknown prefix gets one more read after 100 ms before the
            // switch decides.
            if (serial.Remove(3) != "ESL" && serial.Remove(3) != "GIG")
            {
                await Task.Delay(100);
                serial = await Hardware.LerNroSerie();
            }
            switch (serial.Remove(3))
            {
                
                // Each ESL unit gets its own folder, SolarisIniMap\<serial>. For example, serial
                // ESL123 gives SolarisIniMap\ESL123\ESL123.ini, with a Mapeamentos subfolder
                // beside it.
                case "ESL":
                    {
                        try
                        {
                            string arquivo = serial + ".ini";
                            string caminho = Path.Combine("SolarisIniMap", serial);
                            if (!Directory.Exists(caminho))
                                Directory.CreateDirectory(caminho);

                            // On first use the default Solaris.ini and the default mapping files
                            // are copied in. Files that already exist are never overwritten here,
                            // so later edits to a unit's ini survive restarts.
                            if (!File.Exists(Path.Combine(caminho, arquivo)))
                            {
                                MessageBox.Show("Não existe um ini para este serial.\nSerá criado um ini para este serial a partir do ini padrão (Solaris.ini) e o mapeamento será criado a partir do mapeamento padrão (Mapeamentos).", "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Question);
                                File.Copy("Solaris.ini", Path.Combine(caminho, arquivo), true);
                                Directory.CreateDirectory(Path.Combine(caminho, "Mapeamentos"));
                                // EnumerateFiles returns paths relative to the working folder,
                                // such as Mapeamentos\a.map. Combining that with caminho gives
                                // SolarisIniMap\ESL123\Mapeamentos\a.map, which mirrors the
                                // default layout.
                                foreach (string arq in Directory.EnumerateFiles("Mapeamentos"))
                                    File.Copy(arq, Path.Combine(caminho, arq), true);
                            }
                            Parametros.pathFile = Path.Combine(caminho, arquivo);
                            // The trailing separator lets callers build a mapping file's path by
                            // appending only its name.
                            Parametros.pathMapeamento = Path.Combine(caminho, "Mapeamentos") + Path.DirectorySeparatorChar;

                        }
                        catch (Exception ex)
                        {
                            // A failure here only shows a message. Parametros keeps whatever paths
                            // it held before, and loading continues with them.
                            MessageBox.Show(ex.Message, "Erro");
                        }
                        break;
                    }
                // All GIG units share one ini under Seriais. This branch sets no per-unit mapping
                // path.
                case "GIG":
                    {
                        if (!File.Exists("Seriais\\GIG.ini"))
                            File.Copy("Solaris.ini", "Seriais\\GIG.ini", true);
                        Parametros.pathFile = "Seriais\\GIG.ini";
                        break;
                    }
                // NNN marks a unit with no serial recorded yet. The serial box gets focus so the
                // user can enter one.
                case "NNN":
                    {
                        MessageBox.Show("O equipamento ainda não possui um número série. \n Cadastre o serial do equipamento!", "Número de Série Não Cadastrado");
                        textBoxSerial.Focus();
                        break;
                    }
                default:
                    {
                        MessageBox.Show("Número de série inválido. Verifique a gravação do Chip.", "Serial Inválido");
                        break;
                    }
            }
            // The startup command list comes from comandos.txt in the working folder. If it is
            // missing or unreadable, the empty catch leaves the list unchanged with no message.
            try
            {
                camp.SelectTab(tabPageMapeamento);
                string[] lines = File.ReadAllLines("comandos.txt");
                foreach (string l in lines)
                    listBoxListaComandos.Items.Add(l);

            }
            catch { }

            // Convert.ToInt16 throws on non-numeric text or on values outside the 16-bit signed
            // range.
            SistemaProjecao.MaxCoordX = Convert.ToInt16(Parametros.SearchValue("MaxX"));
            SistemaProjecao.MaxCoordY = Convert.ToInt16(Parametros.SearchValue("MaxY"));
            tBPos_Limite_Motor_X.Text = SistemaProjecao.MaxCoordX.ToString();
            tBPos_Limite_Motor_Y.Text = SistemaProjecao.MaxCoordY.ToString();

            // Le o serial direto do equipamento não pode ser editado
            textBoxSerial.Text = serial;

            // Le a versao do firmware direto do equipamento e exibe
            toolStripStatus_FirmWare.Text = "Versão Firmware: " + await Hardware.LerFirmware();

            // Only the lowercased first letter of StepsMode is passed on, so Full gives 'f' and
            // Half gives 'h'. An empty value would throw when the first character is indexed.
            char modoStep = (Parametros.SearchValue("StepsMode").ToLower())[0];

            // Leitura das posições do sensor
            Sensor.CarregaSensorIni(modoStep);
            // These boxes are filled from what Sensor.CarregaSensorIni has just loaded, so that
            // call must come first.
            tBSCCX.Text = Sensor.Center.X.ToString(); tBSCCY.Text = Sensor.Center.Y.ToString();
            tBSDCX.Text = Sensor.Down.X.ToString(); tBSDCY.Text = Sensor.Down.Y.ToString();
            tBSLCX.Text = Sensor.Left.X.ToString(); tBSLCY.Text = Sensor.Left.Y.ToString();
            tBSRCX.Text = Sensor.Right.X.ToString(); tBSRCY.Text = Sensor.Right.Y.ToString();
            tBSUCX.Text = Sensor.Up.X.ToString(); tBSUCY.Text = Sensor.Up.Y.ToString();

            
            // Modo de fase do estímulo
            switch (Parametros.SearchValue("FaseMode"))
            {
                // Any other FaseMode value leaves both buttons as they were.
                case "Free": { rdFree.Checked = true; break; }
                case "Hold": { rdHold.Checked = true; break; }
            }

            // Fixação
            switch (Parametros.SearchValue("FixationTarget"))
            {
                // An unrecognised FixationTarget sends no fixation command.
                case "Central": { Fixacao.FixacaoCentral(); break; }
                case "Diamante": { Fixacao.FixacaoDiamante(); break; }
                case "LateralDireita": { Fixacao.FixacaoLateralDireito(); break; }
                case "LateralEsquerda": { Fixacao.FixacaoLateralEsquerdo(); break; }
            }

            // Pwms dos estímulos
            Estimulo.LerPWMIniEstimulo();
            // Tamanho de Estimulo

            switch (Parametros.SearchValue("StimulusSize"))
            {
                // Setting Checked raises CheckedChanged when the value changes, so any size
                // handler attached to these buttons runs here and sends the size to the device.
                case "I": { rBTamanhoI.Checked = true; break; }
                case "II": { rBTamanhoII.Checked = true; break; }
                case "III": { rBTamanhoIII.Checked = true; break; }
                case "IV": { rBTamanhoIV.Checked = true; break; }
                case "V": { rBTamanhoV.Checked = true; break; }
            }
            // Analisa Config da cupula
            switch (Parametros.SearchValue("BowlColor"))
            {
                // The intensity track bar is set before the radio button is checked. This order
                // matters because the Cupula CheckedChanged handlers read
                // trackAdIntensidade_Cupula.Value, so they send the ini intensity instead of the
                // previous one.
                case "Branca":
                    {
                        // TrackBar.Value throws ArgumentOutOfRangeException if the ini value lies
                        // outside the bar's range.
                        trackAdIntensidade_Cupula.Value = Convert.ToInt16(Parametros.SearchValue("BowlWhiteHigh"));
                        rBCupula_Branca.Checked = true;
                        break;
                    }
                case "Amarela":
                    {
                        trackAdIntensidade_Cupula.Value = Convert.ToInt16(Parametros.SearchValue("BowlYellow"));
                        rbCupula_Amarela.Checked = true;
                        break;
                    }
            }

            // Mudança de estágio
            Estimulo.MudancaEstagio = Convert.ToUInt16(Parametros.SearchValue("StageChange"));
            // MudancaEstagio is read as an unsigned 16-bit value, and the track bar needs an int.
            trackAdMudancaEstagio.Value = (int)Estimulo.MudancaEstagio;

            // Os PWMs por estágio Lidos do ini e usado no trackbar
            Estimulo.LerEstagiosIni();
            // Both stage readers must run before the track bars below copy their properties.
            Cupula.LerEstagiosIni();
            trackAdAzulEst1.Value = (int)Estimulo.AzulEstagio1;
            trackAdAzulEst2.Value = (int)Estimulo.AzulEstagio2;
            trackAdBrancoEst1.Value = (int)Estimulo.BrancoEstagio1;
            trackAdBrancoEst2.Value = (int)Estimulo.BrancoEstagio2;
            trackAdVerdeEst1.Value = (int)Estimulo.VerdeEstagio1;
            trackAdVerdeEst2.Value = (int)Estimulo.VerdeEstagio2;
            trackAdVermelhoEst1.Value = (int)Estimulo.VermelhoEstagio1;
            trackAdVermelhoEst2.Value = (int)Estimulo.VermelhoEstagio2;

            trackAdCupAmarelaIntensidade.Value = (int)Cupula.AmareloIntensidade;
            trackAdCupBrancaLow.Value = (int)Cupula.BrancoLow;
            trackAdCupBrancaHigh.Value = (int)Cupula.BrancoHigh;

            // Cor e atenuação do estímulo

            switch (Parametros.SearchValue("StimulusColor"))
            {
                // Each color first sets the attenuation bar from InitialThreshold and then checks
                // the radio button. That way the rBEstimulo CheckedChanged handlers send the color
                // together with the new attenuation.
                case "Branca":
                    {
                        trackAdAtenuacao_Estimulo.Value = Convert.ToInt16(Parametros.SearchValue("InitialThreshold"));
                        rBEstimulo_Branco.Checked = true;
                        break;
                    }

                case "Verde":
                    {
                        trackAdAtenuacao_Estimulo.Value = Convert.ToInt16(Parametros.SearchValue("InitialThreshold"));
                        rBEstimulo_Verde.Checked = true;
                        break;
                    }
                case "Vermelho":
                    {
                        trackAdAtenuacao_Estimulo.Value = Convert.ToInt16(Parametros.SearchValue("InitialThreshold"));
                        rBEstimulo_Vermelho.Checked = true;
                        break;
                    }
                case "Azul":
                    {
                        trackAdAtenuacao_Estimulo.Value = Convert.ToInt16(Parametros.SearchValue("InitialThreshold"));
                        rBEstimulo_Azul.Checked = true;
                        break;
                    }
            }

            // Value Speed Motors
 
            trackAdDelay_Motor.Value = Convert.ToInt16(Parametros.SearchValue("EngineSpeed"));
            // The track bar and SistemaProjecao get the same ini value, so the control shows what
            // the motors actually use. The next two pairs follow the same pattern.
            SistemaProjecao.DelayMotor(trackAdDelay_Motor.Value);

            trackAdTx_Dec.Value = Convert.ToInt16(Parametros.SearchValue("EngineAcceleration"));
            SistemaProjecao.TaxaDecrementoDelay(trackAdTx_Dec.Value);

            trackAdFolga.Value = Convert.ToInt16(Parametros.SearchValue("BackSlash"));
            SistemaProjecao.AtivarFolga(trackAdFolga.Value);

            // Tempo de exposição
            trackAdTempoExposicao.Value = Convert.ToInt32(Parametros.SearchValue("StimulusTime"));
            // The track bar value, not the raw ini string, is stored, so both hold the same
            // number.
            Estimulo.TempoEsperaEstimulo = trackAdTempoExposicao.Value;

            // Tempo de espera
            trackAdTempoEspera.Value = Convert.ToInt32(Parametros.SearchValue("JoystickWaitTimeMax"));
            Estimulo.TempoEsperaMaximo = trackAdTempoEspera.Value;

            // Only the exact text Full selects the full-step branch. Any other value, including a
            // differently cased one, takes the half-step branch.
            if (Parametros.SearchValue("StepsMode") == "Full")
            {
                // If rBModoFull_CheckedChanged is attached, checking this button also reloads the
                // limits and sensor boxes and starts ResetarMotores without awaiting it. CentroFix
                // is then set again from the same keys just below.
                rBModoFull.Checked = true;
                int X = Convert.ToInt16(Parametros.SearchValue("X0F"));
                int Y = Convert.ToInt16(Parametros.SearchValue("Y0F"));
                // The fixation centre comes from X0F/Y0F in full-step mode and from X0H/Y0H in
                // half-step mode.
                SistemaProjecao.CentroFix = new Coordenada(X, Y);
            }
            else
            {
                rBModo_Half.Checked = true;
                int X = Convert.ToInt16(Parametros.SearchValue("X0H"));
                int Y = Convert.ToInt16(Parametros.SearchValue("Y0H"));
                SistemaProjecao.CentroFix = new Coordenada(X, Y);
            }
        }
        /// <summary>
        /// Connects to the device when the form opens. If no connection comes within one second, it
        /// keeps asking until the device connects or the user picks offline mode or exit.
        /// </summary>
        private async void Principal_Load(object sender, EventArgs e)
        {
            // Drives the status-bar clock updated by timer1_Tick.
            timer1.Enabled = true;
            // Exibe a versao do software e conecta ao dispositivo.
            tsslbVersionSoftware.Text = "Versão Software: " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // Yellow marks a connection attempt in progress.
            CONECTAR_DISPOSITIVO.BackColor = Color.Yellow;
            // A missing native HID library is treated like an absent device, so the form still
            // opens and the offline prompt below is reached.
            try { BelbelixHID.Connect(this.Handle); } catch (DllNotFoundException) { }

            Stopwatch cron = new Stopwatch();
            cron.Start();
            // Polls for up to one second without blocking the UI thread, the same wait used in
            // Inicializa.
            while (!Fluxo.Conexao && (cron.ElapsedMilliseconds < 1000))
                await Task.Delay(1);
            // Yes switches to offline mode and leaves the loop. Cancel closes the application. No
            // retries the connection and checks again after 500 ms.
            while (!Fluxo.Conexao)
            {
                DialogResult d = MessageBox.Show("Checar se o cabo USB esta OK e se o Solaris está ligado.\nDeseja trabalhar offline?", "Sem conexão [Principal]", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error);
                if (d == DialogResult.Yes)
                {
                    CONECTAR_DISPOSITIVO.Text = "DESCONECTADO";
                    CONECTAR_DISPOSITIVO.BackColor = Color.Red;
                    this.Text = this.Text + " (Modo offline)";
                    // Fluxo.ModoOffline is the shared flag that tells the rest of the program no
                    // device is attached.
                    Fluxo.ModoOffline = true;
                    break;
                }
                if (d == DialogResult.Cancel)
                {
                    // return stops the handler here, so nothing further runs once Exit has been
                    // requested.
                    System.Windows.Forms.Application.Exit();
                    return;
                }
                try { BelbelixHID.Connect(this.Handle); } catch (DllNotFoundException) { }
                await Task.Delay(500);
            }
        }

        /// <summary>
        /// Does nothing while connected. Otherwise it shows the yellow attempt color and retries
        /// the connection, with the same handling of a missing library.
        /// </summary>
        private void CONECTAR_DISPOSITIVO_Click(object sender, EventArgs e)
        {
            if (Fluxo.Conexao)
                return;
            CONECTAR_DISPOSITIVO.BackColor = Color.Yellow;
            try { BelbelixHID.Connect(this.Handle); } catch (DllNotFoundException) { }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The 24-hour clock shows hours, minutes and seconds in the status bar.
            toolStripStatusLabel2.Text = DateTime.Now.ToString("HH:mm:ss");
        }

        private void salirToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        // Troca de cores e intensidade:
         
        /* APP-Metodo: Troca para a cor Azul quando  selecionado no radiobutton (rB) APP-Class: Estimulo */
        private void radioButtonBlue_CheckedChanged(object sender, EventArgs e)
        {   
            // Acts only on the button that became checked. The button that lost its check raises
            // the same event, and this guard ignores it.
            if (rBEstimulo_Azul.Checked)
                Estimulo.CorAzul();
        }
        /* APP-Metodo: Troca para a cor Branca quando selecionado no radiobutton (rB) APP-Class: Estimulo */
        private void radioButtonWhite_CheckedChanged(object sender, EventArgs e)
        {
            if (rBEstimulo_Branco.Checked)
                Estimulo.CorBranca();
        }
        /* APP-Metodo: Troca para a cor Verde quando selecionado no radiobutton (rB) APP-Class: Estimulo */
        private void radioButtonGreen_CheckedChanged(object sender, EventArgs e)
        {  
            if (rBEstimulo_Verde.Checked)
                Estimulo.CorVerde();
        }
        /* APP-Metodo: Troca para a cor Vermelha quando selecionado no radiobutton (rB) APP-Class: Estimulo */
        private void radioButtonRed_CheckedChanged(object sender, EventArgs e)
        {   
            if (rBEstimulo_Vermelho.Checked)
                Estimulo.CorVermelha();
        }

        // Troca de Tamanho
        
        /* APP-Metodo: Troca o tamanho do estimulo para i quando selecionado no RadioButton APP-Class: Estimulo */
        private void radioButtonSizeI_CheckedChanged(object sender, EventArgs e)
        {
            if (rBTamanhoI.Checked)
                Estimulo.TamanhoI();
        }
        /* APP-Metodo: Troca o tamanho do estimulo para ii quando selecionado no RadioButton APP-Class: Estimulo */
        private void radioButtonSizeII_CheckedChanged(object sender, EventArgs e)
        {
            if (rBTamanhoII.Checked)
                Estimulo.TamanhoII();
        }
        /* APP-Metodo: Troca o tamanho do estimulo para iii quando selecionado no RadioButton APP-Class: Estimulo */
        private void radioButtonSizeIII_CheckedChanged(object sender, EventArgs e)
        {   
            if (rBTamanhoIII.Checked)
                Estimulo.TamanhoIII();
        }
        /* APP-Metodo: Troca o tamanho do estimulo para iv quando selecionado no RadioButton APP-Class: Estimulo */
        private void radioButtonSizeIV_CheckedChanged(object sender, EventArgs e)
        {
            if (rBTamanhoIV.Checked)
                Estimulo.TamanhoIV();
        }
        /* APP-Metodo: Troca o tamanho do estimulo para v quando selecionado no RadioButton APP-Class: Estimulo */
        private void radioButtonSizeV_CheckedChanged(object sender, EventArgs e)
        {   
            if (rBTamanhoV.Checked)
                Estimulo.TamanhoV();
        }

        /// <summary>
        /// Sends the motors back to their home position and awaits the move.
        /// </summary>
        private async void buttonHome_Click(object sender, EventArgs e)
        {
            //APP-Action: Quando bt "Home" for clicado envia comando para o Robo mover para posição X0 e Y0 "APP-Metodo:ResetarMotores"
            await SistemaProjecao.ResetarMotores();
        }

        /* APP-Action: Move o sistema de projeção de forma incremental a partir da posição atual
          APP-Classe:SistemaProjecao / APP-Metodo:PlotarXY */
        public async void PlotarIncrementoPosicao(int x, int y)
        {
            // Steps are relative to SistemaProjecao.PosicaoAtual. For example, from (100, 50) a
            // call with (-10, 10) plots (90, 60). The method is async void, so callers cannot
            // await it, and rapid clicks can start overlapping moves.
            int nX = x + SistemaProjecao.PosicaoAtual.X;
            int nY = y + SistemaProjecao.PosicaoAtual.Y;

            await SistemaProjecao.PlotarXY(new Coordenada(nX,nY));
        }

        private void btArquivo_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Arquivo de texto (*.txt) | *.txt";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The chosen file replaces the list with one item per line, blank lines included.
                // The blank lines are later skipped when sending.
                StreamReader leitor = new StreamReader(openFileDialog1.FileName);
                listBoxListaComandos.Items.Clear();
                string line;
                while ((line = leitor.ReadLine()) != null)
                {
                    listBoxListaComandos.Items.Add(line);
                }
                leitor.Dispose();
            }
        }

        private void btIniciar_Click(object sender, EventArgs e)
        {
            // In loop mode the whole list is sent textboxQtdeLoop times. The count is re-parsed on
            // every pass, and a count of zero or less sends nothing. All commands are queued back
            // to back with no delay between them.
            if (checkLoop.Checked)
            {
                for (int i = 0; i < Convert.ToInt32(textboxQtdeLoop.Text); i++)
                    foreach (string s in listBoxListaComandos.Items)
                    {
                        byte[] msg = Encoding.UTF8.GetBytes(s);
                        if (msg.Length == 0)
                            continue;
                        // The first byte of each line's UTF-8 text is overwritten with zero. For
                        // example, typing xRL sends the bytes 0, R, L, the same shape as the
                        // literal commands in connectButton_Click. Empty lines are skipped because
                        // they have no first byte to overwrite.
                        msg[0] = 0;
                        Fluxo.EnviarComando(msg);
                    }
            }
            else foreach (string s in listBoxListaComandos.Items)
                {
                    byte[] msg = Encoding.UTF8.GetBytes(s);
                    if (msg.Length == 0)
                        continue;
                    msg[0] = 0;
                    Fluxo.EnviarComando(msg);
                }
        }

        private void listBoxListaComandos_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking an item removes it from the list.
            listBoxListaComandos.Items.Remove(listBoxListaComandos.SelectedItem);
        }

        private void Principal_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any answer other than Yes cancels the close and leaves the form open.
            if (DialogResult.Yes != MessageBox.Show("Deseja sair do programa?", "Sair", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                e.Cancel = true;
                return;
            }
            // The handlers are detached before the device is disconnected, so no connection or
            // traffic event reaches a form that is closing.
            Fluxo.Conectou -= Fluxo_Conectou;
            Fluxo.Escreveu -= Fluxo_Escreveu;
            Fluxo.Leu -= Fluxo_Leu;
            SistemaProjecao.SistemaMovimentou -= SistemaProjecao_SistemaMovimentou;
            Fluxo.DispositivoDesconectado(Fluxo.Controlador);
            // The camera is stopped only if one was created and a device was chosen in the devices
            // combo.
            if (cam != null && cam.VideoDevice != null) cam.StopCamera();
            // The GitBridge works on the SolarisIniMap folder, which holds every unit's ini and
            // mappings. It is disposed even when nothing is committed.
            using (GitBridge git = new GitBridge((new DirectoryInfo(@"SolarisIniMap")).FullName))
            if (Parametros.IniAlterado)
                try
                {
                    // The commit message is the current local date and time. The commit and push
                    // happen only when Parametros marks the ini as changed.
                    git.Commit(DateTime.Now.ToString());
                    git.Push();
                }
                catch (Exception err)
                {
                    // A failed commit or push is only reported. The ini files on disk are kept and
                    // the form still closes.
                    MessageBox.Show("O git commit ou push não foi realizado.\nVerifique se o git está instalado e configurado corretamente.\nAs alteração NÃO foram perdidas.\n\nDetalhes:" + err.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
        }

        private void buttonAddListComandos_Click(object sender, EventArgs e)
        {
            // Adds the typed text as-is. Its first byte is replaced with zero only when the list
            // is sent.
            listBoxListaComandos.Items.Add(textboxComando.Text);
        }

        private void buttonEnviaSimples_Click(object sender, EventArgs e)
        {
            // Sends the typed command once, using the same rule as btIniciar_Click: the first byte
            // becomes zero, and empty text is ignored.
            byte[] msg = Encoding.UTF8.GetBytes(textboxComando.Text);
            if (msg.Length == 0)
                return;
            msg[0] = 0;
            Fluxo.EnviarComando(msg);
        }

        /*
        APP-Action: Quando qualquer dos btn de movimenta no campo (Mapeamento) forem clicados o sistema avisa o robo para mover o motor até o lugar requerido
         */

        /* APP-Metodo: Movimenta o motor para a posição superior esquerda */
        private void buttonMapUpLeft_Click(object sender, EventArgs e)
        {
            // The step size in textBoxMapRes is used for each axis. Up adds to Y and left
            // subtracts from X, so a step of 5 moves by (-5, +5). Non-numeric text throws in
            // Convert.ToInt16.
            PlotarIncrementoPosicao(Convert.ToInt16(textBoxMapRes.Text) * -1, Convert.ToInt16(textBoxMapRes.Text));

        }
        /* APP-Metodo: Movimenta o motor para acima Y */
        private void buttonMapUp_Click(object sender, EventArgs e)
        {
            PlotarIncrementoPosicao(0, Convert.ToInt16(textBoxMapRes.Text));
        }
        /* APP-Metodo: Movimenta o motor para a posição superior direita */
        private void buttonMapUpRight_Click(object sender, EventArgs e)
        {
            PlotarIncrementoPosicao(Convert.ToInt16(textBoxMapRes.Text), Convert.ToInt16(textBoxMapRes.Text));
        }
        /* APP-Metodo: Movimenta o motor para a Esquerda  X */
        private void buttonMapLeft_Click(object sender, EventArgs e)
        {
            PlotarIncrementoPosicao(Convert.ToInt16(textBoxMapRes.Text) * -1, 0);
        }
        /* APP-Metodo: Movimenta o motor para a Direira  x */
        private void buttonMapRight_Click(object sender, EventArgs e)
        {
            PlotarIncrementoPosicao(Convert.ToInt16(textBoxMapRes.Text), 0);
        }
        /* APP-Metodo: Movimenta o motor para baixo e esquerda */
        private void buttonMapDownLeft_Click(object sender, EventArgs e)
        {
            PlotarIncrementoPosicao(Convert.ToInt16(textBoxMapRes.Text) * -1, Convert.ToInt16(textBoxMapRes.Text) * -1);
        }
        /* APP-Metodo: Movimenta o motor para baixo */
        private void buttonMapDown_Click(object sender, EventArgs e)
        {
            // Down subtracts the step from Y.
            PlotarIncrementoPosicao(0, Convert.ToInt16(textBoxMapRes.Text) * -1);
        }
        /* APP-Metodo: Movimenta o motor para baixo e direita */
        private void buttonMapDownRight_Click(object sender, EventArgs e)
        {
            PlotarIncrementoPosicao(Convert.ToInt16(textBoxMapRes.Text), Convert.ToInt16(textBoxMapRes.Text) * -1);
        }
        private void buttonMapRightDown_Click(object sender, EventArgs e)
        {
            // Makes the same (+step, -step) move as buttonMapDownRight_Click.
            PlotarIncrementoPosicao(Convert.ToInt16(textBoxMapRes.Text), -Convert.ToInt16(textBoxMapRes.Text));
        }
        private async void buttonMapHome_Click(object sender, EventArgs e)
        {
            await SistemaProjecao.ResetarMotores();
        }
        private async void buttonPosicionaCentro_Click(object sender, EventArgs e)
        {
            // Moves to the centre position computed by SistemaProjecao.PosicionaCentro.
            await SistemaProjecao.PosicionaCentro();
        }
        private void buttonGravarCentro_Click(object sender, EventArgs e)
        {
            // true records the centre for full-step mode and false for half-step mode, matching
            // the X0F/Y0F and X0H/Y0H pairs read in Inicializa.
            if (rBModoFull.Checked) SistemaProjecao.GravarCentro(true);
            else SistemaProjecao.GravarCentro(false);
        }

        private async void button11_Click(object sender, EventArgs e)
        {
            // Moves to the absolute coordinates typed in the two boxes, not by an offset from the
            // current position.
            int x = Convert.ToInt32(textBoxMapPosX.Text);
            int y = Convert.ToInt32(textBoxMapPosY.Text);
            Coordenada coord = new Coordenada(x, y);
            await SistemaProjecao.PlotarXY(coord);
        }

        private async void button16_Click(object sender, EventArgs e)
        {
            // Moves to the fixation centre loaded from the ini or set by
            // rBModoFull_CheckedChanged.
            await SistemaProjecao.PlotarXY(SistemaProjecao.CentroFix);
        }

        private async void button3_Click(object sender, EventArgs e)
        {
            int x = Convert.ToInt32(tBCoordenadaX.Text);
            int y = Convert.ToInt32(tBCoordenadaY.Text);
            Coordenada coord = new Coordenada(x, y);
            // The typed pair goes to PlotarCoordenadaRCFix instead of PlotarXY.
            await SistemaProjecao.PlotarCoordenadaRCFix(coord);
        }

        private void buttonParar_Click(object sender, EventArgs e)
        {
            // This only sets the form's stop field. The handler itself halts nothing.
            stop = true;
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            // Clears both USB message logs, sent and received.
            Mesages_USB_Enviados.Items.Clear();
            Mesages_USB_Recebidos.Items.Clear();
        }

        private async void buttonCenter_Click(object sender, EventArgs e)
        {
            await SistemaProjecao.PlotarXY(SistemaProjecao.CentroFix);
        }
     

        private void rBCupula_Branca_CheckedChanged(object sender, EventArgs e)
        {
            // Sends the white bowl color with the intensity currently on the track bar.
            if (rBCupula_Branca.Checked) Cupula.CorBranca(trackAdIntensidade_Cupula.Value);
        }

        private void rBCupula_Amarela_CheckedChanged(object sender, EventArgs e)
        {
            // Sends the yellow bowl color with the intensity currently on the track bar.
            if (rbCupula_Amarela.Checked) Cupula.CorAmarela(trackAdIntensidade_Cupula.Value);
        }
       
        private void rBEstimulo_Branco_CheckedChanged(object sender, EventArgs e)
        {
            if (rBEstimulo_Branco.Checked)
            {
                // The color is sent first, then the attenuation currently on the track bar, so a
                // color change keeps the chosen attenuation.
                Estimulo.CorBranca();
                Estimulo.AtenuaEstimulo(trackAdAtenuacao_Estimulo.Value);
            }
        }

        private void rBEstimulo_Azul_CheckedChanged(object sender, EventArgs e)
        {
            if (rBEstimulo_Azul.Checked)
            {
                Estimulo.CorAzul();
                Estimulo.AtenuaEstimulo(trackAdAtenuacao_Estimulo.Value);
            }
        }

        private void rBEstimulo_Verde_CheckedChanged(object sender, EventArgs e)
        {
            if (rBEstimulo_Verde.Checked)
            {
                Estimulo.CorVerde();
                Estimulo.AtenuaEstimulo(trackAdAtenuacao_Estimulo.Value);
            }
        }

        private void rBEstimulo_Vermelho_CheckedChanged(object sender, EventArgs e)
        {
            if (rBEstimulo_Vermelho.Checked)
            {
                Estimulo.CorVermelha();
                Estimulo.AtenuaEstimulo(trackAdAtenuacao_Estimulo.Value);
            }
        }

        private void rBTamanhoI_CheckedChanged(object sender, EventArgs e)
        {
            // Calls the same Estimulo method as radioButtonSizeI_CheckedChanged. If both handlers
            // are attached, the size is sent twice.
            if (rBTamanhoI.Checked)
                Estimulo.TamanhoI();
        }

        private void rBTamanhoII_CheckedChanged(object sender, EventArgs e)
        {
            if (rBTamanhoII.Checked)
                Estimulo.TamanhoII();
        }

        private void rBTamanhoIII_CheckedChanged(object sender, EventArgs e)
        {
            if (rBTamanhoIII.Checked)
                Estimulo.TamanhoIII();
        }

        private void rBTamanhoIV_CheckedChanged(object sender, EventArgs e)
        {
            if (rBTamanhoIV.Checked)
                Estimulo.TamanhoIV();
        }

       
        private void rBTamanhoV_CheckedChanged(object sender, EventArgs e)
        {
            if (rBTamanhoV.Checked)
                Estimulo.TamanhoV();
        }
        
        private void rBServo_Estimulo_Branco_CheckedChanged(object sender, EventArgs e)
        {
            if (rBServo_Estimulo_Branco.Checked)
            {
                // Loads the PWM typed for this color into the servo track bar, then checks the
                // matching stimulus color. That raises its CheckedChanged, which moves the servo
                // there. Empty or non-numeric text throws before the color changes.
                trackAdPWM_Servo_Estimulo.Value = Convert.ToInt16(tBPWM_Servo_Estimulo_Branco.Text);
                rBEstimulo_Branco.Checked = true;
            }
        }

        private void rBServo_Estimulo_Azul_CheckedChanged(object sender, EventArgs e)
        {
            if (rBServo_Estimulo_Azul.Checked)
            {
                trackAdPWM_Servo_Estimulo.Value = Convert.ToInt16(tBPWM_Servo_Estimulo_Azul.Text);
                rBEstimulo_Azul.Checked = true;
            }
        }

        private void rBServo_Estimulo_Verde_CheckedChanged(object sender, EventArgs e)
        {
            if (rBServo_Estimulo_Verde.Checked)
            {
                trackAdPWM_Servo_Estimulo.Value = Convert.ToInt16(tBPWM_Servo_Estimulo_Verde.Text);
                rBEstimulo_Verde.Checked = true;
            }
        }

        private void rBServo_Estimulo_Vermelho_CheckedChanged(object sender, EventArgs e)
        {
            if (rBServo_Estimulo_Vermelho.Checked)
            {
                trackAdPWM_Servo_Estimulo.Value = Convert.ToInt16(tBPWM_Servo_Estimulo_Vermelho.Text);
                rBEstimulo_Vermelho.Checked = true;
            }
        }
     
        private void rBServo_TamanhoI_CheckedChanged(object sender, EventArgs e)
        {
            if (rBServo_TamanhoI.Checked)
            {
                // Same pattern for size: the typed PWM goes onto the size servo bar, then the
                // matching size button is checked.
                trackAdPWM_Servo_Tamanho.Value = Convert.ToInt16(tBPWM_Servo_TamanhoI.Text);
                rBTamanhoI.Checked = true;
            }
        }

        private void rBServo_TamanhoII_CheckedChanged(object sender, EventArgs e)
        {
            if (rBServo_TamanhoII.Checked)
            {
                trackAdPWM_Servo_Tamanho.Value = Convert.ToInt16(tBPWM_Servo_TamanhoII.Text);
                rBTamanhoII.Checked = true;
            }
        }

        private void rBServo_TamanhoIII_CheckedChanged(object sender, EventArgs e)
        {
            if (rBServo_TamanhoIII.Checked)
            {
                trackAdPWM_Servo_Tamanho.Value = Convert.ToInt16(tBPWM_Servo_TamanhoIII.Text);
                rBTamanhoIII.Checked = true;
            }
        }

        private void rBServo_TamanhoIV_CheckedChanged(object sender, EventArgs e)
        {
            if (rBServo_TamanhoIV.Checked)
            {
                trackAdPWM_Servo_Tamanho.Value = Convert.ToInt16(tBPWM_Servo_TamanhoIV.Text);
                rBTamanhoIV.Checked = true;
            }
        }

        private void rBServo_TamanhoV_CheckedChanged(object sender, EventArgs e)
        {
            if (rBServo_TamanhoV.Checked)
            {
                trackAdPWM_Servo_Tamanho.Value = Convert.ToInt16(tBPWM_Servo_TamanhoV.Text);
                rBTamanhoV.Checked = true;
            }
        }
        
        /// <summary>
        /// Reloads the servo PWMs from the ini and unlocks the color and size groups, the save
        /// button and both PWM track bars for calibration.
        /// </summary>
        private void bTLer_Ini_Calibrar_Click(object sender, EventArgs e)
        {
            Estimulo.LerPWMIniEstimulo();
            gBCor.Enabled = true;
            gBTamanho.Enabled = true;
            buttonGravarPwmsIni.Enabled = true;
            // Liga as trackbar de pwm ini para salvar depois.
            trackAdPWM_Servo_Estimulo.Enabled = true;
            trackAdPWM_Servo_Estimulo.Visible = true;
            trackAdPWM_Servo_Tamanho.Enabled = true;
            trackAdPWM_Servo_Tamanho.Visible = true;
        }

        /// <summary>
        /// Locks again exactly the controls that bTLer_Ini_Calibrar_Click unlocks.
        /// </summary>
        private void DisableCheckBox()
        {
            gBCor.Enabled = false;
            gBTamanho.Enabled = false;
            buttonGravarPwmsIni.Enabled = false;
            trackAdPWM_Servo_Estimulo.Enabled = false;
            trackAdPWM_Servo_Estimulo.Visible = false;
            trackAdPWM_Servo_Tamanho.Enabled = false;
            trackAdPWM_Servo_Tamanho.Visible = false;
        }
        
        /// <summary>
        /// The chin rest moves only while a button is held. MouseDown starts it and MouseUp on the
        /// same button stops it.
        /// </summary>
        private void bTQueixeira_Up_MouseUp(object sender, MouseEventArgs e)
        {
            Queixeira.Parar();
        }

        private void bTQueixeira_Down_MouseDown(object sender, MouseEventArgs e)
        {
            Queixeira.Descer();
        }

        private void bTQueixeira_Down_MouseUp(object sender, MouseEventArgs e)
        {
            Queixeira.Parar();
        }

        private void bTQueixeira_Up_MouseDown(object sender, MouseEventArgs e)
        {
            Queixeira.Subir();
        }

        private void rDFixCentral_CheckedChanged(object sender, EventArgs e)
        {
            // Each fixation button sends its pattern only when it becomes checked.
            if (rDFixCentral.Checked) Fixacao.FixacaoCentral();
        }

        private void rDFixDiamante_CheckedChanged(object sender, EventArgs e)
        {
            if (rDFixDiamante.Checked) Fixacao.FixacaoDiamante();
        }

        private void rDFixLateralEsq_CheckedChanged(object sender, EventArgs e)
        {
            if (rDFixLateralEsq.Checked) Fixacao.FixacaoLateralEsquerdo();
        }

        private void rDFixLateralDir_CheckedChanged(object sender, EventArgs e)
        {
            if (rDFixLateralDir.Checked) Fixacao.FixacaoLateralDireito();
        }

         /// <summary>
         /// Device and resolution choice and Connect are usable only while disconnected. Disconnect
         /// is usable only while connected.
         /// </summary>
         private void EnableConnectionControls(bool enable)
        {
            devicesCombo.Enabled = enable;
            videoResolutionsCombo.Enabled = enable;

            connectButton.Enabled = enable;
            disconnectButton.Enabled = !enable;
        }

        private void devicesCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterInfo videoDevice = (FilterInfo)devicesCombo.SelectedItem;

            // A new capture device is built from the chosen entry's moniker and assigned to cam.
            // cam must already exist, which devicesCombo_Click guarantees before the list has any
            // entries.
            cam.VideoDevice = new VideoCaptureDevice(videoDevice.MonikerString); 

            videoResolutionsCombo.Items.Clear();

            // Resolutions are listed in VideoCapabilities order. A resolution's index in the combo
            // is therefore its index in VideoCapabilities, which
            // videoResolutionsCombo_SelectedIndexChanged relies on.
            foreach (VideoCapabilities videoCapabilities in cam.VideoDevice.VideoCapabilities)
            {
                videoResolutionsCombo.Items.Add(string.Format("{0} x {1}",
                    videoCapabilities.FrameSize.Width, videoCapabilities.FrameSize.Height));
                
            }
        }
        
        private void devicesCombo_Click(object sender, EventArgs e)
        {
            // Each click creates a new Camera and re-lists the video devices. Any device chosen
            // through the previous instance is dropped.
            cam = new Camera();
            devicesCombo.Items.Clear();
            for (int i = 0; i < cam.VideoDevices.Count; i++)
            {
                // add items to devices combo
                devicesCombo.Items.Add(cam.VideoDevices[i]);
                // Name makes the combo show each device's name instead of the FilterInfo type
                // name.
                devicesCombo.DisplayMember = "Name";
              
            }
            
        }

        private void videoResolutionsCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cam.VideoDevice != null)
            {
                // The selected index maps directly to the capability of the same position, as
                // listed in devicesCombo_SelectedIndexChanged.
                cam.VideoDevice.VideoResolution = cam.VideoDevice.VideoCapabilities[videoResolutionsCombo.SelectedIndex];
            }
        }

        // Connect to video source
        private void connectButton_Click(object sender, EventArgs e)
        {
            if (Hardware.VersaoFirmware == "1.0.5.0")
                Fluxo.EnviarComando(new byte[] { 0, (byte)'R',(byte)'L' });

            if (cam != null && (cam.VideoDevice != null))
            {
                // The player is given the source before capture starts, so frames are not lost.
                this.videoSourcePlayer1.VideoSource = cam.VideoDevice;
                cam.StartCamera();
                EnableConnectionControls(false);

            }
        }

        // Disconnect from video source
        private void disconnectButton_Click(object sender, EventArgs e)
        {
            if (Hardware.VersaoFirmware == "1.0.5.0")
                Fluxo.EnviarComando(new byte[] { 0, (byte)'R', (byte)'D' });

            cam.StopCamera();
            EnableConnectionControls(true);
        }

        private void videoSourcePlayer1_NewFrame(object sender, ref Bitmap image)
        {
            // desenha uma cruz no centro da imagem
            Graphics g = Graphics.FromImage(image);
            // Draws a 100-pixel yellow cross centred on each frame before it is shown. For
            // example, a 640x480 frame gets a horizontal line from x 270 to 370 at y 240, and a
            // vertical line from y 190 to 290 at x 320.
            int centerX = image.Width / 2;
            int centerY = image.Height / 2;
            int altura = 50;
            int comprimento = 50;

            g.DrawLine(Pens.Yellow, centerX - comprimento, centerY, centerX + comprimento, centerY);
            g.DrawLine(Pens.Yellow, centerX, centerY - altura, centerX, centerY + altura);

            // The Graphics is released on every frame. Drawing changes the frame in place through
            // the ref bitmap.
            g.Dispose();

        }

        /// <summary>
        /// Switches to full-step mode when the button becomes checked. It reloads the limits and
        /// the X0F/Y0F centre from the ini and then awaits a motor reset.
        /// </summary>
        private async void rBModoFull_CheckedChanged(object sender, EventArgs e)
        {
            if(rBModoFull.Checked)
            {
                SistemaProjecao.ModoFull();
                SistemaProjecao.MaxCoordX = Convert.ToInt16(Parametros.SearchValue("MaxX"));
                SistemaProjecao.MaxCoordY = Convert.ToInt16(Parametros.SearchValue("MaxY"));
                tBPos_Limite_Motor_X.Text = SistemaProjecao.MaxCoordX.ToString();
                tBPos_Limite_Motor_Y.Text = SistemaProjecao.MaxCoordY.ToString();
                int X = Convert.ToInt16(Parametros.SearchValue("X0F"));
                int Y = Convert.ToInt16(Parametros.SearchValue("Y0F"));
                SistemaProjecao.CentroFix = new Coordenada(X, Y);
                // The sensor boxes are filled straight from the ini keys ending in F. Unlike
                // Inicializa, this does not go through Sensor, so the Sensor positions themselves
                // are not reloaded here.
                tBSCCX.Text = Parametros.SearchValue("Sensor_CenterCXF");
                tBSCCY.Text = Parametros.SearchValue("Sensor_CenterCYF");
                tBSDCX.Text = Parametros.SearchValue("Sensor_DownCXF");
                tBSDCY.Text = Parametros.SearchValue("Sensor_DownCYF");
                tBSLCX.Text = Parametros.SearchValue("Sensor_LeftCXF");
                tBSLCY.Text = Parametros.SearchValue("Sensor_LeftCYF");
                tBSRCX.Text = Parametros.SearchValue("Sensor_RightCXF");
                tBSRCY.Text = Parametros.SearchValue("Sensor_RightCYF");
                tBSUCX.Text = Parametros.SearchValue("Sensor_UPCXF");
                tBSUCY.Text = Parametros.SearchValue("Sensor_UPCYF");

                // The reset runs after the mode and limits are set, so the motors home with the
                // full-step settings.
                await SistemaProjecao.ResetarMotores();
            }
        }
    }
}
