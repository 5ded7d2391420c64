/*
 * Lets the operator pick a test program, see its points drawn on the picture box, and drive the
 * projection system to them by hand, by clicking a point, or in shuffled, reordered or endlessly
 * repeating runs. Choosing a program builds a Programa sized to the map and wraps it in a TwoZone
 * held in estrategia, which the later handlers read. Each refill of the list box walks Pontos in
 * array order, so list positions and Pontos indices match. Each test marks a point Status 1,
 * awaits SistemaProjecao.TestaEstimuloRCFix, then stores 2 or 3 from the answer and redraws. Long
 * runs share the stop flag, which Parar sets and the loops check between points.
 */
using AForge.Video;
using AForge.Video.DirectShow;
using ServiceSolaris.Estrategias;
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using ServiceSolaris.Mapeamento;
using System.Resources;
using CultureInfo = System.Globalization.CultureInfo;
namespace ServiceSolaris
{
    public partial class MapeamentoAvancado : Form
    {
        /// <summary>
        /// Tooltip that shows the clicked point's text over the map for 1800 ms; it is hidden
        /// before each new show and again after the stimulus test.
        /// </summary>
        ToolTip tipMapa = new ToolTip();
        /// <summary>
        /// Current strategy, null until a program is chosen in the combo box or started by
        /// rodaprograma; buttonGravar_Click and listBoxCoordenadas_SelectedIndexChanged read it
        /// directly, so they rely on a program having been chosen first.
        /// </summary>
        Estrategias.Exame estrategia;
        /// <summary>
        /// Set by Parar; the point loops and the continuous-exam loop test it after each awaited
        /// step, so stopping waits for the point under test to finish.
        /// </summary>
        private bool stop = false;
        bool programa_encerrado = false;
        /// <summary>
        /// Gates the keypad shortcuts in MapeamentoAvancado_KeyDown; starts on, is turned off by
        /// clicking an entry box and is turned back on by Space.
        /// </summary>
        private bool modoTeclado = true;
        /// <summary>
        /// Inicializa nova instancia do form mapeamento avançado
        /// </summary>
        public MapeamentoAvancado()
        {
            InitializeComponent();

            // The static SistemaMovimentou event keeps the X and Y boxes in step with
            // SistemaProjecao.CoordenadaRC.
            SistemaProjecao.SistemaMovimentou += new SistemaProjecao.Movimento(SistemaProjecao_SistemaMovimentou);

            // A joystick pause is reported only by changing the window title.
            Fluxo.PauseJoystick += new EventNull(Fluxo_PauseJoystick);
        }

        void Fluxo_PauseJoystick()
        {
            Text = "Mapeamento Avançado - Pausado";
        }

        void programa_OnAtualizouMapa(Image mapa)
        {
            pictureBoxMapa.Image = mapa;
        }

        /// <summary>
        /// Writes the projected RC coordinate into the step boxes, overwriting anything typed
        /// there, each time SistemaMovimentou is raised.
        /// </summary>
        void SistemaProjecao_SistemaMovimentou()
        {
            textBoxX.Text = (SistemaProjecao.CoordenadaRC.X).ToString();
            textBoxY.Text = (SistemaProjecao.CoordenadaRC.Y).ToString();
        }

        /// <summary>
        /// Overwrites point indice with the typed X/Y and rebuilds the list. It then moves on to
        /// the next index, selects it and projects it with 0 as the second argument; TestePonto
        /// passes Estimulo.Atenuacao there. Repeated clicks therefore step through the points one
        /// by one.
        /// </summary>
        private async void buttonGravar_Click(object sender, EventArgs e)
        {
            // Convert throws FormatException on empty text and OverflowException past the Int16
            // range (32767).
            int indice = Convert.ToInt16(textBoxIndice.Text);
            int x = Convert.ToInt16(textBoxX.Text);
            int y = Convert.ToInt32(textBoxY.Text);

            estrategia.Programa.AlterarPonto(indice, x, y);
            listBoxCoordenadas.Items.Clear();
            foreach (Ponto p in estrategia.Programa.Pontos)
                listBoxCoordenadas.Items.Add(p.ToString());

            // Example: after saving index 3 in a 10-point program, index 4 is selected and tested;
            // saving index 9 gives 10, which is not below QtdePontos, so nothing more happens.
            indice++;
            if (indice < estrategia.Programa.QtdePontos)
            {
                textBoxIndice.Text = indice.ToString();
                // BuscaIndice turns the Indice into a position used both in the list box and in
                // Pontos. Setting SelectedIndex fires listBoxCoordenadas_SelectedIndexChanged,
                // which reloads the text boxes from that point.
                int posicao = estrategia.Programa.BuscaIndice(indice);
                listBoxCoordenadas.SelectedIndex = posicao;

                await SistemaProjecao.TestaEstimuloRCFix(new Coordenada(estrategia.Programa.Pontos[posicao].Coordenada.X, estrategia.Programa.Pontos[posicao].Coordenada.Y), 0);
            }
        }

        private async void buttonHome_Click(object sender, EventArgs e)
        {
            await SistemaProjecao.PosicionaCentro();
        }

        /// <summary>
        /// Moves relative to SistemaProjecao.PosicaoAtual: from (100, -20) an increment of (5, 5)
        /// targets (105, -15). Being async void, it returns to its caller at the first await, and
        /// an exception from PlotarXY goes to the UI synchronization context rather than to the
        /// caller's try block.
        /// </summary>
        public async void PlotarIncrementoPosicao(int x, int y)
        {
            int nX = x + SistemaProjecao.PosicaoAtual.X;
            int nY = y + SistemaProjecao.PosicaoAtual.Y;

            await SistemaProjecao.PlotarXY(new Coordenada(nX, nY));
        }

        /// <summary>
        /// Projects at the step coordinates typed in X and Y, with 0 as the second argument as in
        /// buttonGravar_Click.
        /// </summary>
        private async void buttonIrPassos_Click(object sender, EventArgs e)
        {
            await SistemaProjecao.TestaEstimuloRCFix(new Coordenada(Convert.ToInt32(textBoxX.Text), Convert.ToInt32(textBoxY.Text)), 0);
        }

        /// <summary>
        /// Rebuilds everything for the chosen item: a new Programa sized to the picture box, and a
        /// TwoZone with the eye the item names (left for MCE and C24OS, right otherwise) and the
        /// constant 20. The points are then listed and drawn.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            listBoxCoordenadas.Items.Clear();

            Programa programa = null;

            // Every item of the drop-down list has a case here, and the list style blocks typed
            // text, so programa is set whenever an item is selected.
            switch (comboBoxPrograma.Text)
            {
                case "C30":
                    programa = new Central30(pictureBoxMapa.Size);
                    estrategia = new TwoZone(programa, Mapeamento.Oculus.Direito, 20);
                    break;
                case "MCD":
                    programa = new ManchaCega(Mapeamento.Oculus.Direito, pictureBoxMapa.Size);
                    estrategia = new TwoZone(programa, Mapeamento.Oculus.Direito, 20);
                    break;
                case "MCE":
                    programa = new ManchaCega(Mapeamento.Oculus.Esquerdo, pictureBoxMapa.Size);
                    estrategia = new TwoZone(programa, Mapeamento.Oculus.Esquerdo, 20);
                    break;
                case "C24OS":
                    programa = new Central24(Mapeamento.Oculus.Esquerdo, pictureBoxMapa.Size);
                    estrategia = new TwoZone(programa, Mapeamento.Oculus.Esquerdo, 20);
                    break;
                case "C24OD":
                    programa = new Central24(Mapeamento.Oculus.Direito, pictureBoxMapa.Size);
                    estrategia = new TwoZone(programa, Mapeamento.Oculus.Direito, 20);
                    break;
                case "C3060":
                    programa = new Periferico(pictureBoxMapa.Size);
                    estrategia = new TwoZone(programa, Mapeamento.Oculus.Direito, 20);
                    break;
                case "MACULA":
                    programa = new Macula(pictureBoxMapa.Size);
                    estrategia = new TwoZone(programa, Mapeamento.Oculus.Direito, 20);
                    break;
                case "C10":
                    programa = new C10(pictureBoxMapa.Size);
                    estrategia = new TwoZone(programa, Mapeamento.Oculus.Direito, 20);
                    break;
            }
            pictureBoxMapa.Focus();

            foreach (Ponto p in programa.Pontos)
                listBoxCoordenadas.Items.Add(p.ToString());

            // AreaDesenho is reassigned to the current picture box size right before each
            // DesenharMapa call.
            estrategia.Programa.AreaDesenho = pictureBoxMapa.Size;
            pictureBoxMapa.Image = estrategia.DesenharMapa();
            // Each selection subscribes to the new Programa's event, so map images that program
            // raises later replace the picture.
            estrategia.Programa.OnAtualizouMapa += new EventMap(Programa_OnAtualizouMapa);

        }

        void Programa_OnAtualizouMapa(Image mapa)
        {
            pictureBoxMapa.Image = mapa;
        }

        /// <summary>
        /// Copies the selected point into the text boxes. Index -1, a cleared selection such as
        /// after Items.Clear, is ignored.
        /// </summary>
        private void listBoxCoordenadas_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = listBoxCoordenadas.SelectedIndex;
            if (index < 0)
                return;

            textBoxIndice.Text = estrategia.Programa.Pontos[index].Indice.ToString();
            textBoxTeta.Text = estrategia.Programa.Pontos[index].Teta.ToString();
            textBoxFi.Text = estrategia.Programa.Pontos[index].Fi.ToString();
            textBoxX.Text = estrategia.Programa.Pontos[index].X.ToString();
            textBoxY.Text = estrategia.Programa.Pontos[index].Y.ToString();
        }

        /// <summary>
        /// Click-to-test: for each point whose marker square holds the click, it shows a tooltip,
        /// selects the row, marks Status 1 and redraws. It then awaits the stimulus test and
        /// records the answer.
        /// </summary>
        private async void pictureBoxMapa_MouseClick(object sender, MouseEventArgs e)
        {
            if (pictureBoxMapa.Image != null)
            {
                int mousex = e.Location.X;
                int mousey = e.Location.Y;

                // All points are scanned, so if squares overlap, each hit point is tested in turn,
                // one await after another.
                for (int i = 0; i < estrategia.Programa.Pontos.Length; i++)
                {
                    // The hit area is a square of half-side Maximizacao around (LocX, LocY). With
                    // LocX 200, LocY 150 and Maximizacao 4, clicks from (196, 146) to (204, 154)
                    // inclusive select the point.
                    if (mousex >= estrategia.Programa.Pontos[i].LocX - estrategia.Programa.Maximizacao && mousey >= estrategia.Programa.Pontos[i].LocY - estrategia.Programa.Maximizacao && mousex <= estrategia.Programa.Pontos[i].LocX + estrategia.Programa.Maximizacao && mousey <= estrategia.Programa.Pontos[i].LocY + estrategia.Programa.Maximizacao)
                    {
                        if (tipMapa.Active)
                            tipMapa.Hide(pictureBoxMapa);

                        tipMapa.Show(estrategia.Programa.Pontos[i].ToString(), pictureBoxMapa, mousex, mousey, 1800);

                        listBoxCoordenadas.SelectedIndex = i;

                        estrategia.Programa.Pontos[i].Status = 1;

                        estrategia.Programa.AreaDesenho = pictureBoxMapa.Size;
                        pictureBoxMapa.Image = estrategia.DesenharMapa();

                        // Status 1 stays on the map while this test runs; the returned answer sets
                        // the final status below.
                        int resp = await SistemaProjecao.TestaEstimuloRCFix(new Coordenada(estrategia.Programa.Pontos[i].X, estrategia.Programa.Pontos[i].Y), 0);
                        // The form can be closed during the await, so the tooltip and picture
                        // updates after it drop an ObjectDisposedException silently.
                        try
                        {
                            tipMapa.Hide(pictureBoxMapa);

                            // Answer 2 gives Status 2 and answer 1 gives Status 3; any other
                            // answer leaves the point at Status 1.
                            if (resp == 2)
                                estrategia.Programa.Pontos[i].Status = 2;
                            else if (resp == 1)
                                estrategia.Programa.Pontos[i].Status = 3;

                            pictureBoxMapa.Image = estrategia.DesenharMapa();
                        }
                        catch (ObjectDisposedException)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shuffles the points with RandomizarPontos and clears the FalsoNegativo, FalsoPositivo
        /// and PerdaFixacao flags. It relists the points, then tests each in order until the list
        /// ends or Parar is pressed.
        /// </summary>
        private async void buttonPlotarRandom_Click(object sender, EventArgs e)
        {
            stop = false;

            if (estrategia != null && estrategia.Programa != null)
            {
                // Pontos is replaced by a new order, so the list box is rebuilt right after to
                // keep list rows matching array positions.
                estrategia.Programa.Pontos = estrategia.RandomizarPontos(estrategia.Programa.Pontos);

                estrategia.FalsoNegativoAtivado = false;
                estrategia.FalsoPositivoAtivado = false;
                estrategia.PerdaFixacaoAtivada = false;

                listBoxCoordenadas.Items.Clear();
                for (int i = 0; i < estrategia.Programa.QtdePontos; i++)
                    listBoxCoordenadas.Items.Add(estrategia.Programa.Pontos[i].ToString());

                // The loop is bounded by QtdePontos while TestePonto indexes Pontos, so the two
                // are expected to agree in size.
                for (int i = 0; i < estrategia.Programa.QtdePontos; i++)
                {
                    int coordx = estrategia.Programa.Pontos[i].X;
                    int coordy = estrategia.Programa.Pontos[i].Y;

                    await TestePonto(new Coordenada(coordx, coordy), i, estrategia.Programa);

                    if (stop == true)
                    {
                        break;
                    }
                }
            }
            stop = false;
        }

        /// <summary>
        /// Same flow as the random run, but ReordenaPontos sets the order, and the tests run only
        /// once a map has been drawn.
        /// </summary>
        private async void buttonPlotarSeq_Click(object sender, EventArgs e)
        {
            stop = false;
            if (estrategia == null)
                return;

            estrategia.Programa.Pontos = estrategia.ReordenaPontos(estrategia.Programa.Pontos);

            estrategia.FalsoNegativoAtivado = false;
            estrategia.FalsoPositivoAtivado = false;
            estrategia.PerdaFixacaoAtivada = false;

            listBoxCoordenadas.Items.Clear();
            for (int idx = 0; idx < estrategia.Programa.QtdePontos; idx++)
                listBoxCoordenadas.Items.Add(estrategia.Programa.Pontos[idx].ToString());

            if (pictureBoxMapa.Image != null)
            {
                for (int i = 0; i < estrategia.Programa.Pontos.Length; i++)
                {
                    await TestePonto(new Coordenada(estrategia.Programa.Pontos[i].X, estrategia.Programa.Pontos[i].Y), i, estrategia.Programa);

                    if (stop == true)
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the automatic runs. It selects row i, which also loads the text boxes, marks
        /// Pontos[i] Status 1 and redraws. It then awaits the test at the current
        /// Estimulo.Atenuacao and stores the answer as a mouse click does. i must be the point's
        /// position in both Pontos and the list box.
        /// </summary>
        private async Task TestePonto(Coordenada coord, int i, Programa programa)
        {
            listBoxCoordenadas.SelectedIndex = i;
            estrategia.Programa.Pontos[i].Status = 1;
            pictureBoxMapa.Image = estrategia.DesenharMapa();

            int resp = await SistemaProjecao.TestaEstimuloRCFix(coord, Estimulo.Atenuacao);

            if (resp == 2)
                estrategia.Programa.Pontos[i].Status = 2;
            else if (resp == 1)
                estrategia.Programa.Pontos[i].Status = 3;

            pictureBoxMapa.Image = estrategia.DesenharMapa();
        }

        /// <summary>
        /// Only sets the flag; the running loop leaves after its current await completes.
        /// </summary>
        private void buttonParar_Click(object sender, EventArgs e)
        {
            stop = true;
        }

        /// <summary>
        /// With KeyPreview on, the form sees keys before the focused control. In keyboard mode,
        /// each keypad key moves by the resolution in its compass direction: 8 is +Y, 4 is -X. Key
        /// 5 plots (0, 0), and + - * / change the resolution.
        /// </summary>
        private async void MapeamentoAvancado_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Space == e.KeyCode)
            {
                modoTeclado = true;
                pictureBoxMapa.Focus();
            }
            else
                if (modoTeclado)
            {
                switch (e.KeyCode)
                {
                    // Example with resolution 3: NumPad7 sends (-3, +3) and NumPad3 sends (+3,
                    // -3).
                    case Keys.NumPad7:
                        PlotarIncrementoPosicao(Convert.ToInt16(textBoxMapRes.Text) * -1, Convert.ToInt16(textBoxMapRes.Text) * 1);
                        break;
                    case Keys.NumPad8:
                        PlotarIncrementoPosicao(0, Convert.ToInt16(textBoxMapRes.Text) * 1);
                        break;
                    case Keys.NumPad9:
                        PlotarIncrementoPosicao(Convert.ToInt16(textBoxMapRes.Text) * 1, Convert.ToInt16(textBoxMapRes.Text) * 1);
                        break;

                    case Keys.NumPad4:
                        PlotarIncrementoPosicao(Convert.ToInt16(textBoxMapRes.Text) * -1, 0);
                        break;
                    case Keys.NumPad6:
                        PlotarIncrementoPosicao(Convert.ToInt16(textBoxMapRes.Text) * 1, 0);
                        break;

                    case Keys.NumPad1:
                        PlotarIncrementoPosicao(Convert.ToInt16(textBoxMapRes.Text) * -1, Convert.ToInt16(textBoxMapRes.Text) * -1);
                        break;
                    case Keys.NumPad2:
                        PlotarIncrementoPosicao(0, Convert.ToInt16(textBoxMapRes.Text) * -1);
                        break;
                    case Keys.NumPad3:
                        PlotarIncrementoPosicao(Convert.ToInt16(textBoxMapRes.Text) * 1, Convert.ToInt16(textBoxMapRes.Text) * -1);
                        break;

                    // Plots the fixed coordinate (0, 0) with PlotarCoordenadaRCFix instead of
                    // making a relative move.
                    case Keys.NumPad5:
                        await SistemaProjecao.PlotarCoordenadaRCFix(new Coordenada(0, 0));
                        break;
                    // Increments with no upper bound; once past 32767, later ToInt16 parses of
                    // this box throw OverflowException.
                    case Keys.Add:
                        int res = Convert.ToInt16(textBoxMapRes.Text);
                        textBoxMapRes.Text = (res + 1).ToString();
                        break;
                    // Decrements but never below 1: from 1 it stays 1.
                    case Keys.Subtract:
                        res = Convert.ToInt16(textBoxMapRes.Text);
                        if (res > 1)
                            textBoxMapRes.Text = (res - 1).ToString();
                        break;
                    // Doubles: 1 becomes 2 and 6 becomes 12, while 0 stays 0.
                    case Keys.Multiply:
                        res = Convert.ToInt16(textBoxMapRes.Text);

                        if (res > 1)
                            textBoxMapRes.Text = (res * 2).ToString();
                        else if (res == 1)
                        {
                            textBoxMapRes.Text = (res += 1).ToString();
                        }
                        break;
                    // Halves with integer division, and only above 1: 5 becomes 2, and 1 stays 1.
                    case Keys.Divide:
                        res = Convert.ToInt16(textBoxMapRes.Text);

                        if (res > 1)
                            textBoxMapRes.Text = (res / 2).ToString();
                        break;
                }
            }
        }

        private void exame_OnAtualizouMapa(Image mapa)
        {
            pictureBoxMapa.Image = mapa;
        }

        private void exameMC_OnAtualizouMapa(Image mapa)
        {
            pictureBoxMapa.Image = mapa;
        }

        /// <summary>
        /// Rejects any key that is not a digit or backspace (char 8), so the minus sign and the
        /// decimal separator cannot be typed. Negative values reach these boxes only from code such
        /// as SistemaProjecao_SistemaMovimentou.
        /// </summary>
        private void InvalidarTexto(Object sender, KeyPressEventArgs e)
        {

            if (!Char.IsDigit(e.KeyChar) && !(e.KeyChar == 8))
                e.Handled = true;
        }

        /// <summary>
        /// Shared KeyDown for the entry boxes and the program combo: Space turns keyboard mode back
        /// on and focuses the map, as the form-level handler does.
        /// </summary>
        private void textBoxTeta_KeyDown(object sender, KeyEventArgs e)
        {
            if (Keys.Space == e.KeyCode)
            {
                modoTeclado = true;
                pictureBoxMapa.Focus();
            }
        }

        /// <summary>
        /// A mouse click on an entry box turns keyboard mode off, so keypad digits typed there are
        /// not also taken as moves by the form-level handler.
        /// </summary>
        private void DesativarModoTeclado(object sender, MouseEventArgs e)
        {
            modoTeclado = false;
        }

        /// <summary>
        /// Help text for the keyboard shortcuts handled in MapeamentoAvancado_KeyDown.
        /// </summary>
        private void buttonAjuda_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Atalhos:\nEspaço: ativa o modo teclado.\nTeclado numerico: movimenta o sistema de projeção.\n+ : incrimenta a resolução.\n- : decrementa a resolução.\n* : dobra a resolução.\n\\ :divide a resolução por 2", "Modo teclado");
        }

        private void buttonIrAng_Click(object sender, EventArgs e)
        {
            //Posicionamento em coordenada angular
            MessageBox.Show("Função não implementada.");
        }

        /// <summary>
        /// Derives both Central24 point sets from a Central30 layout and writes each with
        /// SalvarPontosTxt. It leaves the form's current strategy and map untouched.
        /// </summary>
        private void buttonGerar24_Click(object sender, EventArgs e)
        {
            Central30 c30 = new Central30(pictureBoxMapa.Size);
            Central24 c24D = new Central24(Oculus.Direito, pictureBoxMapa.Size);
            Central24 c24E = new Central24(Oculus.Esquerdo, pictureBoxMapa.Size);
            // Item 0 of the returned list goes to the right-eye program and item 1 to the left-eye
            // one.
            List<Ponto[]> Listapontos = c30.GerarMapas24();
            c24D.Pontos = Listapontos[0];
            c24E.Pontos = Listapontos[1];
            c24D.SalvarPontosTxt();
            c24E.SalvarPontosTxt();
        }

        /// <summary>
        /// Each arrow button moves by the resolution times a factor picked by the mouse button: 1
        /// for left, 10 for right, 100 for any other. With resolution 5, a right-click here moves
        /// (-50, +50). The empty catch only covers parsing, since PlotarIncrementoPosicao is async
        /// void.
        /// </summary>
        private void buttonMapLeftUp_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int res = Convert.ToInt32(textBoxMapRes.Text);
                switch (e.Button)
                {
                    case System.Windows.Forms.MouseButtons.Left:
                        PlotarIncrementoPosicao(res * -1, res);
                        break;
                    case System.Windows.Forms.MouseButtons.Right:
                        PlotarIncrementoPosicao(10 * res * -1, 10 * res);
                        break;
                    default:
                        PlotarIncrementoPosicao(100 * res * -1, 100 * res);
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Up: (0, +res), scaled by 1, 10 or 100 by mouse button.
        /// </summary>
        private void buttonMapUp_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int res = Convert.ToInt32(textBoxMapRes.Text);
                switch (e.Button)
                {
                    case System.Windows.Forms.MouseButtons.Left:
                        PlotarIncrementoPosicao(0, res);
                        break;
                    case System.Windows.Forms.MouseButtons.Right:
                        PlotarIncrementoPosicao(0, 10 * res);
                        break;
                    default:
                        PlotarIncrementoPosicao(0, 100 * res);
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Up-right: (+res, +res); with resolution 2, a middle click moves (200, 200).
        /// </summary>
        private void buttonMapRightUp_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int res = Convert.ToInt32(textBoxMapRes.Text);
                switch (e.Button)
                {
                    case System.Windows.Forms.MouseButtons.Left:
                        PlotarIncrementoPosicao(res, res);
                        break;
                    case System.Windows.Forms.MouseButtons.Right:
                        PlotarIncrementoPosicao(10 * res, 10 * res);
                        break;
                    default:
                        PlotarIncrementoPosicao(100 * res, 100 * res);
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Left: (-res, 0), scaled as for the other arrow buttons.
        /// </summary>
        private void buttonMapLeft_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int res = Convert.ToInt32(textBoxMapRes.Text);
                switch (e.Button)
                {
                    case System.Windows.Forms.MouseButtons.Left:
                        PlotarIncrementoPosicao(res * -1, 0);
                        break;
                    case System.Windows.Forms.MouseButtons.Right:
                        PlotarIncrementoPosicao(10 * res * -1, 0);
                        break;
                    default:
                        PlotarIncrementoPosicao(100 * res * -1, 0);
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Right: (+res, 0), scaled by 1, 10 or 100.
        /// </summary>
        private void buttonMapRight_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int res = Convert.ToInt32(textBoxMapRes.Text);
                switch (e.Button)
                {
                    case System.Windows.Forms.MouseButtons.Left:
                        PlotarIncrementoPosicao(res, 0);
                        break;
                    case System.Windows.Forms.MouseButtons.Right:
                        PlotarIncrementoPosicao(10 * res, 0);
                        break;
                    default:
                        PlotarIncrementoPosicao(100 * res, 0);
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Down-left: (-res, -res), scaled by 1, 10 or 100.
        /// </summary>
        private void buttonLeftDown_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int res = Convert.ToInt32(textBoxMapRes.Text);
                switch (e.Button)
                {
                    case System.Windows.Forms.MouseButtons.Left:
                        PlotarIncrementoPosicao(res * -1, res * -1);
                        break;
                    case System.Windows.Forms.MouseButtons.Right:
                        PlotarIncrementoPosicao(10 * res * -1, 10 * res * -1);
                        break;
                    default:
                        PlotarIncrementoPosicao(100 * res * -1, 100 * res * -1);
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Down: (0, -res), scaled by 1, 10 or 100.
        /// </summary>
        private void buttonMapDown_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int res = Convert.ToInt32(textBoxMapRes.Text);
                switch (e.Button)
                {
                    case System.Windows.Forms.MouseButtons.Left:
                        PlotarIncrementoPosicao(0, res * -1);
                        break;
                    case System.Windows.Forms.MouseButtons.Right:
                        PlotarIncrementoPosicao(0, 10 * res * -1);
                        break;
                    default:
                        PlotarIncrementoPosicao(0, 100 * res * -1);
                        break;
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Down-right: (+res, -res), scaled by 1, 10 or 100.
        /// </summary>
        private void buttonMapRightDown_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                int res = Convert.ToInt32(textBoxMapRes.Text);
                switch (e.Button)
                {
                    case System.Windows.Forms.MouseButtons.Left:
                        PlotarIncrementoPosicao(res, res * -1);
                        break;
                    case System.Windows.Forms.MouseButtons.Right:
                        PlotarIncrementoPosicao(10 * res, 10 * res * -1);
                        break;
                    default:
                        PlotarIncrementoPosicao(100 * res, 100 * res * -1);
                        break;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs the eight programs back to back in an endless cycle until Parar is pressed. At the
        /// start of each cycle it sets stimulus size, stimulus colour and Cupula colour, and shows
        /// them in the three bottom labels.
        /// </summary>
        private async void button1_Click(object sender, EventArgs e)
        {
            stop = false;
            int indice = 1;
            // The command text is encoded as UTF-8, then its first byte is overwritten with 0
            // before Fluxo.EnviarComando sends it once, ahead of the loop.
            byte[] comando = System.Text.Encoding.UTF8.GetBytes("0J+0200");
            comando[0] =0x0;
            Fluxo.EnviarComando(comando);


            while (!stop)
            {
                // Configurations cycle 1, 2, 3, 4, 5, 2, 3, and so on: case 5 repeats case 1's
                // settings and resets indice to 1, and the increment at the loop end makes it 2.
                switch (indice)
                {
                    case 1:
                        Estimulo.TamanhoIII();
                        Cupula.CorBranca(40);
                        Estimulo.CorBranca();
                        Estimulo.AtenuaEstimulo(0);
                        lbTamEst.Text = "Estímulo Tamanho III";
                        lbCorEst.Text = "Estímulo Cor Branca";
                        lbCorCup.Text = "Cúpula Branca";
                        break;
                    case 2:
                        Estimulo.TamanhoIV();
                        Cupula.CorAmarela(150);
                        Estimulo.CorVerde();
                        Estimulo.AtenuaEstimulo(0);
                        lbTamEst.Text = "Estímulo Tamanho IV";
                        lbCorEst.Text = "Estímulo Cor Verde";
                        lbCorCup.Text = "Cúpula Amarela";
                        break;
                    case 3:
                        Estimulo.TamanhoV();
                        Cupula.CorBranca(40);
                        Estimulo.CorAzul();
                        Estimulo.AtenuaEstimulo(0);
                        lbTamEst.Text = "Estímulo Tamanho V";
                        lbCorEst.Text = "Estímulo Cor Azul";
                        lbCorCup.Text = "Cúpula Branca";
                        break;
                    case 4:
                        Estimulo.TamanhoII();
                        Cupula.CorAmarela(150);
                        Estimulo.CorVermelha();
                        Estimulo.AtenuaEstimulo(0);
                        lbTamEst.Text = "Estímulo Tamanho II";
                        lbCorEst.Text = "Estímulo Cor Vermelha";
                        lbCorCup.Text = "Cúpula Amarela";
                        break;
                    case 5:
                        Estimulo.TamanhoIII();
                        Cupula.CorBranca(40);
                        Estimulo.CorBranca();
                        Estimulo.AtenuaEstimulo(0);
                        lbTamEst.Text = "Estímulo Tamanho III";
                        lbCorEst.Text = "Estímulo Cor Branca";
                        lbCorCup.Text = "Cúpula Branca";
                        indice = 1;
                        break;
                }

                // Each program is preceded by a Queixeira move, mostly alternating Subir and
                // Descer.
                Queixeira.Subir();
                await rodaprograma("C3060");
                // stop is checked after each program; rodaprograma also checks it between points,
                // so Parar ends the cycle after the point under test.
                if (stop == true)
                {
                    break;
                }
                // Between programs: project to SistemaProjecao.CentroFix, show lbAviso, call
                // Hardware.Bipar(1000), wait 4 s, then hide the label.
                await SistemaProjecao.PlotarXY(SistemaProjecao.CentroFix);
                lbAviso.Visible = true;
                await Hardware.Bipar(1000);
                await Task.Delay(4000);
                lbAviso.Visible = false;
                Queixeira.Descer();
                await rodaprograma("MCD");
                if (stop == true)
                {
                    break;
                }
                await SistemaProjecao.PlotarXY(SistemaProjecao.CentroFix);
                lbAviso.Visible = true;
                await Hardware.Bipar(1000);
                await Task.Delay(4000);
                lbAviso.Visible = false;
                Queixeira.Subir();
                await rodaprograma("MCE");
                if (stop == true)
                {
                    break;
                }
                await SistemaProjecao.PlotarXY(SistemaProjecao.CentroFix);
                lbAviso.Visible = true;
                await Hardware.Bipar(1000);
                await Task.Delay(4000);
                lbAviso.Visible = false;
                Queixeira.Descer();
                await rodaprograma("C24OS");
                Queixeira.Descer();
                if (stop == true)
                {
                    break;
                }
                await SistemaProjecao.PlotarXY(SistemaProjecao.CentroFix);
                lbAviso.Visible = true;
                await Hardware.Bipar(1000);
                await Task.Delay(4000);
                lbAviso.Visible = false;
                Queixeira.Subir();
                await rodaprograma("C24OD");
                if (stop == true)
                {
                    break;
                }
                await SistemaProjecao.PlotarXY(SistemaProjecao.CentroFix);
                lbAviso.Visible = true;
                await Hardware.Bipar(1000);
                await Task.Delay(4000);
                lbAviso.Visible = false;
                Queixeira.Descer();
                await rodaprograma("MACULA");
                if (stop == true)
                {
                    break;
                }
                await SistemaProjecao.PlotarXY(SistemaProjecao.CentroFix);
                lbAviso.Visible = true;
                await Hardware.Bipar(1000);
                await Task.Delay(4000);
                lbAviso.Visible = false;
                Queixeira.Subir();
                await rodaprograma("C10");
                if (stop == true)
                {
                    break;
                }
                await SistemaProjecao.PlotarXY(SistemaProjecao.CentroFix);
                lbAviso.Visible = true;
                await Hardware.Bipar(1000);
                await Task.Delay(4000);
                lbAviso.Visible = false;
                Queixeira.Descer();
                await rodaprograma("C30");
                if (stop == true)
                {
                    break;
                }
                await SistemaProjecao.PlotarXY(SistemaProjecao.CentroFix);
                lbAviso.Visible = true;
                await Hardware.Bipar(1000);
                await Task.Delay(4000);
                lbAviso.Visible = false;

                // The next cycle uses the next configuration.
                indice = indice + 1;
            }
        }

        /// <summary>
        /// Builds and runs one program for the continuous exam, using the same name-to-class
        /// mapping as the combo box, then a shuffled run through TestePonto. Every name
        /// button1_Click passes has a case here.
        /// </summary>
        private async Task rodaprograma(String prog)
        {
            Programa programa = null;

            switch (prog)
            {
                case "C30":
                    programa = new Central30(pictureBoxMapa.Size);
                    break;
                case "MCD":
                    programa = new ManchaCega(Mapeamento.Oculus.Direito, pictureBoxMapa.Size);
                    break;
                case "MCE":
                    programa = new ManchaCega(Mapeamento.Oculus.Esquerdo, pictureBoxMapa.Size);
                    break;
                case "C24OS":
                    programa = new Central24(Mapeamento.Oculus.Esquerdo, pictureBoxMapa.Size);
                    break;
                case "C24OD":
                    programa = new Central24(Mapeamento.Oculus.Direito, pictureBoxMapa.Size);
                    break;
                case "C3060":
                    programa = new Periferico(pictureBoxMapa.Size);
                    break;
                case "MACULA":
                    programa = new Macula(pictureBoxMapa.Size);
                    break;
                case "C10":
                    programa = new C10(pictureBoxMapa.Size);
                    break;
            }
            // Left eye only for MCE and C24OS, matching the combo-box cases.
            estrategia = new TwoZone(programa, prog == "MCE" || prog == "C24OS" ? Mapeamento.Oculus.Esquerdo : Mapeamento.Oculus.Direito, 20);
            // Setting Text on the list-style combo selects the matching item. When that changes
            // the selection, comboBox1_SelectedIndexChanged runs at once and replaces estrategia
            // with its own new TwoZone, and that strategy is the one the lines below draw and
            // test.
            comboBoxPrograma.Text = prog;
            pictureBoxMapa.Focus();
            // These rows are appended to whatever the list already holds; the list is cleared and
            // refilled after the shuffle below.
            foreach (Ponto p in programa.Pontos)
                listBoxCoordenadas.Items.Add(p.ToString());

            estrategia.Programa.AreaDesenho = pictureBoxMapa.Size;
            pictureBoxMapa.Image = estrategia.DesenharMapa();
            estrategia.Programa.OnAtualizouMapa += new EventMap(Programa_OnAtualizouMapa);
            // The points are shuffled and the three flags cleared just as in
            // buttonPlotarRandom_Click.
            if (estrategia.Programa != null)
            {
                estrategia.Programa.Pontos = estrategia.RandomizarPontos(estrategia.Programa.Pontos);

                estrategia.FalsoNegativoAtivado = false;
                estrategia.FalsoPositivoAtivado = false;
                estrategia.PerdaFixacaoAtivada = false;

                listBoxCoordenadas.Items.Clear();
                for (int i = 0; i < estrategia.Programa.QtdePontos; i++)
                    listBoxCoordenadas.Items.Add(estrategia.Programa.Pontos[i].ToString());

                // An early break on stop returns to button1_Click, which checks stop again and
                // leaves its loop.
                for (int i = 0; i < estrategia.Programa.QtdePontos; i++)
                {
                    int coordx = estrategia.Programa.Pontos[i].X;
                    int coordy = estrategia.Programa.Pontos[i].Y;

                    await TestePonto(new Coordenada(coordx, coordy), i, estrategia.Programa);

                    if (stop == true)
                    {
                        break;
                    }
                }
            }
        }
    }
}
