/*
 * Runs a simulated visual field exam from one form: the operator picks program, strategy, eye and
 * age, and Iniciar builds an Exame for them, optionally maps the blind spot first, then awaits the
 * exam while map images come back through programa_OnAtualizouMapa. Shared state is the current
 * estExame, the finalizado flag, the static Fluxo.Pause flag and the seconds stopwatch.
 * AlterarModoExame enables or disables controls for one of three modes. Chin rest moves come from
 * the Subir/Descer buttons and from clicks on the camera preview.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AForge.Video.DirectShow;
using System.Threading.Tasks;
using ServiceSolaris.Estrategias;
using ServiceSolaris.Mapeamento;

namespace ServiceSolaris
{
    public partial class SimuladorExame : Form
    {
        //Classe principal que irá gerenciar operações da estratégia escolhida pelo usuário.
        private Exame estExame;
        /// <summary>
        /// Set in SimuladorExame_Load; it stays null when the Camera constructor throws, which is
        /// why FormClosing tests it before stopping.
        /// </summary>
        private Camera cam = null;
        /// <summary>
        /// These values matter only as the case labels in AlterarModoExame; any other value there
        /// shows an error box.
        /// </summary>
        private const int PREPARAEXAME = 1;
        private const int EXAMEANDAMENTO = 3;
        private const int PAUSADO = 2;
        /// <summary>
        /// Cleared when Iniciar starts and set in its finally block; buttonInterromper_Click waits
        /// on it and pictureBoxMapa_MouseDown refuses retests while it is true.
        /// </summary>
        private bool finalizado = false;

        public SimuladorExame()
        {
            InitializeComponent();
            // InitializeComponent must run first because AlterarModoExame touches the controls it
            // creates.
            Fluxo.PauseJoystick += Fluxo_PauseJoystick;
            AlterarModoExame(PREPARAEXAME);
        }

        /// <summary>
        /// Unlike the manual pause, this path appends " - Pausado" to the title; when Fluxo.Pause
        /// reads true, the next Pausar click takes the resume branch, which restores the fixed
        /// title and drops the suffix.
        /// </summary>
        private void Fluxo_PauseJoystick()
        {
            buttonPausar.Text = "Continuar";
            this.Text += " - Pausado";
            AlterarModoExame(PAUSADO);
            cronometroExame.Stop();
        }

        /// <summary>
        /// The chin rest moves only while the button is held; the matching MouseUp handler stops
        /// it.
        /// </summary>
        private void buttonSubir_MouseDown(object sender, MouseEventArgs e)
        {
            Queixeira.Subir();
        }

        private void buttonSubir_MouseUp(object sender, MouseEventArgs e)
        {
            Queixeira.Parar();
        }

        private void buttonDescer_MouseDown(object sender, MouseEventArgs e)
        {
            Queixeira.Descer();
        }

        private void buttonDescer_MouseUp(object sender, MouseEventArgs e)
        {
            Queixeira.Parar();
        }

        /// <summary>
        /// Toggles on the static Fluxo.Pause flag, and the stopwatch stops and starts with it, so
        /// labelTempoExame counts only unpaused seconds.
        /// </summary>
        private void buttonPausar_Click(object sender, EventArgs e)
        {
            if (Fluxo.Pause)
            {
                Fluxo.Pause = false;
                buttonPausar.Text = "Pausar";
                this.Text = "Simulador de Exame";
                cronometroExame.Start();
                AlterarModoExame(EXAMEANDAMENTO);
            }
            else
            {
                Fluxo.Pause = true;
                buttonPausar.Text = "Continuar";
                cronometroExame.Stop();
                AlterarModoExame(PAUSADO);
            }
        }

        private async void buttonIniciar_Click(object sender, EventArgs e)
        {
            finalizado = false;
            try
            {
                // If no strategy is selected, SelecionaEstrategia returns null and the first use
                // of estExame throws; the outer catch shows the message and the finally block
                // restores PREPARAEXAME.
                AlterarModoExame(EXAMEANDAMENTO);
                //Cria e seleciona a estratégia e o programa desejado.
                estExame = SelecionaEstrategia();
                //Cria o mapeamento da mancha cega.
                ManchaCega mc = new ManchaCega(SelecionaOlho(), pictureBoxMapa.Size);
                // The blind spot mapper and the exam program both draw through the same handler.
                mc.OnAtualizouMapa += programa_OnAtualizouMapa;
                bool continuarTestandoMC = false;
                // With the fixation test off, the mapping is skipped and CentroMassa is never
                // assigned here.
                if (checkBoxPerdaFixacao.Checked) //Verifica se é para realizar teste de perda de fixação.
                {
                    //Faz o teste de mancha cega.
                    do
                    {
                        try
                        {
                            // On success the flag is cleared so the loop ends after the delay; on
                            // an exception the operator decides, and No returns from the whole
                            // method, which still runs the finally block.
                            await mc.IniciaManchaCega();
                            continuarTestandoMC = false;
                        }
                        catch (Exception ex)
                        {
                            //Caso ocorra erro(Paciente errou muitos pontos seguidos) ele pergunta ao
                            //usuário se deseja repetir em caso negativo para e sai da rotina.
                            if (MessageBox.Show(ex.Message + "\nDeseja continuar testando?", "Aviso",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.Yes)
                                continuarTestandoMC = true;
                            else return;
                        }
                        // Runs after every attempt, including the successful one, before the loop
                        // condition is checked.
                        await Task.Delay(2000);
                    } while (continuarTestandoMC);
                     estExame.CentroMassa = mc.CentroMassa;
                }
                //Seleciona a qualidade do exame, frequência da realização dos testes dos falsos positivos e
                //falsos negativos.
                estExame.FreqIndices = trackBarQualidade.Value;
                // The other options are copied once here; FreqIndices (5 to 50, default 33) can
                // still change later through trackBarQualidade_ValueChanged.
                estExame.FalsoNegativoAtivado = checkBoxFalsoNegativo.Checked;
                estExame.FalsoPositivoAtivado = checkBoxFalsoPositivo.Checked;
                estExame.PerdaFixacaoAtivada = checkBoxPerdaFixacao.Checked;
                //Chama a thread que irá iniciar o exame standard.
                estExame.Programa.AreaDesenho = pictureBoxMapa.Size;
                // Each click builds a new Exame and a new Programa, so this subscription is made
                // on a fresh object every run.
                estExame.Programa.OnAtualizouMapa += programa_OnAtualizouMapa;
                // Started only after blind spot mapping, so the counter does not include that
                // time.
                cronometroExame.Start();
                // Awaiting keeps the UI responsive, so Pausar, Interromper and map clicks are
                // handled while the exam runs.
                await estExame.IniciaExame();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Static call, so it does not depend on estExame having been built.
                Exame.CancelarExame();
            }
            finally
            {
                // Runs on normal end, on error and on the early return from the blind spot dialog.
                AlterarModoExame(PREPARAEXAME);
                cronometroExame.Stop();
                labelTempoExame.Text = "0";
                // The signal buttonInterromper_Click polls for before it resets the form.
                finalizado = true;
            }
        }

        /// <summary>
        /// Each event replaces the displayed image with the one just sent.
        /// </summary>
        private void programa_OnAtualizouMapa(Image mapa)
        {
            pictureBoxMapa.Image = mapa;
        }

        /// <summary>
        /// Matches the upper-cased combo text; only Central24 also takes the eye, and empty or
        /// unknown text returns null.
        /// </summary>
        private Programa SelecionaPrograma()
        {
            //Seleciona o programa desejado.
            switch (comboBoxPrograma.Text.ToUpper())
            {
                case "CENTRAL 30":
                    return new Central30(pictureBoxMapa.Size);
                case "CENTRAL 24":
                    return new Central24(SelecionaOlho(), pictureBoxMapa.Size);
                case "PERIFERICO":
                    return new Periferico(pictureBoxMapa.Size);
                case "MACULA":
                    return new Macula(pictureBoxMapa.Size);
                case "CENTRAL 10":
                    return new C10(pictureBoxMapa.Size);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Compares the raw text against the item strings exactly; age comes from
        /// numericUpDownIdade (0 to 120) cast to int, and each case builds a new program through
        /// SelecionaPrograma.
        /// </summary>
        private Exame SelecionaEstrategia()
        {
            //Seleciona a estratégia desejada.
            switch (comboBoxEstrategia.Text)
            {
                case "TWO ZONE":
                    return new TwoZone(SelecionaPrograma(), SelecionaOlho(), (int)numericUpDownIdade.Value);
                case "THREE ZONE":
                    return new ThreeZone(SelecionaPrograma(), SelecionaOlho(), (int)numericUpDownIdade.Value);
                case "FULL THRESHOLD":
                    return new FullThreshold(SelecionaPrograma(), SelecionaOlho(), (int)numericUpDownIdade.Value);
                case "QUANTIFY DEFECT":
                    return new QuantifyDefect(SelecionaPrograma(), SelecionaOlho(), (int)numericUpDownIdade.Value);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Any text other than "DIREITO", including an empty selection, yields Oculus.Esquerdo.
        /// </summary>
        private Oculus SelecionaOlho()
        {
            //Seleciona o olho a ser testado.
            return comboBoxOlho.Text.ToUpper() == "DIREITO" ? (Oculus.Direito) : (Oculus.Esquerdo);
        }

        private void SimuladorExame_Load(object sender, EventArgs e)
        {
            //Ao carregar o programa verifica se a camera esta conectada, se não mostra uma mensagem.
            try
            {
                cam = new Camera(Parametros.SearchValue("Camera"));
                // Picks the 320x240 capability when the device offers one; with several such
                // entries the last one wins, and without any the device default stays.
                foreach (VideoCapabilities vc in cam.VideoDevice.VideoCapabilities)
                {
                    if (vc.FrameSize.Width == 320 && vc.FrameSize.Height == 240)
                        cam.VideoDevice.VideoResolution = vc;
                }
                // NewFrame fires only after a source is assigned, which is why the frame handler
                // can use cam without a null test.
                videoSourcePlayerCamera.VideoSource = cam.VideoDevice;
                cam.StartCamera();
            }
            catch
            {
                MessageBox.Show("Camera não foi encontrada. Verifique se o equipamento está ligado e o cabo conectado.",
                                             "Erro",
                                              MessageBoxButtons.OK,
                                              MessageBoxIcon.Error);
            }
        }

        private void SimuladorExame_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Cancela a execução do exame, e cancela a camera.
            Exame.CancelarExame();
            if (cam != null && cam.VideoDevice != null)
                cam.StopCamera();
        }

        /// <summary>
        /// Requests cancellation, then polls every 100 ms until Iniciar's finally sets finalizado,
        /// so the reset below follows Iniciar's own cleanup.
        /// </summary>
        private async void buttonInterromper_Click(object sender, EventArgs e)
        {
            Exame.CancelarExame();
            cronometroExame.Stop();
            while (!finalizado)
                await Task.Delay(100); //Gera uma tolerancia para terminar de finalizar. Caso contrário travaria o sistema!
            labelTempoExame.Text = "0";
            AlterarModoExame(PREPARAEXAME);
        }

        /// <summary>
        /// PAUSADO differs from EXAMEANDAMENTO only by re-enabling the chin rest buttons;
        /// PREPARAEXAME enables all three test check boxes even when
        /// comboBoxEstrategia_SelectedIndexChanged had disabled some.
        /// </summary>
        private void AlterarModoExame(int modo)
        {
            //Habilita os botões onde sua funcionalidade pode ser executada de acordo com o modo.
            //O modo seria o momento que está o exame(Exame em andamento, exame pausado e parado).
            switch (modo)
            {
                case PREPARAEXAME:
                    buttonIniciar.Enabled = true;
                    buttonPausar.Enabled = false;
                    buttonInterromper.Enabled = false;
                    checkBoxFalsoNegativo.Enabled = true;
                    checkBoxFalsoPositivo.Enabled = true;
                    checkBoxPerdaFixacao.Enabled = true;
                    buttonSubir.Enabled = true;
                    buttonDescer.Enabled = true;
                    comboBoxEstrategia.Enabled = true;
                    comboBoxPrograma.Enabled = true;
                    comboBoxOlho.Enabled = true;
                    numericUpDownIdade.Enabled = true;
                    break;
                case EXAMEANDAMENTO:
                    buttonIniciar.Enabled = false;
                    buttonPausar.Enabled = true;
                    buttonInterromper.Enabled = true;
                    checkBoxFalsoNegativo.Enabled = false;
                    checkBoxFalsoPositivo.Enabled = false;
                    checkBoxPerdaFixacao.Enabled = false;
                    buttonSubir.Enabled = false;
                    buttonDescer.Enabled = false;
                    comboBoxEstrategia.Enabled = false;
                    comboBoxPrograma.Enabled = false;
                    comboBoxOlho.Enabled = false;
                    numericUpDownIdade.Enabled = false;
                    break;
                case PAUSADO:
                    buttonIniciar.Enabled = false;
                    buttonPausar.Enabled = true;
                    buttonInterromper.Enabled = true;
                    checkBoxFalsoNegativo.Enabled = false;
                    checkBoxFalsoPositivo.Enabled = false;
                    checkBoxPerdaFixacao.Enabled = false;
                    buttonSubir.Enabled = true;
                    buttonDescer.Enabled = true;
                    comboBoxEstrategia.Enabled = false;
                    comboBoxPrograma.Enabled = false;
                    comboBoxOlho.Enabled = false;
                    numericUpDownIdade.Enabled = false;
                    break;
                default:
                    MessageBox.Show("Modo de botões inválido.");
                    break;
            }
        }

        /// <summary>
        /// Interval is 1000 ms, so each tick adds one second by parsing the label text, for example
        /// "41" becomes "42".
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //Cronometro do exame que contabiliza o tempo do exame.
            int segundos = Convert.ToInt32(labelTempoExame.Text);
            labelTempoExame.Text = (segundos + 1).ToString();
        }

        /// <summary>
        /// The bitmap is passed by reference so the camera helper can replace it with the cropped
        /// frame before drawing the target.
        /// </summary>
        private void videoSourcePlayerCamera_NewFrame(object sender, ref Bitmap image)
        {
            //No evento da camera que recebe um novo frame ele corta e insere o alvo no centro da imagem.
            cam.CutArea(videoSourcePlayerCamera.Width, videoSourcePlayerCamera.Height, ref image);
            cam.DrawTarget(ref image);
        }

        private void videoSourcePlayerCamera_MouseDown(object sender, MouseEventArgs e)
        {
            //Evento de descer e subir queixeira através da camera!
            if(!Fluxo.Pause)
            {
                // Upper half raises, lower half lowers: with a height of 120, a click at Y 30
                // gives 60 > 30 and raises, while Y 60 lowers.
                if ((videoSourcePlayerCamera.Height / 2) > e.Y)
                    Queixeira.Subir();
                else
                    Queixeira.Descer();
            }
        }

        /// <summary>
        /// Both mouse handlers do nothing while paused, although AlterarModoExame enables the chin
        /// rest buttons in PAUSADO.
        /// </summary>
        private void videoSourcePlayerCamera_MouseUp(object sender, MouseEventArgs e)
        {
            if (!Fluxo.Pause)
                Queixeira.Parar();
        }


        /// <summary>
        /// Presets the test options per strategy: TWO ZONE keeps only fixation, THREE ZONE adds
        /// false positives, the other two enable all three.
        /// </summary>
        private void comboBoxEstrategia_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBoxEstrategia.Text)
            {
                case "TWO ZONE":
                    checkBoxFalsoNegativo.Checked = false;
                    checkBoxFalsoPositivo.Checked = false;
                    checkBoxPerdaFixacao.Checked = true;
                    checkBoxFalsoNegativo.Enabled = false;
                    checkBoxFalsoPositivo.Enabled = false;
                    checkBoxPerdaFixacao.Enabled = true;
                    break;
                case "THREE ZONE":
                    checkBoxFalsoNegativo.Checked = false;
                    checkBoxFalsoPositivo.Checked = true;
                    checkBoxPerdaFixacao.Checked = true;
                    checkBoxFalsoNegativo.Enabled = false;
                    checkBoxFalsoPositivo.Enabled = true;
                    checkBoxPerdaFixacao.Enabled = true;
                    break;
                case "FULL THRESHOLD":
                    checkBoxFalsoNegativo.Checked = true;
                    checkBoxFalsoPositivo.Checked = true;
                    checkBoxPerdaFixacao.Checked = true;
                    checkBoxFalsoNegativo.Enabled = true;
                    checkBoxFalsoPositivo.Enabled = true;
                    checkBoxPerdaFixacao.Enabled = true;
                    break;
                case "QUANTIFY DEFECT":
                    checkBoxFalsoNegativo.Checked = true;
                    checkBoxFalsoPositivo.Checked = true;
                    checkBoxPerdaFixacao.Checked = true;
                    checkBoxFalsoNegativo.Enabled = true;
                    checkBoxFalsoPositivo.Enabled = true;
                    checkBoxPerdaFixacao.Enabled = true;
                    break;
            }
        }

        private void pictureBoxMapa_MouseDown(object sender, MouseEventArgs e)
        {
            //Evento que permite, enquanto o exame não foi finalizado, que o usuário clique em um ponto do mapa.
            //Caso seja apertado um ponto ele irá chamar a rotina para retestar o ponto.
            if (estExame == null || estExame.Programa == null)
                return;
            // A hit is a square of half-side Maximizacao around each point: with a point at (100,
            // 50) and Maximizacao 5, clicks from X 95 to 105 and Y 45 to 55 match.
            int lx = e.Location.X, ly = e.Location.Y;
            // Every point is checked, so overlapping squares prompt once per matching point.
            for (int x = 0; x < estExame.Programa.Pontos.Length; x++)
            {
                if (lx >= estExame.Programa.Pontos[x].LocX - estExame.Programa.Maximizacao &&
                    ly >= estExame.Programa.Pontos[x].LocY - estExame.Programa.Maximizacao &&
                    lx <= estExame.Programa.Pontos[x].LocX + estExame.Programa.Maximizacao &&
                    ly <= estExame.Programa.Pontos[x].LocY + estExame.Programa.Maximizacao && !finalizado)
                {
                    // finalizado is checked again after the dialog because the exam may end while
                    // the question is open.
                    if(MessageBox.Show("Deseja retestar o ponto "+estExame.Programa.Pontos[x].Indice+"?","Confirmação",
                        MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes && !finalizado)
                        estExame.RetestarPonto(estExame.Programa.Pontos[x]);
                }
            }
        }

        private void checkBoxTemRespDianamica_CheckedChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Reaches a running exam live; before the first Iniciar there is no Exame, and the value
        /// is read again at start.
        /// </summary>
        private void trackBarQualidade_ValueChanged(object sender, EventArgs e)
        {
            //Seleção da qualidade do exame.
            if(estExame != null)
                estExame.FreqIndices = trackBarQualidade.Value;
        }
    }
}
