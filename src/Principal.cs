/*
 * Main service form for the device: the constructor subscribes handlers to the `Fluxo`,
 * `SistemaProjecao`, `Sensor` and `Estimulo` events, the keyboard handler maps shortcuts onto menu
 * actions and mapping buttons, and the static fields hold state shared with the rest of the
 * assembly. The sensor handlers repaint the five SL/SR/SU/SD/SC buttons. The `Estimulo` handlers
 * write PWM values into the read-only text boxes of the "Servo Motores" tab.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Threading;
using AForge.Controls;
using AForge.Video;
using System.Diagnostics;

namespace ServiceSolaris
{
    public partial class Principal : Form
    {
        
       
        #region Declaração Global
        public static int PAD_X = 375, PAD_Y = 420;// Origem (0,0) não incluida nas coordenadas
        public static int PAD_X_THETA = 60;
        public static int PAD_Y_THETA = 90;
        public static string ini_path = null;//arquivo ini do Firmware
        public static int valorMapeado = 0;
        public static Random numRand = new Random();
        public static DateTime data_cor;

        #endregion

        /// <summary>
        /// Filled once by the static initializer. By the `GetCommandLineArgs` convention, element 0
        /// is the running program's path, and `EXE_FILE` copies it when each form instance is
        /// built.
        /// </summary>
        private static string[] args = Environment.GetCommandLineArgs();
        private string EXE_FILE = args[0];

        /// <summary>
        /// A snapshot of processes with that name, taken once when the form is constructed. It is
        /// not refreshed later, so a process started or closed afterwards is not reflected here.
        /// </summary>
        private Process[] localByNameBancada = Process.GetProcessesByName("SOLARIS_BANCADA");
        private Process context;


        



        #region Control VAR Current

        public static ushort solaris_States_anterior = 0;

        // Setting the default estimulo to solaris
        protected static decimal solaris_Estimulo_Decrement = 0;
        /// <summary>
        /// These defaults equal the designer's starting values for `trackAdTempoExposicao`
        /// (Min/Value 100) and `trackAdTempoEspera` (Min/Value 800), so the static state and the
        /// sliders agree before any `ValueChanged` fires.
        /// </summary>
        protected static int solaris_TempoExposicao = 100;
        protected static int solaris_TempoEspera = 800;

        #endregion

        #region Controle STack Comands

        /// <summary>
        /// Not initialized in this file, so these stay null until some other code assigns them;
        /// reading them earlier throws.
        /// </summary>
        public static Dictionary<string, byte> comandToIndiceDictionary;
        public static Dictionary<byte, string> indiceToComandoDictionary;
        public static List<Tuple<string, int>> listaCompleta;
        public static Queue<Tuple<string, int>> stackComando;

        #endregion

        #region Declaração dados do USB
        public static bool USB_USER_IsEnable = false;


        #endregion

        #region Declaração FlashMemory VAR

        //obsoleto
        //###########
        private static int FLASH_EX_RX_X1 = 100;
        private static int FLASH_EX_RX_Y1 = 400;
        private static Bitmap mapalx;
        private static Graphics gf;
        private static Color cl_use;
        private static Thread thEnvio;
        private static bool pause_bool = false;
        //###########

        #endregion

        #region Construct
        public Principal()
        {
            // Must run before the subscriptions below. The lambdas dereference control fields such
            // as `button_SLeft` whenever an event fires, and those fields are null until
            // `InitializeComponent` creates them.
            InitializeComponent();

            Fluxo.Conectou += Fluxo_Conectou;
            Fluxo.Desconectou += Fluxo_Desconectou;
            Fluxo.Escreveu += Fluxo_Escreveu;
            Fluxo.Leu += Fluxo_Leu;
            SistemaProjecao.SistemaMovimentou += SistemaProjecao_SistemaMovimentou;
            // Each sensor event paints its matching button: LimeGreen when the reading is true,
            // Gray when false.
            Sensor.OnLeuLeft += lido => button_SLeft.BackColor = lido ? Color.LimeGreen : Color.Gray;
            Sensor.OnLeuRight += lido => button_SRight.BackColor = lido ? Color.LimeGreen : Color.Gray;
            Sensor.OnLeuUp += lido => button_SUp.BackColor = lido ? Color.LimeGreen : Color.Gray;
            Sensor.OnLeuDown += lido => button_SDown.BackColor = lido ? Color.LimeGreen : Color.Gray;
            Sensor.OnLeuCenter += lido => button_SCenter.BackColor = lido ? Color.LimeGreen : Color.Gray;
            // The "0000" format zero-pads to four digits, so a PWM of 75 shows as "0075" and 150
            // as "0150".
            Estimulo.OnAlterouPWMBranco += valor => tBPWM_Servo_Estimulo_Branco.Text = valor.ToString("0000");
            Estimulo.OnAlterouPWMAzul += valor => tBPWM_Servo_Estimulo_Azul.Text = valor.ToString("0000");
            Estimulo.OnAlterouPWMVerde += valor => tBPWM_Servo_Estimulo_Verde.Text = valor.ToString("0000");
            Estimulo.OnAlterouPWMVermelho += valor => tBPWM_Servo_Estimulo_Vermelho.Text = valor.ToString("0000");
            Estimulo.OnAlterouPWMTamI += valor => tBPWM_Servo_TamanhoI.Text = valor.ToString("0000");
            Estimulo.OnAlterouPWMTamII += valor => tBPWM_Servo_TamanhoII.Text = valor.ToString("0000");
            Estimulo.OnAlterouPWMTamIII += valor => tBPWM_Servo_TamanhoIII.Text = valor.ToString("0000");
            Estimulo.OnAlterouPWMTamIV += valor => tBPWM_Servo_TamanhoIV.Text = valor.ToString("0000");
            Estimulo.OnAlterouPWMTamV += valor => tBPWM_Servo_TamanhoV.Text = valor.ToString("0000");
        }

        private void Principal_KeyDown(object sender, KeyEventArgs e)
        {
            // `ModifierKeys` must equal exactly `Keys.Control`, so Ctrl+Shift+S is ignored. The
            // form has `KeyPreview` set, so these keys arrive even when a child control has focus.
            switch (e.KeyCode)
            {
                case Keys.C:
                    // Ctrl+C opens the camera only while the "Mapeamento Avançado" menu item is
                    // checked.
                    if (Control.ModifierKeys == Keys.Control && this.mapeamentoAvançadoToolStripMenuItem.Checked)
                    {
                        cameraToolStripMenuItem_Click(null, null);
                    }
                    break;

                case Keys.S:
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        examesToolStripMenuItem_Click(null, null);
                    }
                    break;

                case Keys.X:
                    if (Control.ModifierKeys == Keys.Control)
                    {
                        this.Close();
                    }
                    break;
            }
            // Matching on `KeyData` means any held modifier makes the NumPad cases miss. The
            // keypad grid mirrors the on-screen jog pad: NumPad7 is `buttonMapLeftUp` at (17,19),
            // NumPad5 is centre `button16` at (53,55), and NumPad3 is `buttonMapRightDown` at
            // (89,91).
            switch (e.KeyData)
            {
                case Keys.NumPad1:
                    this.buttonLeftDown.PerformClick();
                    break;
                case Keys.NumPad2:
                    this.buttonMapDown.PerformClick();
                    break;
                case Keys.NumPad3:
                    this.buttonMapRightDown.PerformClick();
                    break;
                case Keys.NumPad4:
                    this.buttonMapLeft.PerformClick();
                    break;
                case Keys.NumPad5:
                    this.button16.PerformClick();
                    break;
                case Keys.NumPad6:
                    this.buttonMapRight.PerformClick();
                    break;
                case Keys.NumPad7:
                    this.buttonMapLeftUp.PerformClick();
                    break;
                case Keys.NumPad8:
                    this.buttonMapUp.PerformClick();
                    break;
                case Keys.NumPad9:
                    this.buttonMapRightUp.PerformClick();
                    break;
            }
        }

        #endregion


    }
}
