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

        private static string[] args = Environment.GetCommandLineArgs();
        private string EXE_FILE = args[0];

        //Controlic da Serial
        private FormatControl formatControl = new FormatControl();
        private Process[] localByNameBancada = Process.GetProcessesByName("SOLARIS_BANCADA");
        private Process context;


        


        // The expected command received and transmited to the solaris
        protected static Dictionary<int, enumCOMANDOS_SERIAL> estimulaCOMANDOS_SERIAL = new Dictionary<int, enumCOMANDOS_SERIAL>();
        // Dictionary with an equivalence between the comands and States
        protected static Dictionary<int, enumSTATES> solaris_Client_Server_StatusRegister = new Dictionary<int, enumSTATES>();
        // Equivalence between the cor and it representation in volts
        protected static Dictionary<enumCOR_ESTIMULO, int> solaris_Estimulo_Cor = new Dictionary<enumCOR_ESTIMULO, int>();
        // Equivalence between the size and it representation in Listener
        protected static Dictionary<enumTAMANHO_ESTIMULO, Bitmap> solaris_Estimulo_Tamanho = new Dictionary<enumTAMANHO_ESTIMULO, Bitmap>();

        #region Control VARurrent

        // Setting the initial Solaris
        protected static int solaris_States = (int)enumSTATES.T_AGUARDAR_INCIALIZAR;
        public static ushort solaris_States_anterior = 0;

        // Setting the current color of the cupula
        protected static enumCOR_CUPULA solaris_Cupula_Cor = enumCOR_CUPULA.CUPULA_BRANCO;
        // Setting the current color of the estimulo
        protected static enumCOR_ESTIMULO solaris_Estimulo_Cor_Corrente = enumCOR_ESTIMULO.ESTIMULO_BRANCO;
        // Setting the default estimulo to solaris
        protected static decimal solaris_Estimulo_Decrement = 0;
        protected static enumTAMANHO_ESTIMULO solaris_Estimulo_Tamanho_Corrente = enumTAMANHO_ESTIMULO.I;
        protected static int solaris_TempoExposicao = 100;
        protected static int solaris_TempoEspera = 800;

        #endregion

        #region Controle STack Comands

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

        #region Contruct
        public Principal()
        {
            InitializeComponent();

            
        }

        private void Principal_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.C:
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
        }

        #endregion

        #region Load & FormClosing
        private void FormMain_Load_1(object sender, EventArgs e)
        {
            tsslbVersionSoftware.Text = "Versão Software: " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // Cria Ini e arquivo para envio e load comandos
            if (!Directory.Exists(Directory.GetCurrentDirectory() + "\\Equip"))
            {
                Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Equip");
            }

            if (!Directory.Exists(Directory.GetCurrentDirectory() + "\\Serial"))
            {
                Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Serial");
            }

            if (!Directory.Exists(Directory.GetCurrentDirectory() + "\\Load_Exams"))
            {
                Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Load_Exams");
            }

            if (!Directory.Exists(@"C:\\Fotos"))
            {
                Directory.CreateDirectory(@"C:\\Fotos");
            }

          

            if (System.IO.File.Exists(Directory.GetCurrentDirectory() + "\\Serial\\serial_exame.ini"))
            {
                try
                {
                    System.IO.StreamReader arquivo = new System.IO.StreamReader(Directory.GetCurrentDirectory() + "\\Serial\\serial_exame.ini");
                    textBoxSerial.Text = arquivo.ReadLine();
                    arquivo.Close();
                }
                catch
                {
                    System.IO.File.Delete(Directory.GetCurrentDirectory() + "\\Serial\\serial_exame.ini");
                }
            }

            if (File.Exists(Directory.GetCurrentDirectory() + "\\Equip\\equipment.ini"))
            {
                textBoxSerial.Text = @Load_Ini(".\\Equip", "equipment", "SERIAL", "ESL150000");
            }

            if (File.Exists(Directory.GetCurrentDirectory() + "\\Equip\\equipment.ini"))
            {
                ini_path = Directory.GetCurrentDirectory() + "\\Equip\\equipment.ini";
            }
            else
            {
                string xImgfile = "C:\\Imagens\\printscan-base-log.png";
                Bitmap xImg = new Bitmap(xImgfile);

                // Cria o ini do Firmware caso não exista
                // Saida do Ini
                // ESL150000-body.png-M6-H3T1-corrigido-CameraUsb1-logo.png
                // 0-     1-                      2-         3-       4-              5-

                // Carrega tentativas
                string[] SYMBOLS_DESCRIPTION_ESL150000 = Directory.GetCurrentDirectory().ToString().Split(Convert.ToChar("\\"));
                string SYMBOLS_DESCRIPTION = SYMBOLS_DESCRIPTION_ESL150000[SYMBOLS_DESCRIPTION_ESL150000.Length - 1];
                // Salva Linha
                String txt = SYMBOLS_DESCRIPTION + "-"
                            + "newSolaris-"
                            + "none.png-"
                           + DateTime.Now.Year.ToString().Substring(2, 2) + DateTime.Now.Month + "-"
                           + "CameraUsb1-"
                           + "none.png";


                System.IO.File.WriteAllText(Directory.GetCurrentDirectory() + "\\Equip\\equipment.ini", txt);
            }


            //## SYMBOLS                                    
            timer1_Tick_Load();
        }


        private void USB_FORM_FormClosing(object sender, FormClosingEventArgs e)
        {
           
            
            if (DialogResult.Yes == MessageBox.Show("Deseja sair do programa?", "Sair", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {

                // Fecha a conexão porta USB2 connectedUSB2
                if (serialPort1.IsOpen)
                {
                    serialPort1.Close();
                    disconnectButton_Click(sender, e);
                    Thread.Sleep(200);
                }

                // Fecha programa
                System.Diagnostics.Process.GetCurrentProcess().Kill();

            }
            else
            {
                e.Cancel = true;
            }
        }
        #endregion

    }
}
