using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceSolaris
{
    partial class Principal
    {
        private IContainer components = null;

        #region Componentes do formulário

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Principal));
            this.Mesages_USB_Enviados = new ListBox();
            this.menuStrip1 = new MenuStrip();
            this.archivoToolStripMenuItem = new ToolStripMenuItem();
            this.mapeamentoAvançadoToolStripMenuItem = new ToolStripMenuItem();
            this.examesToolStripMenuItem = new ToolStripMenuItem();
            this.cameraToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.salirToolStripMenuItem = new ToolStripMenuItem();
            this.configuraçãoDoIniToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItemLocalArquivo = new ToolStripMenuItem();
            this.enviarAtualizarDeIniParaServidorToolStripMenuItem = new ToolStripMenuItem();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel2 = new ToolStripStatusLabel();
            this.tsslbVersionSoftware = new ToolStripStatusLabel();
            this.toolStripStatus_FirmWare = new ToolStripStatusLabel();
            this.MENSAJE_TOOL = new ToolTip(this.components);
            this.trackAdTempoExposicao = new Controle.TrackAd();
            this.trackAdTempoEspera = new Controle.TrackAd();
            this.buttonGravarSerial = new Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.buttonEnviaSimples = new Button();
            this.CONECTAR_DISPOSITIVO = new Button();
            this.buttonAddListComandos = new Button();
            this.btIniciar = new Button();
            this.btArquivo = new Button();
            this.groupBox1 = new GroupBox();
            this.trackAdIntensidade_Cupula = new Controle.TrackAd();
            this.groupBox12 = new GroupBox();
            this.rbCupula_Amarela = new RadioButton();
            this.rBCupula_Branca = new RadioButton();
            this.button_SLeft = new Button();
            this.button_SRight = new Button();
            this.button_SUp = new Button();
            this.button_SDown = new Button();
            this.button_SCenter = new Button();
            this.listBoxListaComandos = new ListBox();
            this.textboxComando = new TextBox();
            this.buttonPausar = new Button();
            this.buttonInterromper = new Button();
            this.checkLoop = new CheckBox();
            this.textboxQtdeLoop = new TextBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.backgroundWorker1 = new BackgroundWorker();
            this.tabPageMapeamento = new TabPage();
            this.groupBoxControle = new GroupBox();
            this.label19 = new Label();
            this.label7 = new Label();
            this.button1 = new Button();
            this.button4 = new Button();
            this.button5 = new Button();
            this.button6 = new Button();
            this.button7 = new Button();
            this.bTGravar_Ini = new Button();
            this.bTLer_Sensores = new Button();
            this.button9 = new Button();
            this.label14 = new Label();
            this.label13 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.label4 = new Label();
            this.tBSDCY = new TextBox();
            this.tBSDCX = new TextBox();
            this.tBSRCY = new TextBox();
            this.tBSRCX = new TextBox();
            this.tBSCCY = new TextBox();
            this.tBSCCX = new TextBox();
            this.tBSLCY = new TextBox();
            this.tBSLCX = new TextBox();
            this.tBSUCY = new TextBox();
            this.tBSUCX = new TextBox();
            this.tBCoordenadaY = new TextBox();
            this.tBCoordenadaX = new TextBox();
            this.button3 = new Button();
            this.label3 = new Label();
            this.label2 = new Label();
            this.textBoxMapYRC = new TextBox();
            this.textBoxMapXRC = new TextBox();
            this.buttonPosicionaCentro = new Button();
            this.buttonGravarCentro = new Button();
            this.textBoxMapPosY = new TextBox();
            this.label27 = new Label();
            this.textBoxMapPosX = new TextBox();
            this.label28 = new Label();
            this.button11 = new Button();
            this.textBoxMapY = new TextBox();
            this.textBoxMapX = new TextBox();
            this.buttonLeftDown = new Button();
            this.buttonMapRightDown = new Button();
            this.buttonMapLeftUp = new Button();
            this.buttonMapRightUp = new Button();
            this.buttonMapUp = new Button();
            this.label26 = new Label();
            this.buttonMapLeft = new Button();
            this.textBoxMapRes = new TextBox();
            this.button16 = new Button();
            this.buttonMapDown = new Button();
            this.button12 = new Button();
            this.buttonMapRight = new Button();
            this.tPServo_Motores = new TabPage();
            this.buttonGravarPwmsIni = new Button();
            this.gBCor = new GroupBox();
            this.trackAdPWM_Servo_Estimulo = new Controle.TrackAd();
            this.tBPWM_Servo_Estimulo_Vermelho = new TextBox();
            this.tBPWM_Servo_Estimulo_Verde = new TextBox();
            this.tBPWM_Servo_Estimulo_Azul = new TextBox();
            this.tBPWM_Servo_Estimulo_Branco = new TextBox();
            this.rBServo_Estimulo_Vermelho = new RadioButton();
            this.rBServo_Estimulo_Verde = new RadioButton();
            this.rBServo_Estimulo_Azul = new RadioButton();
            this.rBServo_Estimulo_Branco = new RadioButton();
            this.gBTamanho = new GroupBox();
            this.trackAdPWM_Servo_Tamanho = new Controle.TrackAd();
            this.tBPWM_Servo_TamanhoV = new TextBox();
            this.tBPWM_Servo_TamanhoIV = new TextBox();
            this.tBPWM_Servo_TamanhoII = new TextBox();
            this.tBPWM_Servo_TamanhoI = new TextBox();
            this.tBPWM_Servo_TamanhoIII = new TextBox();
            this.rBServo_TamanhoV = new RadioButton();
            this.rBServo_TamanhoIV = new RadioButton();
            this.rBServo_TamanhoIII = new RadioButton();
            this.rBServo_TamanhoII = new RadioButton();
            this.rBServo_TamanhoI = new RadioButton();
            this.bTGravarPIC = new Button();
            this.camp = new TabControl();
            this.tabPageCalibracao = new TabPage();
            this.groupBoxCupulaAmarela = new GroupBox();
            this.trackAdCupAmarelaIntensidade = new Controle.TrackAd();
            this.groupBoxCupulaBranca = new GroupBox();
            this.trackAdCupBrancaLow = new Controle.TrackAd();
            this.trackAdCupBrancaHigh = new Controle.TrackAd();
            this.buttonLerIniCalibracao = new Button();
            this.buttonGravarIniCalibracao = new Button();
            this.groupBoxEstimuloAzul = new GroupBox();
            this.trackAdAzulEst1 = new Controle.TrackAd();
            this.trackAdAzulEst2 = new Controle.TrackAd();
            this.groupBoxEstVerde = new GroupBox();
            this.trackAdVerdeEst1 = new Controle.TrackAd();
            this.trackAdVerdeEst2 = new Controle.TrackAd();
            this.groupBoxEstVermelho = new GroupBox();
            this.trackAdVermelhoEst1 = new Controle.TrackAd();
            this.trackAdVermelhoEst2 = new Controle.TrackAd();
            this.groupBoxEstBranco = new GroupBox();
            this.trackAdBrancoEst1 = new Controle.TrackAd();
            this.trackAdBrancoEst2 = new Controle.TrackAd();
            this.button2 = new Button();
            this.gBEstimulo = new GroupBox();
            this.trackAdMudancaEstagio = new Controle.TrackAd();
            this.trackAdAtenuacao_Estimulo = new Controle.TrackAd();
            this.gBTamanho_Estimulo = new GroupBox();
            this.rBTamanhoV = new RadioButton();
            this.rBTamanhoIV = new RadioButton();
            this.rBTamanhoIII = new RadioButton();
            this.rBTamanhoII = new RadioButton();
            this.rBTamanhoI = new RadioButton();
            this.gBCor_Estimulo = new GroupBox();
            this.rBEstimulo_Vermelho = new RadioButton();
            this.rBEstimulo_Verde = new RadioButton();
            this.rBEstimulo_Azul = new RadioButton();
            this.rBEstimulo_Branco = new RadioButton();
            this.gBMotores = new GroupBox();
            this.gBFases = new GroupBox();
            this.rdFree = new RadioButton();
            this.rdHold = new RadioButton();
            this.trackAdDelay_Motor = new Controle.TrackAd();
            this.trackAdFolga = new Controle.TrackAd();
            this.trackAdTx_Dec = new Controle.TrackAd();
            this.gBModo_Motores = new GroupBox();
            this.rBModo_Half = new RadioButton();
            this.rBModoFull = new RadioButton();
            this.groupBox6 = new GroupBox();
            this.radioButtonSemFixacao = new RadioButton();
            this.rDFixLateralDir = new RadioButton();
            this.rDFixLateralEsq = new RadioButton();
            this.rDFixDiamante = new RadioButton();
            this.rDFixCentral = new RadioButton();
            this.groupBox7 = new GroupBox();
            this.bTQueixeira_Down = new Button();
            this.bTQueixeira_Up = new Button();
            this.groupBox10 = new GroupBox();
            this.label18 = new Label();
            this.tBPos_Limite_Motor_Y = new TextBox();
            this.tBPos_Limite_Motor_X = new TextBox();
            this.label10 = new Label();
            this.label9 = new Label();
            this.tBCOORDY = new TextBox();
            this.tBCOORDX = new TextBox();
            this.tBPOSY = new TextBox();
            this.tBPOSX = new TextBox();
            this.label1 = new Label();
            this.label8 = new Label();
            this.disconnectButton = new Button();
            this.connectButton = new Button();
            this.videoResolutionsCombo = new ComboBox();
            this.label11 = new Label();
            this.devicesCombo = new ComboBox();
            this.label12 = new Label();
            this.videoSourcePlayer = new AForge.Controls.VideoSourcePlayer();
            this.panel2 = new Panel();
            this.videoSourcePlayer1 = new AForge.Controls.VideoSourcePlayer();
            this.labelSerial = new Label();
            this.textBoxSerial = new TextBox();
            this.Mesages_USB_Recebidos = new ListBox();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.buttonLerSerial = new Button();
            this.buttonGravarIniCamera = new Button();
            this.button8 = new Button();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.tabPageMapeamento.SuspendLayout();
            this.groupBoxControle.SuspendLayout();
            this.tPServo_Motores.SuspendLayout();
            this.gBCor.SuspendLayout();
            this.gBTamanho.SuspendLayout();
            this.camp.SuspendLayout();
            this.tabPageCalibracao.SuspendLayout();
            this.groupBoxCupulaAmarela.SuspendLayout();
            this.groupBoxCupulaBranca.SuspendLayout();
            this.groupBoxEstimuloAzul.SuspendLayout();
            this.groupBoxEstVerde.SuspendLayout();
            this.groupBoxEstVermelho.SuspendLayout();
            this.groupBoxEstBranco.SuspendLayout();
            this.gBEstimulo.SuspendLayout();
            this.gBTamanho_Estimulo.SuspendLayout();
            this.gBCor_Estimulo.SuspendLayout();
            this.gBMotores.SuspendLayout();
            this.gBFases.SuspendLayout();
            this.gBModo_Motores.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();

            // Mesages_USB_Enviados
            this.Mesages_USB_Enviados.BackColor = Color.Moccasin;
            this.Mesages_USB_Enviados.FormattingEnabled = true;
            this.Mesages_USB_Enviados.Location = new Point(543, 47);
            this.Mesages_USB_Enviados.Name = "Mesages_USB_Enviados";
            this.Mesages_USB_Enviados.ScrollAlwaysVisible = true;
            this.Mesages_USB_Enviados.Size = new Size(235, 264);
            this.Mesages_USB_Enviados.TabIndex = 9;

            // menuStrip1
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
                this.archivoToolStripMenuItem,
                this.configuraçãoDoIniToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(1348, 24);
            this.menuStrip1.TabIndex = 11;
            this.menuStrip1.Text = "menuStrip1";

            // archivoToolStripMenuItem
            this.archivoToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.mapeamentoAvançadoToolStripMenuItem,
                this.examesToolStripMenuItem,
                this.cameraToolStripMenuItem,
                this.toolStripSeparator1,
                this.salirToolStripMenuItem});
            this.archivoToolStripMenuItem.Name = "archivoToolStripMenuItem";
            this.archivoToolStripMenuItem.Size = new Size(59, 20);
            this.archivoToolStripMenuItem.Text = "Opções";

            // mapeamentoAvançadoToolStripMenuItem
            this.mapeamentoAvançadoToolStripMenuItem.Name = "mapeamentoAvançadoToolStripMenuItem";
            this.mapeamentoAvançadoToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.M;
            this.mapeamentoAvançadoToolStripMenuItem.Size = new Size(246, 22);
            this.mapeamentoAvançadoToolStripMenuItem.Text = "Mapeamento Avançado";
            this.mapeamentoAvançadoToolStripMenuItem.Click += new System.EventHandler(this.mapeamentoAvançadoToolStripMenuItem_Click);

            // examesToolStripMenuItem
            this.examesToolStripMenuItem.Name = "examesToolStripMenuItem";
            this.examesToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.S;
            this.examesToolStripMenuItem.Size = new Size(246, 22);
            this.examesToolStripMenuItem.Text = "Simulador de Exames";
            this.examesToolStripMenuItem.Click += new System.EventHandler(this.examesToolStripMenuItem_Click);

            // cameraToolStripMenuItem
            this.cameraToolStripMenuItem.Name = "cameraToolStripMenuItem";
            this.cameraToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.C;
            this.cameraToolStripMenuItem.Size = new Size(246, 22);
            this.cameraToolStripMenuItem.Text = "Camera";
            this.cameraToolStripMenuItem.Click += new System.EventHandler(this.cameraToolStripMenuItem_Click);

            // toolStripSeparator1
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(243, 6);

            // salirToolStripMenuItem
            this.salirToolStripMenuItem.Name = "salirToolStripMenuItem";
            this.salirToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.X;
            this.salirToolStripMenuItem.Size = new Size(246, 22);
            this.salirToolStripMenuItem.Text = "Sair";
            this.salirToolStripMenuItem.Click += new System.EventHandler(this.salirToolStripMenuItem_Click);

            // configuraçãoDoIniToolStripMenuItem
            this.configuraçãoDoIniToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
                this.toolStripMenuItemLocalArquivo,
                this.enviarAtualizarDeIniParaServidorToolStripMenuItem});
            this.configuraçãoDoIniToolStripMenuItem.Name = "configuraçãoDoIniToolStripMenuItem";
            this.configuraçãoDoIniToolStripMenuItem.Size = new Size(124, 20);
            this.configuraçãoDoIniToolStripMenuItem.Text = "Configuração do Ini";

            // toolStripMenuItemLocalArquivo
            this.toolStripMenuItemLocalArquivo.Name = "toolStripMenuItemLocalArquivo";
            this.toolStripMenuItemLocalArquivo.Size = new Size(256, 22);
            this.toolStripMenuItemLocalArquivo.Text = "Atualizar ini com servidor";
            this.toolStripMenuItemLocalArquivo.Click += new System.EventHandler(this.toolStripMenuItemGitPull_Click);

            // enviarAtualizarDeIniParaServidorToolStripMenuItem
            this.enviarAtualizarDeIniParaServidorToolStripMenuItem.Name = "enviarAtualizarDeIniParaServidorToolStripMenuItem";
            this.enviarAtualizarDeIniParaServidorToolStripMenuItem.Size = new Size(256, 22);
            this.enviarAtualizarDeIniParaServidorToolStripMenuItem.Text = "Enviar atualizar de ini para servidor";
            this.enviarAtualizarDeIniParaServidorToolStripMenuItem.Click += new System.EventHandler(this.enviarAtualizarDeIniParaServidorToolStripMenuItem_Click);

            // statusStrip1
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripStatusLabel2,
                this.tsslbVersionSoftware,
                this.toolStripStatus_FirmWare});
            this.statusStrip1.Location = new Point(0, 669);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(1348, 22);
            this.statusStrip1.TabIndex = 12;
            this.statusStrip1.Text = "statusStrip1";

            // toolStripStatusLabel2
            this.toolStripStatusLabel2.BackColor = Color.Transparent;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new Size(59, 17);
            this.toolStripStatusLabel2.Text = "hh:mm:ss";

            // tsslbVersionSoftware
            this.tsslbVersionSoftware.BackColor = Color.White;
            this.tsslbVersionSoftware.Name = "tsslbVersionSoftware";
            this.tsslbVersionSoftware.Size = new Size(129, 17);
            this.tsslbVersionSoftware.Text = "Versão Software: 0.0.0.0";

            // toolStripStatus_FirmWare
            this.toolStripStatus_FirmWare.BackColor = Color.White;
            this.toolStripStatus_FirmWare.LinkColor = Color.White;
            this.toolStripStatus_FirmWare.Name = "toolStripStatus_FirmWare";
            this.toolStripStatus_FirmWare.Size = new Size(96, 17);
            this.toolStripStatus_FirmWare.Text = "Versão Firmware:";

            // trackAdTempoExposicao
            this.trackAdTempoExposicao.BackColor = Color.CadetBlue;
            this.trackAdTempoExposicao.Descricao = "Tempo Exp.";
            this.trackAdTempoExposicao.LargeChange = 1;
            this.trackAdTempoExposicao.Location = new Point(102, 182);
            this.trackAdTempoExposicao.Max = 2000;
            this.trackAdTempoExposicao.Min = 100;
            this.trackAdTempoExposicao.Name = "trackAdTempoExposicao";
            this.trackAdTempoExposicao.Size = new Size(93, 115);
            this.trackAdTempoExposicao.TabIndex = 38;
            this.MENSAJE_TOOL.SetToolTip(this.trackAdTempoExposicao, "Tempo de exposição do estimulo.");
            this.trackAdTempoExposicao.Value = 100;
            this.trackAdTempoExposicao.ValueChanged += new System.EventHandler(this.trackAdTempoExposicao_ValueChanged);

            // trackAdTempoEspera
            this.trackAdTempoEspera.BackColor = Color.CadetBlue;
            this.trackAdTempoEspera.Descricao = "Tempo Esp.";
            this.trackAdTempoEspera.LargeChange = 1;
            this.trackAdTempoEspera.Location = new Point(199, 182);
            this.trackAdTempoEspera.Max = 3000;
            this.trackAdTempoEspera.Min = 800;
            this.trackAdTempoEspera.Name = "trackAdTempoEspera";
            this.trackAdTempoEspera.Size = new Size(93, 115);
            this.trackAdTempoEspera.TabIndex = 39;
            this.MENSAJE_TOOL.SetToolTip(this.trackAdTempoEspera, "Tempo de espera da reposta do joystick.");
            this.trackAdTempoEspera.Value = 800;
            this.trackAdTempoEspera.ValueChanged += new System.EventHandler(this.trackAdTempoEspera_ValueChanged);

            // buttonGravarSerial
            this.buttonGravarSerial.Location = new Point(437, 601);
            this.buttonGravarSerial.Name = "buttonGravarSerial";
            this.buttonGravarSerial.Size = new Size(102, 23);
            this.buttonGravarSerial.TabIndex = 69;
            this.buttonGravarSerial.Text = "Cadastrar Solaris";
            this.MENSAJE_TOOL.SetToolTip(this.buttonGravarSerial, "Cadastra o serial do equipamento no solaris e cria um ini se aquele serial não foi utilizado ainda.");
            this.buttonGravarSerial.UseVisualStyleBackColor = true;
            this.buttonGravarSerial.Click += new System.EventHandler(this.buttonGravarSerial_Click);

            // timer1
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);

            // buttonEnviaSimples
            this.buttonEnviaSimples.Location = new Point(4, 596);
            this.buttonEnviaSimples.Name = "buttonEnviaSimples";
            this.buttonEnviaSimples.Size = new Size(148, 26);
            this.buttonEnviaSimples.TabIndex = 13;
            this.buttonEnviaSimples.Text = "Envia Simples";
            this.buttonEnviaSimples.UseVisualStyleBackColor = true;
            this.buttonEnviaSimples.Click += new System.EventHandler(this.buttonEnviaSimples_Click);

            // CONECTAR_DISPOSITIVO
            this.CONECTAR_DISPOSITIVO.BackColor = Color.Red;
            this.CONECTAR_DISPOSITIVO.ForeColor = SystemColors.ControlText;
            this.CONECTAR_DISPOSITIVO.Location = new Point(4, 520);
            this.CONECTAR_DISPOSITIVO.Name = "CONECTAR_DISPOSITIVO";
            this.CONECTAR_DISPOSITIVO.Size = new Size(148, 39);
            this.CONECTAR_DISPOSITIVO.TabIndex = 10;
            this.CONECTAR_DISPOSITIVO.Text = "CONECTAR DISPOSITIVO";
            this.CONECTAR_DISPOSITIVO.UseVisualStyleBackColor = false;
            this.CONECTAR_DISPOSITIVO.Click += new System.EventHandler(this.CONECTAR_DISPOSITIVO_Click);

            // buttonAddListComandos
            this.buttonAddListComandos.Location = new Point(3, 631);
            this.buttonAddListComandos.Name = "buttonAddListComandos";
            this.buttonAddListComandos.Size = new Size(148, 25);
            this.buttonAddListComandos.TabIndex = 14;
            this.buttonAddListComandos.Text = "Adicionar";
            this.buttonAddListComandos.UseVisualStyleBackColor = true;
            this.buttonAddListComandos.Click += new System.EventHandler(this.buttonAddListComandos_Click);

            // btIniciar
            this.btIniciar.Location = new Point(357, 525);
            this.btIniciar.Name = "btIniciar";
            this.btIniciar.Size = new Size(71, 34);
            this.btIniciar.TabIndex = 20;
            this.btIniciar.Text = "&Iniciar";
            this.btIniciar.UseVisualStyleBackColor = true;
            this.btIniciar.Click += new System.EventHandler(this.btIniciar_Click);

            // btArquivo
            this.btArquivo.Location = new Point(357, 630);
            this.btArquivo.Name = "btArquivo";
            this.btArquivo.Size = new Size(71, 31);
            this.btArquivo.TabIndex = 22;
            this.btArquivo.Text = "Arquivo";
            this.btArquivo.UseVisualStyleBackColor = true;
            this.btArquivo.Click += new System.EventHandler(this.btArquivo_Click);

            // groupBox1
            this.groupBox1.BackColor = Color.Moccasin;
            this.groupBox1.Controls.Add(this.trackAdIntensidade_Cupula);
            this.groupBox1.Controls.Add(this.groupBox12);
            this.groupBox1.Location = new Point(543, 356);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(112, 308);
            this.groupBox1.TabIndex = 24;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Cupula";

            // trackAdIntensidade_Cupula
            this.trackAdIntensidade_Cupula.BackColor = Color.CadetBlue;
            this.trackAdIntensidade_Cupula.Descricao = "Descrição";
            this.trackAdIntensidade_Cupula.LargeChange = 1;
            this.trackAdIntensidade_Cupula.Location = new Point(11, 181);
            this.trackAdIntensidade_Cupula.Max = 1023;
            this.trackAdIntensidade_Cupula.Min = 0;
            this.trackAdIntensidade_Cupula.Name = "trackAdIntensidade_Cupula";
            this.trackAdIntensidade_Cupula.Size = new Size(93, 115);
            this.trackAdIntensidade_Cupula.TabIndex = 3;
            this.trackAdIntensidade_Cupula.Value = 0;
            this.trackAdIntensidade_Cupula.ValueChanged += new System.EventHandler(this.trackAdIntensidade_Cupula_ValueChanged);

            // groupBox12
            this.groupBox12.BackColor = Color.Moccasin;
            this.groupBox12.Controls.Add(this.rbCupula_Amarela);
            this.groupBox12.Controls.Add(this.rBCupula_Branca);
            this.groupBox12.Location = new Point(9, 36);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new Size(93, 58);
            this.groupBox12.TabIndex = 2;
            this.groupBox12.TabStop = false;
            this.groupBox12.Text = "Cor";

            // rbCupula_Amarela
            this.rbCupula_Amarela.AutoSize = true;
            this.rbCupula_Amarela.Location = new Point(10, 38);
            this.rbCupula_Amarela.Name = "rbCupula_Amarela";
            this.rbCupula_Amarela.Size = new Size(63, 17);
            this.rbCupula_Amarela.TabIndex = 26;
            this.rbCupula_Amarela.Text = "Amarelo";
            this.rbCupula_Amarela.UseVisualStyleBackColor = true;
            this.rbCupula_Amarela.CheckedChanged += new System.EventHandler(this.rBCupula_Amarela_CheckedChanged);

            // rBCupula_Branca
            this.rBCupula_Branca.AutoSize = true;
            this.rBCupula_Branca.Location = new Point(10, 19);
            this.rBCupula_Branca.Name = "rBCupula_Branca";
            this.rBCupula_Branca.Size = new Size(59, 17);
            this.rBCupula_Branca.TabIndex = 25;
            this.rBCupula_Branca.Text = "Branco";
            this.rBCupula_Branca.UseVisualStyleBackColor = true;
            this.rBCupula_Branca.CheckedChanged += new System.EventHandler(this.rBCupula_Branca_CheckedChanged);

            // button_SLeft
            this.button_SLeft.ForeColor = Color.Black;
            this.button_SLeft.Location = new Point(269, 55);
            this.button_SLeft.Name = "button_SLeft";
            this.button_SLeft.Size = new Size(30, 30);
            this.button_SLeft.TabIndex = 25;
            this.button_SLeft.Text = "SL";
            this.button_SLeft.UseVisualStyleBackColor = true;
            this.button_SLeft.MouseDown += new MouseEventHandler(this.button_SLeft_MouseDown);

            // button_SRight
            this.button_SRight.Location = new Point(341, 55);
            this.button_SRight.Name = "button_SRight";
            this.button_SRight.Size = new Size(30, 30);
            this.button_SRight.TabIndex = 26;
            this.button_SRight.Text = "SR";
            this.button_SRight.UseVisualStyleBackColor = true;
            this.button_SRight.MouseDown += new MouseEventHandler(this.button_SRight_MouseDown);

            // button_SUp
            this.button_SUp.Location = new Point(305, 19);
            this.button_SUp.Name = "button_SUp";
            this.button_SUp.Size = new Size(30, 30);
            this.button_SUp.TabIndex = 27;
            this.button_SUp.Text = "SU";
            this.button_SUp.UseVisualStyleBackColor = true;
            this.button_SUp.MouseDown += new MouseEventHandler(this.button_SUp_MouseDown);

            // button_SDown
            this.button_SDown.Location = new Point(305, 92);
            this.button_SDown.Name = "button_SDown";
            this.button_SDown.Size = new Size(30, 30);
            this.button_SDown.TabIndex = 28;
            this.button_SDown.Text = "SD";
            this.button_SDown.UseVisualStyleBackColor = true;
            this.button_SDown.MouseDown += new MouseEventHandler(this.button_SDown_MouseDown);

            // button_SCenter
            this.button_SCenter.Location = new Point(305, 55);
            this.button_SCenter.Name = "button_SCenter";
            this.button_SCenter.Size = new Size(30, 30);
            this.button_SCenter.TabIndex = 29;
            this.button_SCenter.Text = "SC";
            this.button_SCenter.UseVisualStyleBackColor = true;
            this.button_SCenter.MouseDown += new MouseEventHandler(this.button_SCenter_MouseDown);

            // listBoxListaComandos
            this.listBoxListaComandos.FormattingEnabled = true;
            this.listBoxListaComandos.Location = new Point(171, 521);
            this.listBoxListaComandos.Name = "listBoxListaComandos";
            this.listBoxListaComandos.Size = new Size(180, 121);
            this.listBoxListaComandos.TabIndex = 31;
            this.listBoxListaComandos.MouseDoubleClick += new MouseEventHandler(this.listBoxListaComandos_MouseDoubleClick);

            // textboxComando
            this.textboxComando.Location = new Point(4, 565);
            this.textboxComando.Name = "textboxComando";
            this.textboxComando.Size = new Size(147, 20);
            this.textboxComando.TabIndex = 16;
            this.textboxComando.Text = "0P+0000";
            this.textboxComando.TextAlign = HorizontalAlignment.Center;

            // buttonPausar
            this.buttonPausar.Location = new Point(357, 560);
            this.buttonPausar.Name = "buttonPausar";
            this.buttonPausar.Size = new Size(71, 34);
            this.buttonPausar.TabIndex = 21;
            this.buttonPausar.Text = "&Pausar";
            this.buttonPausar.UseVisualStyleBackColor = true;

            // buttonInterromper
            this.buttonInterromper.Location = new Point(357, 595);
            this.buttonInterromper.Name = "buttonInterromper";
            this.buttonInterromper.Size = new Size(71, 34);
            this.buttonInterromper.TabIndex = 32;
            this.buttonInterromper.Text = "Int&erromper";
            this.buttonInterromper.UseVisualStyleBackColor = true;

            // checkLoop
            this.checkLoop.AutoSize = true;
            this.checkLoop.Location = new Point(171, 647);
            this.checkLoop.Name = "checkLoop";
            this.checkLoop.Size = new Size(50, 17);
            this.checkLoop.TabIndex = 33;
            this.checkLoop.Text = "Loop";
            this.checkLoop.UseVisualStyleBackColor = true;

            // textboxQtdeLoop
            this.textboxQtdeLoop.Location = new Point(269, 645);
            this.textboxQtdeLoop.Name = "textboxQtdeLoop";
            this.textboxQtdeLoop.Size = new Size(82, 20);
            this.textboxQtdeLoop.TabIndex = 34;
            this.textboxQtdeLoop.Text = "2000";

            // tabPageMapeamento
            this.tabPageMapeamento.BackColor = Color.Moccasin;
            this.tabPageMapeamento.Controls.Add(this.groupBoxControle);
            this.tabPageMapeamento.Location = new Point(4, 22);
            this.tabPageMapeamento.Name = "tabPageMapeamento";
            this.tabPageMapeamento.Padding = new Padding(3);
            this.tabPageMapeamento.Size = new Size(525, 457);
            this.tabPageMapeamento.TabIndex = 7;
            this.tabPageMapeamento.Text = "Mapeamento";

            // groupBoxControle
            this.groupBoxControle.Controls.Add(this.label19);
            this.groupBoxControle.Controls.Add(this.label7);
            this.groupBoxControle.Controls.Add(this.button1);
            this.groupBoxControle.Controls.Add(this.button4);
            this.groupBoxControle.Controls.Add(this.button5);
            this.groupBoxControle.Controls.Add(this.button6);
            this.groupBoxControle.Controls.Add(this.button7);
            this.groupBoxControle.Controls.Add(this.bTGravar_Ini);
            this.groupBoxControle.Controls.Add(this.bTLer_Sensores);
            this.groupBoxControle.Controls.Add(this.button9);
            this.groupBoxControle.Controls.Add(this.label14);
            this.groupBoxControle.Controls.Add(this.label13);
            this.groupBoxControle.Controls.Add(this.label6);
            this.groupBoxControle.Controls.Add(this.label5);
            this.groupBoxControle.Controls.Add(this.label4);
            this.groupBoxControle.Controls.Add(this.tBSDCY);
            this.groupBoxControle.Controls.Add(this.tBSDCX);
            this.groupBoxControle.Controls.Add(this.tBSRCY);
            this.groupBoxControle.Controls.Add(this.tBSRCX);
            this.groupBoxControle.Controls.Add(this.tBSCCY);
            this.groupBoxControle.Controls.Add(this.tBSCCX);
            this.groupBoxControle.Controls.Add(this.tBSLCY);
            this.groupBoxControle.Controls.Add(this.tBSLCX);
            this.groupBoxControle.Controls.Add(this.tBSUCY);
            this.groupBoxControle.Controls.Add(this.tBSUCX);
            this.groupBoxControle.Controls.Add(this.tBCoordenadaY);
            this.groupBoxControle.Controls.Add(this.button_SRight);
            this.groupBoxControle.Controls.Add(this.button_SUp);
            this.groupBoxControle.Controls.Add(this.button_SDown);
            this.groupBoxControle.Controls.Add(this.button_SCenter);
            this.groupBoxControle.Controls.Add(this.tBCoordenadaX);
            this.groupBoxControle.Controls.Add(this.button3);
            this.groupBoxControle.Controls.Add(this.button_SLeft);
            this.groupBoxControle.Controls.Add(this.label3);
            this.groupBoxControle.Controls.Add(this.label2);
            this.groupBoxControle.Controls.Add(this.textBoxMapYRC);
            this.groupBoxControle.Controls.Add(this.textBoxMapXRC);
            this.groupBoxControle.Controls.Add(this.buttonPosicionaCentro);
            this.groupBoxControle.Controls.Add(this.buttonGravarCentro);
            this.groupBoxControle.Controls.Add(this.textBoxMapPosY);
            this.groupBoxControle.Controls.Add(this.label27);
            this.groupBoxControle.Controls.Add(this.textBoxMapPosX);
            this.groupBoxControle.Controls.Add(this.label28);
            this.groupBoxControle.Controls.Add(this.button11);
            this.groupBoxControle.Controls.Add(this.textBoxMapY);
            this.groupBoxControle.Controls.Add(this.textBoxMapX);
            this.groupBoxControle.Controls.Add(this.buttonLeftDown);
            this.groupBoxControle.Controls.Add(this.buttonMapRightDown);
            this.groupBoxControle.Controls.Add(this.buttonMapLeftUp);
            this.groupBoxControle.Controls.Add(this.buttonMapRightUp);
            this.groupBoxControle.Controls.Add(this.buttonMapUp);
            this.groupBoxControle.Controls.Add(this.label26);
            this.groupBoxControle.Controls.Add(this.buttonMapLeft);
            this.groupBoxControle.Controls.Add(this.textBoxMapRes);
            this.groupBoxControle.Controls.Add(this.button16);
            this.groupBoxControle.Controls.Add(this.buttonMapDown);
            this.groupBoxControle.Controls.Add(this.button12);
            this.groupBoxControle.Controls.Add(this.buttonMapRight);
            this.groupBoxControle.Location = new Point(6, 6);
            this.groupBoxControle.Name = "groupBoxControle";
            this.groupBoxControle.Size = new Size(513, 419);
            this.groupBoxControle.TabIndex = 11;
            this.groupBoxControle.TabStop = false;
            this.groupBoxControle.Text = "Controle";

            // label19
            this.label19.AutoSize = true;
            this.label19.Location = new Point(280, 127);
            this.label19.Name = "label19";
            this.label19.Size = new Size(89, 13);
            this.label19.TabIndex = 76;
            this.label19.Text = "Posiciona Sensor";

            // label7
            this.label7.AutoSize = true;
            this.label7.Location = new Point(418, 248);
            this.label7.Name = "label7";
            this.label7.Size = new Size(80, 13);
            this.label7.TabIndex = 75;
            this.label7.Text = "Procura Sensor";

            // button1
            this.button1.Location = new Point(475, 176);
            this.button1.Name = "button1";
            this.button1.Size = new Size(30, 30);
            this.button1.TabIndex = 71;
            this.button1.Text = "SR";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);

            // button4
            this.button4.Location = new Point(439, 140);
            this.button4.Name = "button4";
            this.button4.Size = new Size(30, 30);
            this.button4.TabIndex = 72;
            this.button4.Text = "SU";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);

            // button5
            this.button5.Location = new Point(439, 213);
            this.button5.Name = "button5";
            this.button5.Size = new Size(30, 30);
            this.button5.TabIndex = 73;
            this.button5.Text = "SD";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);

            // button6
            this.button6.Location = new Point(439, 176);
            this.button6.Name = "button6";
            this.button6.Size = new Size(30, 30);
            this.button6.TabIndex = 74;
            this.button6.Text = "SC";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);

            // button7
            this.button7.ForeColor = Color.Black;
            this.button7.Location = new Point(403, 176);
            this.button7.Name = "button7";
            this.button7.Size = new Size(30, 30);
            this.button7.TabIndex = 70;
            this.button7.Text = "SL";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Click += new System.EventHandler(this.button7_Click);

            // bTGravar_Ini
            this.bTGravar_Ini.Location = new Point(151, 355);
            this.bTGravar_Ini.Name = "bTGravar_Ini";
            this.bTGravar_Ini.Size = new Size(195, 35);
            this.bTGravar_Ini.TabIndex = 69;
            this.bTGravar_Ini.Text = "Gravar Dados no Ini";
            this.bTGravar_Ini.UseVisualStyleBackColor = true;
            this.bTGravar_Ini.Click += new System.EventHandler(this.Gravar_Ini_Click);

            // bTLer_Sensores
            this.bTLer_Sensores.Location = new Point(152, 143);
            this.bTLer_Sensores.Name = "bTLer_Sensores";
            this.bTLer_Sensores.Size = new Size(102, 27);
            this.bTLer_Sensores.TabIndex = 68;
            this.bTLer_Sensores.Text = "Ler Sensores";
            this.bTLer_Sensores.UseVisualStyleBackColor = true;
            this.bTLer_Sensores.MouseDown += new MouseEventHandler(this.bTLer_Sensores_MouseDown);

            // button9
            this.button9.Location = new Point(152, 127);
            this.button9.Name = "button9";
            this.button9.Size = new Size(0, 0);
            this.button9.TabIndex = 67;
            this.button9.Text = "Ler Sensores";
            this.button9.UseVisualStyleBackColor = true;

            // label14
            this.label14.AutoSize = true;
            this.label14.Location = new Point(383, 108);
            this.label14.Name = "label14";
            this.label14.Size = new Size(31, 13);
            this.label14.TabIndex = 66;
            this.label14.Text = "SD =";

            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new Point(383, 85);
            this.label13.Name = "label13";
            this.label13.Size = new Size(31, 13);
            this.label13.TabIndex = 65;
            this.label13.Text = "SR =";

            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new Point(383, 62);
            this.label6.Name = "label6";
            this.label6.Size = new Size(30, 13);
            this.label6.TabIndex = 64;
            this.label6.Text = "SC =";

            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new Point(383, 39);
            this.label5.Name = "label5";
            this.label5.Size = new Size(29, 13);
            this.label5.TabIndex = 63;
            this.label5.Text = "SL =";

            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new Point(382, 16);
            this.label4.Name = "label4";
            this.label4.Size = new Size(31, 13);
            this.label4.TabIndex = 62;
            this.label4.Text = "SU =";

            // tBSDCY
            this.tBSDCY.Location = new Point(460, 105);
            this.tBSDCY.Name = "tBSDCY";
            this.tBSDCY.Size = new Size(38, 20);
            this.tBSDCY.TabIndex = 61;
            this.tBSDCY.Text = "0000";
            this.tBSDCY.TextAlign = HorizontalAlignment.Center;

            // tBSDCX
            this.tBSDCX.Location = new Point(416, 105);
            this.tBSDCX.Name = "tBSDCX";
            this.tBSDCX.Size = new Size(38, 20);
            this.tBSDCX.TabIndex = 60;
            this.tBSDCX.Text = "0000";
            this.tBSDCX.TextAlign = HorizontalAlignment.Center;

            // tBSRCY
            this.tBSRCY.Location = new Point(460, 82);
            this.tBSRCY.Name = "tBSRCY";
            this.tBSRCY.Size = new Size(38, 20);
            this.tBSRCY.TabIndex = 59;
            this.tBSRCY.Text = "0000";
            this.tBSRCY.TextAlign = HorizontalAlignment.Center;

            // tBSRCX
            this.tBSRCX.Location = new Point(416, 82);
            this.tBSRCX.Name = "tBSRCX";
            this.tBSRCX.Size = new Size(38, 20);
            this.tBSRCX.TabIndex = 58;
            this.tBSRCX.Text = "0000";
            this.tBSRCX.TextAlign = HorizontalAlignment.Center;

            // tBSCCY
            this.tBSCCY.Location = new Point(460, 59);
            this.tBSCCY.Name = "tBSCCY";
            this.tBSCCY.Size = new Size(38, 20);
            this.tBSCCY.TabIndex = 57;
            this.tBSCCY.Text = "0000";
            this.tBSCCY.TextAlign = HorizontalAlignment.Center;

            // tBSCCX
            this.tBSCCX.Location = new Point(416, 59);
            this.tBSCCX.Name = "tBSCCX";
            this.tBSCCX.Size = new Size(38, 20);
            this.tBSCCX.TabIndex = 56;
            this.tBSCCX.Text = "0000";
            this.tBSCCX.TextAlign = HorizontalAlignment.Center;

            // tBSLCY
            this.tBSLCY.Location = new Point(460, 36);
            this.tBSLCY.Name = "tBSLCY";
            this.tBSLCY.Size = new Size(38, 20);
            this.tBSLCY.TabIndex = 55;
            this.tBSLCY.Text = "0000";
            this.tBSLCY.TextAlign = HorizontalAlignment.Center;

            // tBSLCX
            this.tBSLCX.Location = new Point(416, 36);
            this.tBSLCX.Name = "tBSLCX";
            this.tBSLCX.Size = new Size(38, 20);
            this.tBSLCX.TabIndex = 54;
            this.tBSLCX.Text = "0000";
            this.tBSLCX.TextAlign = HorizontalAlignment.Center;

            // tBSUCY
            this.tBSUCY.Location = new Point(460, 13);
            this.tBSUCY.Name = "tBSUCY";
            this.tBSUCY.Size = new Size(38, 20);
            this.tBSUCY.TabIndex = 53;
            this.tBSUCY.Text = "0000";
            this.tBSUCY.TextAlign = HorizontalAlignment.Center;

            // tBSUCX
            this.tBSUCX.Location = new Point(416, 13);
            this.tBSUCX.Name = "tBSUCX";
            this.tBSUCX.Size = new Size(38, 20);
            this.tBSUCX.TabIndex = 52;
            this.tBSUCX.Text = "0000";
            this.tBSUCX.TextAlign = HorizontalAlignment.Center;

            // tBCoordenadaY
            this.tBCoordenadaY.Location = new Point(212, 182);
            this.tBCoordenadaY.Name = "tBCoordenadaY";
            this.tBCoordenadaY.Size = new Size(45, 20);
            this.tBCoordenadaY.TabIndex = 46;
            this.tBCoordenadaY.Text = "0000";
            this.tBCoordenadaY.TextAlign = HorizontalAlignment.Center;

            // tBCoordenadaX
            this.tBCoordenadaX.Location = new Point(156, 182);
            this.tBCoordenadaX.Name = "tBCoordenadaX";
            this.tBCoordenadaX.Size = new Size(45, 20);
            this.tBCoordenadaX.TabIndex = 45;
            this.tBCoordenadaX.Text = "0000";
            this.tBCoordenadaX.TextAlign = HorizontalAlignment.Center;

            // button3
            this.button3.Location = new Point(152, 216);
            this.button3.Name = "button3";
            this.button3.Size = new Size(102, 27);
            this.button3.TabIndex = 44;
            this.button3.Text = "Ir Coordenada";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);

            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new Point(145, 321);
            this.label3.Name = "label3";
            this.label3.Size = new Size(87, 13);
            this.label3.TabIndex = 43;
            this.label3.Text = "Coordenada (Fix)";

            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(148, 293);
            this.label2.Name = "label2";
            this.label2.Size = new Size(82, 13);
            this.label2.TabIndex = 42;
            this.label2.Text = "Posição (Home)";

            // textBoxMapYRC
            this.textBoxMapYRC.Location = new Point(307, 317);
            this.textBoxMapYRC.Name = "textBoxMapYRC";
            this.textBoxMapYRC.ReadOnly = true;
            this.textBoxMapYRC.Size = new Size(39, 20);
            this.textBoxMapYRC.TabIndex = 40;
            this.textBoxMapYRC.Text = "0000";
            this.textBoxMapYRC.TextAlign = HorizontalAlignment.Center;

            // textBoxMapXRC
            this.textBoxMapXRC.Location = new Point(249, 317);
            this.textBoxMapXRC.Name = "textBoxMapXRC";
            this.textBoxMapXRC.ReadOnly = true;
            this.textBoxMapXRC.Size = new Size(36, 20);
            this.textBoxMapXRC.TabIndex = 41;
            this.textBoxMapXRC.Text = "0000";
            this.textBoxMapXRC.TextAlign = HorizontalAlignment.Center;

            // buttonPosicionaCentro
            this.buttonPosicionaCentro.Location = new Point(151, 55);
            this.buttonPosicionaCentro.Name = "buttonPosicionaCentro";
            this.buttonPosicionaCentro.Size = new Size(102, 30);
            this.buttonPosicionaCentro.TabIndex = 39;
            this.buttonPosicionaCentro.Text = "Posiciona Centro";
            this.buttonPosicionaCentro.UseVisualStyleBackColor = true;
            this.buttonPosicionaCentro.Click += new System.EventHandler(this.buttonPosicionaCentro_Click);

            // buttonGravarCentro
            this.buttonGravarCentro.Location = new Point(152, 19);
            this.buttonGravarCentro.Name = "buttonGravarCentro";
            this.buttonGravarCentro.Size = new Size(102, 30);
            this.buttonGravarCentro.TabIndex = 38;
            this.buttonGravarCentro.Text = "Gravar Centro";
            this.buttonGravarCentro.UseVisualStyleBackColor = true;
            this.buttonGravarCentro.Click += new System.EventHandler(this.buttonGravarCentro_Click);

            // textBoxMapPosY
            this.textBoxMapPosY.Location = new Point(75, 182);
            this.textBoxMapPosY.Name = "textBoxMapPosY";
            this.textBoxMapPosY.Size = new Size(45, 20);
            this.textBoxMapPosY.TabIndex = 30;
            this.textBoxMapPosY.Text = "0000";
            this.textBoxMapPosY.TextAlign = HorizontalAlignment.Center;

            // label27
            this.label27.AutoSize = true;
            this.label27.Location = new Point(321, 275);
            this.label27.Name = "label27";
            this.label27.Size = new Size(14, 13);
            this.label27.TabIndex = 37;
            this.label27.Text = "Y";

            // textBoxMapPosX
            this.textBoxMapPosX.Location = new Point(20, 182);
            this.textBoxMapPosX.Name = "textBoxMapPosX";
            this.textBoxMapPosX.Size = new Size(45, 20);
            this.textBoxMapPosX.TabIndex = 29;
            this.textBoxMapPosX.Text = "0000";
            this.textBoxMapPosX.TextAlign = HorizontalAlignment.Center;

            // label28
            this.label28.AutoSize = true;
            this.label28.Location = new Point(262, 275);
            this.label28.Name = "label28";
            this.label28.Size = new Size(14, 13);
            this.label28.TabIndex = 36;
            this.label28.Text = "X";

            // button11
            this.button11.Location = new Point(20, 216);
            this.button11.Name = "button11";
            this.button11.Size = new Size(102, 27);
            this.button11.TabIndex = 26;
            this.button11.Text = "Posicionar";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click);

            // textBoxMapY
            this.textBoxMapY.Location = new Point(307, 291);
            this.textBoxMapY.Name = "textBoxMapY";
            this.textBoxMapY.ReadOnly = true;
            this.textBoxMapY.Size = new Size(39, 20);
            this.textBoxMapY.TabIndex = 34;
            this.textBoxMapY.Text = "0000";
            this.textBoxMapY.TextAlign = HorizontalAlignment.Center;

            // textBoxMapX
            this.textBoxMapX.Location = new Point(249, 291);
            this.textBoxMapX.Name = "textBoxMapX";
            this.textBoxMapX.ReadOnly = true;
            this.textBoxMapX.Size = new Size(36, 20);
            this.textBoxMapX.TabIndex = 35;
            this.textBoxMapX.Text = "0000";
            this.textBoxMapX.TextAlign = HorizontalAlignment.Center;

            // buttonLeftDown
            this.buttonLeftDown.BackgroundImage = (Image)resources.GetObject("buttonLeftDown.BackgroundImage");
            this.buttonLeftDown.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonLeftDown.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonLeftDown.Location = new Point(17, 91);
            this.buttonLeftDown.Name = "buttonLeftDown";
            this.buttonLeftDown.Size = new Size(30, 30);
            this.buttonLeftDown.TabIndex = 13;
            this.buttonLeftDown.UseVisualStyleBackColor = true;
            this.buttonLeftDown.Click += new System.EventHandler(this.buttonMapDownLeft_Click);

            // buttonMapRightDown
            this.buttonMapRightDown.BackgroundImage = (Image)resources.GetObject("buttonMapRightDown.BackgroundImage");
            this.buttonMapRightDown.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonMapRightDown.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonMapRightDown.Location = new Point(89, 91);
            this.buttonMapRightDown.Name = "buttonMapRightDown";
            this.buttonMapRightDown.Size = new Size(30, 30);
            this.buttonMapRightDown.TabIndex = 12;
            this.buttonMapRightDown.UseVisualStyleBackColor = true;
            this.buttonMapRightDown.Click += new System.EventHandler(this.buttonMapRightDown_Click);

            // buttonMapLeftUp
            this.buttonMapLeftUp.BackgroundImage = (Image)resources.GetObject("buttonMapLeftUp.BackgroundImage");
            this.buttonMapLeftUp.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonMapLeftUp.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonMapLeftUp.Location = new Point(17, 19);
            this.buttonMapLeftUp.Name = "buttonMapLeftUp";
            this.buttonMapLeftUp.Size = new Size(30, 30);
            this.buttonMapLeftUp.TabIndex = 11;
            this.buttonMapLeftUp.UseVisualStyleBackColor = true;
            this.buttonMapLeftUp.Click += new System.EventHandler(this.buttonMapUpLeft_Click);

            // buttonMapRightUp
            this.buttonMapRightUp.BackgroundImage = (Image)resources.GetObject("buttonMapRightUp.BackgroundImage");
            this.buttonMapRightUp.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonMapRightUp.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonMapRightUp.Location = new Point(89, 19);
            this.buttonMapRightUp.Name = "buttonMapRightUp";
            this.buttonMapRightUp.Size = new Size(30, 30);
            this.buttonMapRightUp.TabIndex = 10;
            this.buttonMapRightUp.UseVisualStyleBackColor = true;
            this.buttonMapRightUp.Click += new System.EventHandler(this.buttonMapUpRight_Click);

            // buttonMapUp
            this.buttonMapUp.BackgroundImage = (Image)resources.GetObject("buttonMapUp.BackgroundImage");
            this.buttonMapUp.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonMapUp.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonMapUp.Location = new Point(53, 19);
            this.buttonMapUp.Name = "buttonMapUp";
            this.buttonMapUp.Size = new Size(30, 30);
            this.buttonMapUp.TabIndex = 4;
            this.buttonMapUp.UseVisualStyleBackColor = true;
            this.buttonMapUp.Click += new System.EventHandler(this.buttonMapUp_Click);

            // label26
            this.label26.AutoSize = true;
            this.label26.Location = new Point(14, 149);
            this.label26.Name = "label26";
            this.label26.Size = new Size(64, 13);
            this.label26.TabIndex = 9;
            this.label26.Text = "Resolução: ";

            // buttonMapLeft
            this.buttonMapLeft.BackgroundImage = (Image)resources.GetObject("buttonMapLeft.BackgroundImage");
            this.buttonMapLeft.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonMapLeft.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonMapLeft.Location = new Point(17, 55);
            this.buttonMapLeft.Name = "buttonMapLeft";
            this.buttonMapLeft.Size = new Size(30, 30);
            this.buttonMapLeft.TabIndex = 0;
            this.buttonMapLeft.UseVisualStyleBackColor = true;
            this.buttonMapLeft.Click += new System.EventHandler(this.buttonMapLeft_Click);

            // textBoxMapRes
            this.textBoxMapRes.Location = new Point(83, 145);
            this.textBoxMapRes.Name = "textBoxMapRes";
            this.textBoxMapRes.Size = new Size(35, 20);
            this.textBoxMapRes.TabIndex = 8;
            this.textBoxMapRes.Text = "0010";
            this.textBoxMapRes.TextAlign = HorizontalAlignment.Center;

            // button16
            this.button16.BackgroundImageLayout = ImageLayout.Zoom;
            this.button16.ImageAlign = ContentAlignment.MiddleLeft;
            this.button16.Location = new Point(53, 55);
            this.button16.Name = "button16";
            this.button16.Size = new Size(30, 30);
            this.button16.TabIndex = 1;
            this.button16.Text = "C";
            this.button16.UseVisualStyleBackColor = true;
            this.button16.Click += new System.EventHandler(this.button16_Click);

            // buttonMapDown
            this.buttonMapDown.BackgroundImage = (Image)resources.GetObject("buttonMapDown.BackgroundImage");
            this.buttonMapDown.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonMapDown.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonMapDown.Location = new Point(53, 91);
            this.buttonMapDown.Name = "buttonMapDown";
            this.buttonMapDown.Size = new Size(30, 30);
            this.buttonMapDown.TabIndex = 2;
            this.buttonMapDown.UseVisualStyleBackColor = true;
            this.buttonMapDown.Click += new System.EventHandler(this.buttonMapDown_Click);

            // button12
            this.button12.Location = new Point(151, 91);
            this.button12.Name = "button12";
            this.button12.Size = new Size(102, 30);
            this.button12.TabIndex = 12;
            this.button12.Text = "HomeXY";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.buttonMapHome_Click);

            // buttonMapRight
            this.buttonMapRight.BackgroundImage = (Image)resources.GetObject("buttonMapRight.BackgroundImage");
            this.buttonMapRight.BackgroundImageLayout = ImageLayout.Zoom;
            this.buttonMapRight.ImageAlign = ContentAlignment.MiddleLeft;
            this.buttonMapRight.Location = new Point(89, 55);
            this.buttonMapRight.Name = "buttonMapRight";
            this.buttonMapRight.Size = new Size(30, 30);
            this.buttonMapRight.TabIndex = 3;
            this.buttonMapRight.UseVisualStyleBackColor = true;
            this.buttonMapRight.Click += new System.EventHandler(this.buttonMapRight_Click);

            // tPServo_Motores
            this.tPServo_Motores.BackColor = Color.Moccasin;
            this.tPServo_Motores.Controls.Add(this.buttonGravarPwmsIni);
            this.tPServo_Motores.Controls.Add(this.gBCor);
            this.tPServo_Motores.Controls.Add(this.gBTamanho);
            this.tPServo_Motores.Controls.Add(this.bTGravarPIC);
            this.tPServo_Motores.Location = new Point(4, 22);
            this.tPServo_Motores.Name = "tPServo_Motores";
            this.tPServo_Motores.Padding = new Padding(3);
            this.tPServo_Motores.Size = new Size(525, 457);
            this.tPServo_Motores.TabIndex = 2;
            this.tPServo_Motores.Text = "Servo Motores";

            // buttonGravarPwmsIni
            this.buttonGravarPwmsIni.Enabled = false;
            this.buttonGravarPwmsIni.Location = new Point(269, 401);
            this.buttonGravarPwmsIni.Name = "buttonGravarPwmsIni";
            this.buttonGravarPwmsIni.Size = new Size(244, 38);
            this.buttonGravarPwmsIni.TabIndex = 14;
            this.buttonGravarPwmsIni.Text = "Gravar PWMs do Ini";
            this.buttonGravarPwmsIni.UseVisualStyleBackColor = true;
            this.buttonGravarPwmsIni.Click += new System.EventHandler(this.buttonGravarPwmsIni_Click);

            // gBCor
            this.gBCor.BackColor = Color.Moccasin;
            this.gBCor.Controls.Add(this.trackAdPWM_Servo_Estimulo);
            this.gBCor.Controls.Add(this.tBPWM_Servo_Estimulo_Vermelho);
            this.gBCor.Controls.Add(this.tBPWM_Servo_Estimulo_Verde);
            this.gBCor.Controls.Add(this.tBPWM_Servo_Estimulo_Azul);
            this.gBCor.Controls.Add(this.tBPWM_Servo_Estimulo_Branco);
            this.gBCor.Controls.Add(this.rBServo_Estimulo_Vermelho);
            this.gBCor.Controls.Add(this.rBServo_Estimulo_Verde);
            this.gBCor.Controls.Add(this.rBServo_Estimulo_Azul);
            this.gBCor.Controls.Add(this.rBServo_Estimulo_Branco);
            this.gBCor.Enabled = false;
            this.gBCor.Location = new Point(18, 26);
            this.gBCor.Name = "gBCor";
            this.gBCor.Size = new Size(233, 298);
            this.gBCor.TabIndex = 0;
            this.gBCor.TabStop = false;
            this.gBCor.Text = "Servo - Cor Estímulo";

            // trackAdPWM_Servo_Estimulo
            this.trackAdPWM_Servo_Estimulo.BackColor = Color.CadetBlue;
            this.trackAdPWM_Servo_Estimulo.Descricao = "PWM";
            this.trackAdPWM_Servo_Estimulo.Enabled = false;
            this.trackAdPWM_Servo_Estimulo.LargeChange = 1;
            this.trackAdPWM_Servo_Estimulo.Location = new Point(51, 178);
            this.trackAdPWM_Servo_Estimulo.Max = 150;
            this.trackAdPWM_Servo_Estimulo.Min = 50;
            this.trackAdPWM_Servo_Estimulo.Name = "trackAdPWM_Servo_Estimulo";
            this.trackAdPWM_Servo_Estimulo.Size = new Size(119, 110);
            this.trackAdPWM_Servo_Estimulo.TabIndex = 18;
            this.trackAdPWM_Servo_Estimulo.Value = 50;
            this.trackAdPWM_Servo_Estimulo.Visible = false;
            this.trackAdPWM_Servo_Estimulo.ValueChanged += new System.EventHandler(this.trackAdPWM_Servo_Estimulo_ValueChanged);

            // tBPWM_Servo_Estimulo_Vermelho
            this.tBPWM_Servo_Estimulo_Vermelho.Location = new Point(144, 118);
            this.tBPWM_Servo_Estimulo_Vermelho.Name = "tBPWM_Servo_Estimulo_Vermelho";
            this.tBPWM_Servo_Estimulo_Vermelho.ReadOnly = true;
            this.tBPWM_Servo_Estimulo_Vermelho.Size = new Size(47, 20);
            this.tBPWM_Servo_Estimulo_Vermelho.TabIndex = 15;
            this.tBPWM_Servo_Estimulo_Vermelho.TextAlign = HorizontalAlignment.Center;

            // tBPWM_Servo_Estimulo_Verde
            this.tBPWM_Servo_Estimulo_Verde.Location = new Point(144, 92);
            this.tBPWM_Servo_Estimulo_Verde.Name = "tBPWM_Servo_Estimulo_Verde";
            this.tBPWM_Servo_Estimulo_Verde.ReadOnly = true;
            this.tBPWM_Servo_Estimulo_Verde.Size = new Size(47, 20);
            this.tBPWM_Servo_Estimulo_Verde.TabIndex = 14;
            this.tBPWM_Servo_Estimulo_Verde.TextAlign = HorizontalAlignment.Center;

            // tBPWM_Servo_Estimulo_Azul
            this.tBPWM_Servo_Estimulo_Azul.Location = new Point(144, 66);
            this.tBPWM_Servo_Estimulo_Azul.Name = "tBPWM_Servo_Estimulo_Azul";
            this.tBPWM_Servo_Estimulo_Azul.ReadOnly = true;
            this.tBPWM_Servo_Estimulo_Azul.Size = new Size(47, 20);
            this.tBPWM_Servo_Estimulo_Azul.TabIndex = 13;
            this.tBPWM_Servo_Estimulo_Azul.TextAlign = HorizontalAlignment.Center;

            // tBPWM_Servo_Estimulo_Branco
            this.tBPWM_Servo_Estimulo_Branco.Location = new Point(144, 40);
            this.tBPWM_Servo_Estimulo_Branco.Name = "tBPWM_Servo_Estimulo_Branco";
            this.tBPWM_Servo_Estimulo_Branco.ReadOnly = true;
            this.tBPWM_Servo_Estimulo_Branco.Size = new Size(47, 20);
            this.tBPWM_Servo_Estimulo_Branco.TabIndex = 12;
            this.tBPWM_Servo_Estimulo_Branco.TextAlign = HorizontalAlignment.Center;

            // rBServo_Estimulo_Vermelho
            this.rBServo_Estimulo_Vermelho.AutoSize = true;
            this.rBServo_Estimulo_Vermelho.Location = new Point(39, 119);
            this.rBServo_Estimulo_Vermelho.Name = "rBServo_Estimulo_Vermelho";
            this.rBServo_Estimulo_Vermelho.Size = new Size(69, 17);
            this.rBServo_Estimulo_Vermelho.TabIndex = 9;
            this.rBServo_Estimulo_Vermelho.TabStop = true;
            this.rBServo_Estimulo_Vermelho.Text = "Vermelho";
            this.rBServo_Estimulo_Vermelho.UseVisualStyleBackColor = true;
            this.rBServo_Estimulo_Vermelho.CheckedChanged += new System.EventHandler(this.rBServo_Estimulo_Vermelho_CheckedChanged);

            // rBServo_Estimulo_Verde
            this.rBServo_Estimulo_Verde.AutoSize = true;
            this.rBServo_Estimulo_Verde.Location = new Point(39, 93);
            this.rBServo_Estimulo_Verde.Name = "rBServo_Estimulo_Verde";
            this.rBServo_Estimulo_Verde.Size = new Size(53, 17);
            this.rBServo_Estimulo_Verde.TabIndex = 8;
            this.rBServo_Estimulo_Verde.TabStop = true;
            this.rBServo_Estimulo_Verde.Text = "Verde";
            this.rBServo_Estimulo_Verde.UseVisualStyleBackColor = true;
            this.rBServo_Estimulo_Verde.CheckedChanged += new System.EventHandler(this.rBServo_Estimulo_Verde_CheckedChanged);

            // rBServo_Estimulo_Azul
            this.rBServo_Estimulo_Azul.AutoSize = true;
            this.rBServo_Estimulo_Azul.Location = new Point(39, 67);
            this.rBServo_Estimulo_Azul.Name = "rBServo_Estimulo_Azul";
            this.rBServo_Estimulo_Azul.Size = new Size(45, 17);
            this.rBServo_Estimulo_Azul.TabIndex = 7;
            this.rBServo_Estimulo_Azul.TabStop = true;
            this.rBServo_Estimulo_Azul.Text = "Azul";
            this.rBServo_Estimulo_Azul.UseVisualStyleBackColor = true;
            this.rBServo_Estimulo_Azul.CheckedChanged += new System.EventHandler(this.rBServo_Estimulo_Azul_CheckedChanged);

            // rBServo_Estimulo_Branco
            this.rBServo_Estimulo_Branco.AutoSize = true;
            this.rBServo_Estimulo_Branco.Location = new Point(39, 41);
            this.rBServo_Estimulo_Branco.Name = "rBServo_Estimulo_Branco";
            this.rBServo_Estimulo_Branco.Size = new Size(59, 17);
            this.rBServo_Estimulo_Branco.TabIndex = 6;
            this.rBServo_Estimulo_Branco.TabStop = true;
            this.rBServo_Estimulo_Branco.Text = "Branco";
            this.rBServo_Estimulo_Branco.UseVisualStyleBackColor = true;
            this.rBServo_Estimulo_Branco.CheckedChanged += new System.EventHandler(this.rBServo_Estimulo_Branco_CheckedChanged);

            // gBTamanho
            this.gBTamanho.BackColor = Color.Moccasin;
            this.gBTamanho.Controls.Add(this.trackAdPWM_Servo_Tamanho);
            this.gBTamanho.Controls.Add(this.tBPWM_Servo_TamanhoV);
            this.gBTamanho.Controls.Add(this.tBPWM_Servo_TamanhoIV);
            this.gBTamanho.Controls.Add(this.tBPWM_Servo_TamanhoII);
            this.gBTamanho.Controls.Add(this.tBPWM_Servo_TamanhoI);
            this.gBTamanho.Controls.Add(this.tBPWM_Servo_TamanhoIII);
            this.gBTamanho.Controls.Add(this.rBServo_TamanhoV);
            this.gBTamanho.Controls.Add(this.rBServo_TamanhoIV);
            this.gBTamanho.Controls.Add(this.rBServo_TamanhoIII);
            this.gBTamanho.Controls.Add(this.rBServo_TamanhoII);
            this.gBTamanho.Controls.Add(this.rBServo_TamanhoI);
            this.gBTamanho.Enabled = false;
            this.gBTamanho.Location = new Point(269, 26);
            this.gBTamanho.Name = "gBTamanho";
            this.gBTamanho.Size = new Size(244, 298);
            this.gBTamanho.TabIndex = 0;
            this.gBTamanho.TabStop = false;
            this.gBTamanho.Text = "Servo - Estimulo";

            // trackAdPWM_Servo_Tamanho
            this.trackAdPWM_Servo_Tamanho.BackColor = Color.CadetBlue;
            this.trackAdPWM_Servo_Tamanho.Descricao = "PWM";
            this.trackAdPWM_Servo_Tamanho.Enabled = false;
            this.trackAdPWM_Servo_Tamanho.LargeChange = 1;
            this.trackAdPWM_Servo_Tamanho.Location = new Point(58, 178);
            this.trackAdPWM_Servo_Tamanho.Max = 150;
            this.trackAdPWM_Servo_Tamanho.Min = 50;
            this.trackAdPWM_Servo_Tamanho.Name = "trackAdPWM_Servo_Tamanho";
            this.trackAdPWM_Servo_Tamanho.Size = new Size(119, 110);
            this.trackAdPWM_Servo_Tamanho.TabIndex = 17;
            this.trackAdPWM_Servo_Tamanho.Value = 50;
            this.trackAdPWM_Servo_Tamanho.Visible = false;
            this.trackAdPWM_Servo_Tamanho.ValueChanged += new System.EventHandler(this.trackAdPWM_Servo_Tamanho_ValueChanged);

            // tBPWM_Servo_TamanhoV
            this.tBPWM_Servo_TamanhoV.Location = new Point(153, 142);
            this.tBPWM_Servo_TamanhoV.Name = "tBPWM_Servo_TamanhoV";
            this.tBPWM_Servo_TamanhoV.ReadOnly = true;
            this.tBPWM_Servo_TamanhoV.Size = new Size(47, 20);
            this.tBPWM_Servo_TamanhoV.TabIndex = 15;
            this.tBPWM_Servo_TamanhoV.TextAlign = HorizontalAlignment.Center;

            // tBPWM_Servo_TamanhoIV
            this.tBPWM_Servo_TamanhoIV.Location = new Point(153, 116);
            this.tBPWM_Servo_TamanhoIV.Name = "tBPWM_Servo_TamanhoIV";
            this.tBPWM_Servo_TamanhoIV.ReadOnly = true;
            this.tBPWM_Servo_TamanhoIV.Size = new Size(47, 20);
            this.tBPWM_Servo_TamanhoIV.TabIndex = 14;
            this.tBPWM_Servo_TamanhoIV.TextAlign = HorizontalAlignment.Center;

            // tBPWM_Servo_TamanhoII
            this.tBPWM_Servo_TamanhoII.Location = new Point(153, 64);
            this.tBPWM_Servo_TamanhoII.Name = "tBPWM_Servo_TamanhoII";
            this.tBPWM_Servo_TamanhoII.ReadOnly = true;
            this.tBPWM_Servo_TamanhoII.Size = new Size(47, 20);
            this.tBPWM_Servo_TamanhoII.TabIndex = 13;
            this.tBPWM_Servo_TamanhoII.TextAlign = HorizontalAlignment.Center;

            // tBPWM_Servo_TamanhoI
            this.tBPWM_Servo_TamanhoI.Location = new Point(153, 38);
            this.tBPWM_Servo_TamanhoI.Name = "tBPWM_Servo_TamanhoI";
            this.tBPWM_Servo_TamanhoI.ReadOnly = true;
            this.tBPWM_Servo_TamanhoI.Size = new Size(47, 20);
            this.tBPWM_Servo_TamanhoI.TabIndex = 12;
            this.tBPWM_Servo_TamanhoI.TextAlign = HorizontalAlignment.Center;

            // tBPWM_Servo_TamanhoIII
            this.tBPWM_Servo_TamanhoIII.Location = new Point(153, 90);
            this.tBPWM_Servo_TamanhoIII.Name = "tBPWM_Servo_TamanhoIII";
            this.tBPWM_Servo_TamanhoIII.ReadOnly = true;
            this.tBPWM_Servo_TamanhoIII.Size = new Size(47, 20);
            this.tBPWM_Servo_TamanhoIII.TabIndex = 11;
            this.tBPWM_Servo_TamanhoIII.TextAlign = HorizontalAlignment.Center;

            // rBServo_TamanhoV
            this.rBServo_TamanhoV.AutoSize = true;
            this.rBServo_TamanhoV.Location = new Point(58, 142);
            this.rBServo_TamanhoV.Name = "rBServo_TamanhoV";
            this.rBServo_TamanhoV.Size = new Size(32, 17);
            this.rBServo_TamanhoV.TabIndex = 9;
            this.rBServo_TamanhoV.TabStop = true;
            this.rBServo_TamanhoV.Text = "V";
            this.rBServo_TamanhoV.UseVisualStyleBackColor = true;
            this.rBServo_TamanhoV.CheckedChanged += new System.EventHandler(this.rBServo_TamanhoV_CheckedChanged);

            // rBServo_TamanhoIV
            this.rBServo_TamanhoIV.AutoSize = true;
            this.rBServo_TamanhoIV.Location = new Point(58, 116);
            this.rBServo_TamanhoIV.Name = "rBServo_TamanhoIV";
            this.rBServo_TamanhoIV.Size = new Size(35, 17);
            this.rBServo_TamanhoIV.TabIndex = 8;
            this.rBServo_TamanhoIV.TabStop = true;
            this.rBServo_TamanhoIV.Text = "IV";
            this.rBServo_TamanhoIV.UseVisualStyleBackColor = true;
            this.rBServo_TamanhoIV.CheckedChanged += new System.EventHandler(this.rBServo_TamanhoIV_CheckedChanged);

            // rBServo_TamanhoIII
            this.rBServo_TamanhoIII.AutoSize = true;
            this.rBServo_TamanhoIII.Location = new Point(58, 90);
            this.rBServo_TamanhoIII.Name = "rBServo_TamanhoIII";
            this.rBServo_TamanhoIII.Size = new Size(34, 17);
            this.rBServo_TamanhoIII.TabIndex = 7;
            this.rBServo_TamanhoIII.TabStop = true;
            this.rBServo_TamanhoIII.Text = "III";
            this.rBServo_TamanhoIII.UseVisualStyleBackColor = true;
            this.rBServo_TamanhoIII.CheckedChanged += new System.EventHandler(this.rBServo_TamanhoIII_CheckedChanged);

            // rBServo_TamanhoII
            this.rBServo_TamanhoII.AutoSize = true;
            this.rBServo_TamanhoII.Location = new Point(58, 64);
            this.rBServo_TamanhoII.Name = "rBServo_TamanhoII";
            this.rBServo_TamanhoII.Size = new Size(31, 17);
            this.rBServo_TamanhoII.TabIndex = 6;
            this.rBServo_TamanhoII.TabStop = true;
            this.rBServo_TamanhoII.Text = "II";
            this.rBServo_TamanhoII.UseVisualStyleBackColor = true;
            this.rBServo_TamanhoII.CheckedChanged += new System.EventHandler(this.rBServo_TamanhoII_CheckedChanged);

            // rBServo_TamanhoI
            this.rBServo_TamanhoI.AutoSize = true;
            this.rBServo_TamanhoI.Location = new Point(58, 38);
            this.rBServo_TamanhoI.Name = "rBServo_TamanhoI";
            this.rBServo_TamanhoI.Size = new Size(28, 17);
            this.rBServo_TamanhoI.TabIndex = 5;
            this.rBServo_TamanhoI.TabStop = true;
            this.rBServo_TamanhoI.Text = "I";
            this.rBServo_TamanhoI.UseVisualStyleBackColor = true;
            this.rBServo_TamanhoI.CheckedChanged += new System.EventHandler(this.rBServo_TamanhoI_CheckedChanged);

            // bTGravarPIC
            this.bTGravarPIC.Location = new Point(18, 401);
            this.bTGravarPIC.Name = "bTGravarPIC";
            this.bTGravarPIC.Size = new Size(244, 38);
            this.bTGravarPIC.TabIndex = 10;
            this.bTGravarPIC.Text = "Ler Ini e Calibrar";
            this.bTGravarPIC.UseVisualStyleBackColor = true;
            this.bTGravarPIC.Click += new System.EventHandler(this.bTLer_Ini_Calibrar_Click);

            // camp
            this.camp.Controls.Add(this.tPServo_Motores);
            this.camp.Controls.Add(this.tabPageMapeamento);
            this.camp.Controls.Add(this.tabPageCalibracao);
            this.camp.Location = new Point(5, 29);
            this.camp.Name = "camp";
            this.camp.SelectedIndex = 0;
            this.camp.Size = new Size(533, 483);
            this.camp.TabIndex = 18;

            // tabPageCalibracao
            this.tabPageCalibracao.BackColor = Color.Moccasin;
            this.tabPageCalibracao.Controls.Add(this.groupBoxCupulaAmarela);
            this.tabPageCalibracao.Controls.Add(this.groupBoxCupulaBranca);
            this.tabPageCalibracao.Controls.Add(this.buttonLerIniCalibracao);
            this.tabPageCalibracao.Controls.Add(this.buttonGravarIniCalibracao);
            this.tabPageCalibracao.Controls.Add(this.groupBoxEstimuloAzul);
            this.tabPageCalibracao.Controls.Add(this.groupBoxEstVerde);
            this.tabPageCalibracao.Controls.Add(this.groupBoxEstVermelho);
            this.tabPageCalibracao.Controls.Add(this.groupBoxEstBranco);
            this.tabPageCalibracao.Location = new Point(4, 22);
            this.tabPageCalibracao.Name = "tabPageCalibracao";
            this.tabPageCalibracao.Padding = new Padding(3);
            this.tabPageCalibracao.Size = new Size(525, 457);
            this.tabPageCalibracao.TabIndex = 8;
            this.tabPageCalibracao.Text = "Calibração";

            // groupBoxCupulaAmarela
            this.groupBoxCupulaAmarela.Controls.Add(this.trackAdCupAmarelaIntensidade);
            this.groupBoxCupulaAmarela.Location = new Point(265, 130);
            this.groupBoxCupulaAmarela.Name = "groupBoxCupulaAmarela";
            this.groupBoxCupulaAmarela.Size = new Size(126, 118);
            this.groupBoxCupulaAmarela.TabIndex = 48;
            this.groupBoxCupulaAmarela.TabStop = false;
            this.groupBoxCupulaAmarela.Text = "Cupula - Cor Amarela";

            // trackAdCupAmarelaIntensidade
            this.trackAdCupAmarelaIntensidade.BackColor = Color.Khaki;
            this.trackAdCupAmarelaIntensidade.Descricao = "Estagio";
            this.trackAdCupAmarelaIntensidade.LargeChange = 1;
            this.trackAdCupAmarelaIntensidade.Location = new Point(6, 19);
            this.trackAdCupAmarelaIntensidade.Max = 1023;
            this.trackAdCupAmarelaIntensidade.Min = 0;
            this.trackAdCupAmarelaIntensidade.Name = "trackAdCupAmarelaIntensidade";
            this.trackAdCupAmarelaIntensidade.Size = new Size(111, 92);
            this.trackAdCupAmarelaIntensidade.TabIndex = 34;
            this.trackAdCupAmarelaIntensidade.Value = 0;
            this.trackAdCupAmarelaIntensidade.ValueChanged += new System.EventHandler(this.trackAdCupAmarela_ValueChanged);

            // groupBoxCupulaBranca
            this.groupBoxCupulaBranca.Controls.Add(this.trackAdCupBrancaLow);
            this.groupBoxCupulaBranca.Controls.Add(this.trackAdCupBrancaHigh);
            this.groupBoxCupulaBranca.Location = new Point(265, 253);
            this.groupBoxCupulaBranca.Name = "groupBoxCupulaBranca";
            this.groupBoxCupulaBranca.Size = new Size(240, 118);
            this.groupBoxCupulaBranca.TabIndex = 47;
            this.groupBoxCupulaBranca.TabStop = false;
            this.groupBoxCupulaBranca.Text = "Cupula Branca";

            // trackAdCupBrancaLow
            this.trackAdCupBrancaLow.BackColor = Color.Gainsboro;
            this.trackAdCupBrancaLow.Descricao = "Low";
            this.trackAdCupBrancaLow.LargeChange = 1;
            this.trackAdCupBrancaLow.Location = new Point(6, 19);
            this.trackAdCupBrancaLow.Max = 1023;
            this.trackAdCupBrancaLow.Min = 0;
            this.trackAdCupBrancaLow.Name = "trackAdCupBrancaLow";
            this.trackAdCupBrancaLow.Size = new Size(111, 92);
            this.trackAdCupBrancaLow.TabIndex = 34;
            this.trackAdCupBrancaLow.Value = 0;
            this.trackAdCupBrancaLow.ValueChanged += new System.EventHandler(this.trackAdCupBrancaLow_ValueChanged);

            // trackAdCupBrancaHigh
            this.trackAdCupBrancaHigh.BackColor = Color.WhiteSmoke;
            this.trackAdCupBrancaHigh.Descricao = "High";
            this.trackAdCupBrancaHigh.LargeChange = 1;
            this.trackAdCupBrancaHigh.Location = new Point(123, 19);
            this.trackAdCupBrancaHigh.Max = 1023;
            this.trackAdCupBrancaHigh.Min = 0;
            this.trackAdCupBrancaHigh.Name = "trackAdCupBrancaHigh";
            this.trackAdCupBrancaHigh.Size = new Size(111, 92);
            this.trackAdCupBrancaHigh.TabIndex = 34;
            this.trackAdCupBrancaHigh.Value = 0;
            this.trackAdCupBrancaHigh.ValueChanged += new System.EventHandler(this.trackAdCupBrancaHigh_ValueChanged);

            // buttonLerIniCalibracao
            this.buttonLerIniCalibracao.Location = new Point(265, 393);
            this.buttonLerIniCalibracao.Name = "buttonLerIniCalibracao";
            this.buttonLerIniCalibracao.Size = new Size(235, 40);
            this.buttonLerIniCalibracao.TabIndex = 48;
            this.buttonLerIniCalibracao.Text = "Ler Ini";
            this.buttonLerIniCalibracao.UseVisualStyleBackColor = true;
            this.buttonLerIniCalibracao.Click += new System.EventHandler(this.buttonLerIniCalibracao_Click);

            // buttonGravarIniCalibracao
            this.buttonGravarIniCalibracao.Location = new Point(18, 393);
            this.buttonGravarIniCalibracao.Name = "buttonGravarIniCalibracao";
            this.buttonGravarIniCalibracao.Size = new Size(235, 40);
            this.buttonGravarIniCalibracao.TabIndex = 47;
            this.buttonGravarIniCalibracao.Text = "Gravar Ini";
            this.buttonGravarIniCalibracao.UseVisualStyleBackColor = true;
            this.buttonGravarIniCalibracao.Click += new System.EventHandler(this.buttonGravarIniCalibracao_Click);

            // groupBoxEstimuloAzul
            this.groupBoxEstimuloAzul.Controls.Add(this.trackAdAzulEst1);
            this.groupBoxEstimuloAzul.Controls.Add(this.trackAdAzulEst2);
            this.groupBoxEstimuloAzul.Location = new Point(12, 6);
            this.groupBoxEstimuloAzul.Name = "groupBoxEstimuloAzul";
            this.groupBoxEstimuloAzul.Size = new Size(241, 118);
            this.groupBoxEstimuloAzul.TabIndex = 46;
            this.groupBoxEstimuloAzul.TabStop = false;
            this.groupBoxEstimuloAzul.Text = "Estimulo Azul";

            // trackAdAzulEst1
            this.trackAdAzulEst1.BackColor = Color.RoyalBlue;
            this.trackAdAzulEst1.Descricao = "Estagio 1";
            this.trackAdAzulEst1.LargeChange = 1;
            this.trackAdAzulEst1.Location = new Point(6, 19);
            this.trackAdAzulEst1.Max = 1023;
            this.trackAdAzulEst1.Min = 0;
            this.trackAdAzulEst1.Name = "trackAdAzulEst1";
            this.trackAdAzulEst1.Size = new Size(111, 92);
            this.trackAdAzulEst1.TabIndex = 34;
            this.trackAdAzulEst1.Value = 0;
            this.trackAdAzulEst1.ValueChanged += new System.EventHandler(this.trackAdAzulEst1_ValueChanged);

            // trackAdAzulEst2
            this.trackAdAzulEst2.BackColor = Color.RoyalBlue;
            this.trackAdAzulEst2.Descricao = "Estagio 2";
            this.trackAdAzulEst2.LargeChange = 1;
            this.trackAdAzulEst2.Location = new Point(123, 19);
            this.trackAdAzulEst2.Max = 1023;
            this.trackAdAzulEst2.Min = 0;
            this.trackAdAzulEst2.Name = "trackAdAzulEst2";
            this.trackAdAzulEst2.Size = new Size(111, 92);
            this.trackAdAzulEst2.TabIndex = 35;
            this.trackAdAzulEst2.Value = 0;
            this.trackAdAzulEst2.ValueChanged += new System.EventHandler(this.trackAdAzulEst2_ValueChanged);

            // groupBoxEstVerde
            this.groupBoxEstVerde.Controls.Add(this.trackAdVerdeEst1);
            this.groupBoxEstVerde.Controls.Add(this.trackAdVerdeEst2);
            this.groupBoxEstVerde.Location = new Point(12, 253);
            this.groupBoxEstVerde.Name = "groupBoxEstVerde";
            this.groupBoxEstVerde.Size = new Size(241, 118);
            this.groupBoxEstVerde.TabIndex = 46;
            this.groupBoxEstVerde.TabStop = false;
            this.groupBoxEstVerde.Text = "Estimulo Verde";

            // trackAdVerdeEst1
            this.trackAdVerdeEst1.BackColor = Color.PaleGreen;
            this.trackAdVerdeEst1.Descricao = "Estagio 1";
            this.trackAdVerdeEst1.LargeChange = 1;
            this.trackAdVerdeEst1.Location = new Point(6, 19);
            this.trackAdVerdeEst1.Max = 1023;
            this.trackAdVerdeEst1.Min = 0;
            this.trackAdVerdeEst1.Name = "trackAdVerdeEst1";
            this.trackAdVerdeEst1.Size = new Size(111, 92);
            this.trackAdVerdeEst1.TabIndex = 34;
            this.trackAdVerdeEst1.Value = 0;
            this.trackAdVerdeEst1.ValueChanged += new System.EventHandler(this.trackAdVerdeEst1_ValueChanged);

            // trackAdVerdeEst2
            this.trackAdVerdeEst2.BackColor = Color.PaleGreen;
            this.trackAdVerdeEst2.Descricao = "Estagio 2";
            this.trackAdVerdeEst2.LargeChange = 1;
            this.trackAdVerdeEst2.Location = new Point(123, 19);
            this.trackAdVerdeEst2.Max = 1023;
            this.trackAdVerdeEst2.Min = 0;
            this.trackAdVerdeEst2.Name = "trackAdVerdeEst2";
            this.trackAdVerdeEst2.Size = new Size(111, 92);
            this.trackAdVerdeEst2.TabIndex = 35;
            this.trackAdVerdeEst2.Value = 0;
            this.trackAdVerdeEst2.ValueChanged += new System.EventHandler(this.trackAdVerdeEst2_ValueChanged);

            // groupBoxEstVermelho
            this.groupBoxEstVermelho.Controls.Add(this.trackAdVermelhoEst1);
            this.groupBoxEstVermelho.Controls.Add(this.trackAdVermelhoEst2);
            this.groupBoxEstVermelho.Location = new Point(259, 6);
            this.groupBoxEstVermelho.Name = "groupBoxEstVermelho";
            this.groupBoxEstVermelho.Size = new Size(246, 118);
            this.groupBoxEstVermelho.TabIndex = 46;
            this.groupBoxEstVermelho.TabStop = false;
            this.groupBoxEstVermelho.Text = "Estimulo Vermelho";

            // trackAdVermelhoEst1
            this.trackAdVermelhoEst1.BackColor = Color.IndianRed;
            this.trackAdVermelhoEst1.Descricao = "Estagio 1";
            this.trackAdVermelhoEst1.LargeChange = 1;
            this.trackAdVermelhoEst1.Location = new Point(6, 19);
            this.trackAdVermelhoEst1.Max = 1023;
            this.trackAdVermelhoEst1.Min = 0;
            this.trackAdVermelhoEst1.Name = "trackAdVermelhoEst1";
            this.trackAdVermelhoEst1.Size = new Size(111, 92);
            this.trackAdVermelhoEst1.TabIndex = 34;
            this.trackAdVermelhoEst1.Value = 0;
            this.trackAdVermelhoEst1.ValueChanged += new System.EventHandler(this.trackAdVermelhoEst1_ValueChanged);

            // trackAdVermelhoEst2
            this.trackAdVermelhoEst2.BackColor = Color.IndianRed;
            this.trackAdVermelhoEst2.Descricao = "Estagio 2";
            this.trackAdVermelhoEst2.LargeChange = 1;
            this.trackAdVermelhoEst2.Location = new Point(123, 19);
            this.trackAdVermelhoEst2.Max = 1023;
            this.trackAdVermelhoEst2.Min = 0;
            this.trackAdVermelhoEst2.Name = "trackAdVermelhoEst2";
            this.trackAdVermelhoEst2.Size = new Size(111, 92);
            this.trackAdVermelhoEst2.TabIndex = 35;
            this.trackAdVermelhoEst2.Value = 0;
            this.trackAdVermelhoEst2.ValueChanged += new System.EventHandler(this.trackAdVermelhoEst2_ValueChanged);

            // groupBoxEstBranco
            this.groupBoxEstBranco.Controls.Add(this.trackAdBrancoEst1);
            this.groupBoxEstBranco.Controls.Add(this.trackAdBrancoEst2);
            this.groupBoxEstBranco.Location = new Point(12, 130);
            this.groupBoxEstBranco.Name = "groupBoxEstBranco";
            this.groupBoxEstBranco.Size = new Size(241, 118);
            this.groupBoxEstBranco.TabIndex = 45;
            this.groupBoxEstBranco.TabStop = false;
            this.groupBoxEstBranco.Text = "Estimulo Branco";

            // trackAdBrancoEst1
            this.trackAdBrancoEst1.BackColor = Color.WhiteSmoke;
            this.trackAdBrancoEst1.Descricao = "Estagio 1";
            this.trackAdBrancoEst1.LargeChange = 1;
            this.trackAdBrancoEst1.Location = new Point(6, 19);
            this.trackAdBrancoEst1.Max = 1023;
            this.trackAdBrancoEst1.Min = 0;
            this.trackAdBrancoEst1.Name = "trackAdBrancoEst1";
            this.trackAdBrancoEst1.Size = new Size(111, 92);
            this.trackAdBrancoEst1.TabIndex = 34;
            this.trackAdBrancoEst1.Value = 0;
            this.trackAdBrancoEst1.ValueChanged += new System.EventHandler(this.trackAdBrancoEst1_ValueChanged);

            // trackAdBrancoEst2
            this.trackAdBrancoEst2.BackColor = Color.WhiteSmoke;
            this.trackAdBrancoEst2.Descricao = "Estagio 2";
            this.trackAdBrancoEst2.LargeChange = 1;
            this.trackAdBrancoEst2.Location = new Point(123, 19);
            this.trackAdBrancoEst2.Max = 1023;
            this.trackAdBrancoEst2.Min = 0;
            this.trackAdBrancoEst2.Name = "trackAdBrancoEst2";
            this.trackAdBrancoEst2.Size = new Size(111, 92);
            this.trackAdBrancoEst2.TabIndex = 35;
            this.trackAdBrancoEst2.Value = 0;
            this.trackAdBrancoEst2.ValueChanged += new System.EventHandler(this.trackAdBrancoEst2_ValueChanged);

            // button2
            this.button2.Location = new Point(680, 322);
            this.button2.Name = "button2";
            this.button2.Size = new Size(201, 23);
            this.button2.TabIndex = 38;
            this.button2.Text = "Apagar Telas de Mensagens";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);

            // gBEstimulo
            this.gBEstimulo.BackColor = Color.Moccasin;
            this.gBEstimulo.Controls.Add(this.trackAdMudancaEstagio);
            this.gBEstimulo.Controls.Add(this.trackAdTempoEspera);
            this.gBEstimulo.Controls.Add(this.trackAdTempoExposicao);
            this.gBEstimulo.Controls.Add(this.trackAdAtenuacao_Estimulo);
            this.gBEstimulo.Controls.Add(this.gBTamanho_Estimulo);
            this.gBEstimulo.Controls.Add(this.gBCor_Estimulo);
            this.gBEstimulo.Location = new Point(660, 356);
            this.gBEstimulo.Name = "gBEstimulo";
            this.gBEstimulo.Size = new Size(296, 308);
            this.gBEstimulo.TabIndex = 25;
            this.gBEstimulo.TabStop = false;
            this.gBEstimulo.Text = "Estímulo";

            // trackAdMudancaEstagio
            this.trackAdMudancaEstagio.BackColor = Color.CadetBlue;
            this.trackAdMudancaEstagio.Descricao = "Mudança de Estagio";
            this.trackAdMudancaEstagio.LargeChange = 1;
            this.trackAdMudancaEstagio.Location = new Point(197, 18);
            this.trackAdMudancaEstagio.Max = 40;
            this.trackAdMudancaEstagio.Min = 0;
            this.trackAdMudancaEstagio.Name = "trackAdMudancaEstagio";
            this.trackAdMudancaEstagio.Size = new Size(93, 115);
            this.trackAdMudancaEstagio.TabIndex = 40;
            this.trackAdMudancaEstagio.Value = 22;
            this.trackAdMudancaEstagio.ValueChanged += new System.EventHandler(this.trackAdMudancaEstagio_ValueChanged);

            // trackAdAtenuacao_Estimulo
            this.trackAdAtenuacao_Estimulo.BackColor = Color.CadetBlue;
            this.trackAdAtenuacao_Estimulo.Descricao = "Atenuação";
            this.trackAdAtenuacao_Estimulo.LargeChange = 1;
            this.trackAdAtenuacao_Estimulo.Location = new Point(5, 182);
            this.trackAdAtenuacao_Estimulo.Max = 45;
            this.trackAdAtenuacao_Estimulo.Min = 0;
            this.trackAdAtenuacao_Estimulo.Name = "trackAdAtenuacao_Estimulo";
            this.trackAdAtenuacao_Estimulo.Size = new Size(93, 115);
            this.trackAdAtenuacao_Estimulo.TabIndex = 37;
            this.trackAdAtenuacao_Estimulo.Value = 0;
            this.trackAdAtenuacao_Estimulo.ValueChanged += new System.EventHandler(this.trackAdAtenuacao_Estimulo_ValueChanged);

            // gBTamanho_Estimulo
            this.gBTamanho_Estimulo.BackColor = Color.Moccasin;
            this.gBTamanho_Estimulo.Controls.Add(this.rBTamanhoV);
            this.gBTamanho_Estimulo.Controls.Add(this.rBTamanhoIV);
            this.gBTamanho_Estimulo.Controls.Add(this.rBTamanhoIII);
            this.gBTamanho_Estimulo.Controls.Add(this.rBTamanhoII);
            this.gBTamanho_Estimulo.Controls.Add(this.rBTamanhoI);
            this.gBTamanho_Estimulo.Location = new Point(6, 18);
            this.gBTamanho_Estimulo.Name = "gBTamanho_Estimulo";
            this.gBTamanho_Estimulo.Size = new Size(74, 134);
            this.gBTamanho_Estimulo.TabIndex = 29;
            this.gBTamanho_Estimulo.TabStop = false;
            this.gBTamanho_Estimulo.Text = "Tamanho";

            // rBTamanhoV
            this.rBTamanhoV.AutoSize = true;
            this.rBTamanhoV.Location = new Point(10, 111);
            this.rBTamanhoV.Name = "rBTamanhoV";
            this.rBTamanhoV.Size = new Size(32, 17);
            this.rBTamanhoV.TabIndex = 29;
            this.rBTamanhoV.Text = "V";
            this.rBTamanhoV.UseVisualStyleBackColor = true;
            this.rBTamanhoV.CheckedChanged += new System.EventHandler(this.rBTamanhoV_CheckedChanged);

            // rBTamanhoIV
            this.rBTamanhoIV.AutoSize = true;
            this.rBTamanhoIV.Location = new Point(10, 87);
            this.rBTamanhoIV.Name = "rBTamanhoIV";
            this.rBTamanhoIV.Size = new Size(35, 17);
            this.rBTamanhoIV.TabIndex = 28;
            this.rBTamanhoIV.Text = "IV";
            this.rBTamanhoIV.UseVisualStyleBackColor = true;
            this.rBTamanhoIV.CheckedChanged += new System.EventHandler(this.rBTamanhoIV_CheckedChanged);

            // rBTamanhoIII
            this.rBTamanhoIII.AutoSize = true;
            this.rBTamanhoIII.Location = new Point(10, 64);
            this.rBTamanhoIII.Name = "rBTamanhoIII";
            this.rBTamanhoIII.Size = new Size(34, 17);
            this.rBTamanhoIII.TabIndex = 27;
            this.rBTamanhoIII.Text = "III";
            this.rBTamanhoIII.UseVisualStyleBackColor = true;
            this.rBTamanhoIII.CheckedChanged += new System.EventHandler(this.rBTamanhoIII_CheckedChanged);

            // rBTamanhoII
            this.rBTamanhoII.AutoSize = true;
            this.rBTamanhoII.Location = new Point(10, 41);
            this.rBTamanhoII.Name = "rBTamanhoII";
            this.rBTamanhoII.Size = new Size(31, 17);
            this.rBTamanhoII.TabIndex = 26;
            this.rBTamanhoII.Text = "II";
            this.rBTamanhoII.UseVisualStyleBackColor = true;
            this.rBTamanhoII.CheckedChanged += new System.EventHandler(this.rBTamanhoII_CheckedChanged);

            // rBTamanhoI
            this.rBTamanhoI.AutoSize = true;
            this.rBTamanhoI.Location = new Point(10, 18);
            this.rBTamanhoI.Name = "rBTamanhoI";
            this.rBTamanhoI.Size = new Size(28, 17);
            this.rBTamanhoI.TabIndex = 25;
            this.rBTamanhoI.Text = "I";
            this.rBTamanhoI.UseVisualStyleBackColor = true;
            this.rBTamanhoI.CheckedChanged += new System.EventHandler(this.rBTamanhoI_CheckedChanged);

            // gBCor_Estimulo
            this.gBCor_Estimulo.BackColor = Color.Moccasin;
            this.gBCor_Estimulo.Controls.Add(this.rBEstimulo_Vermelho);
            this.gBCor_Estimulo.Controls.Add(this.rBEstimulo_Verde);
            this.gBCor_Estimulo.Controls.Add(this.rBEstimulo_Azul);
            this.gBCor_Estimulo.Controls.Add(this.rBEstimulo_Branco);
            this.gBCor_Estimulo.Location = new Point(86, 18);
            this.gBCor_Estimulo.Name = "gBCor_Estimulo";
            this.gBCor_Estimulo.Size = new Size(85, 106);
            this.gBCor_Estimulo.TabIndex = 2;
            this.gBCor_Estimulo.TabStop = false;
            this.gBCor_Estimulo.Text = "Cor";

            // rBEstimulo_Vermelho
            this.rBEstimulo_Vermelho.AutoSize = true;
            this.rBEstimulo_Vermelho.ForeColor = Color.Red;
            this.rBEstimulo_Vermelho.Location = new Point(10, 87);
            this.rBEstimulo_Vermelho.Name = "rBEstimulo_Vermelho";
            this.rBEstimulo_Vermelho.Size = new Size(69, 17);
            this.rBEstimulo_Vermelho.TabIndex = 28;
            this.rBEstimulo_Vermelho.Text = "Vermelho";
            this.rBEstimulo_Vermelho.UseVisualStyleBackColor = true;
            this.rBEstimulo_Vermelho.CheckedChanged += new System.EventHandler(this.rBEstimulo_Vermelho_CheckedChanged);

            // rBEstimulo_Verde
            this.rBEstimulo_Verde.AutoSize = true;
            this.rBEstimulo_Verde.ForeColor = Color.Green;
            this.rBEstimulo_Verde.Location = new Point(10, 64);
            this.rBEstimulo_Verde.Name = "rBEstimulo_Verde";
            this.rBEstimulo_Verde.Size = new Size(53, 17);
            this.rBEstimulo_Verde.TabIndex = 27;
            this.rBEstimulo_Verde.Text = "Verde";
            this.rBEstimulo_Verde.UseVisualStyleBackColor = true;
            this.rBEstimulo_Verde.CheckedChanged += new System.EventHandler(this.rBEstimulo_Verde_CheckedChanged);

            // rBEstimulo_Azul
            this.rBEstimulo_Azul.AutoSize = true;
            this.rBEstimulo_Azul.ForeColor = Color.Blue;
            this.rBEstimulo_Azul.Location = new Point(10, 41);
            this.rBEstimulo_Azul.Name = "rBEstimulo_Azul";
            this.rBEstimulo_Azul.Size = new Size(45, 17);
            this.rBEstimulo_Azul.TabIndex = 26;
            this.rBEstimulo_Azul.Text = "Azul";
            this.rBEstimulo_Azul.UseVisualStyleBackColor = true;
            this.rBEstimulo_Azul.CheckedChanged += new System.EventHandler(this.rBEstimulo_Azul_CheckedChanged);

            // rBEstimulo_Branco
            this.rBEstimulo_Branco.AutoSize = true;
            this.rBEstimulo_Branco.ForeColor = Color.Black;
            this.rBEstimulo_Branco.Location = new Point(10, 18);
            this.rBEstimulo_Branco.Name = "rBEstimulo_Branco";
            this.rBEstimulo_Branco.Size = new Size(59, 17);
            this.rBEstimulo_Branco.TabIndex = 25;
            this.rBEstimulo_Branco.Text = "Branco";
            this.rBEstimulo_Branco.UseVisualStyleBackColor = true;
            this.rBEstimulo_Branco.CheckedChanged += new System.EventHandler(this.rBEstimulo_Branco_CheckedChanged);

            // gBMotores
            this.gBMotores.BackColor = Color.Moccasin;
            this.gBMotores.Controls.Add(this.gBFases);
            this.gBMotores.Controls.Add(this.trackAdDelay_Motor);
            this.gBMotores.Controls.Add(this.trackAdFolga);
            this.gBMotores.Controls.Add(this.trackAdTx_Dec);
            this.gBMotores.Controls.Add(this.gBModo_Motores);
            this.gBMotores.Location = new Point(962, 356);
            this.gBMotores.Name = "gBMotores";
            this.gBMotores.Size = new Size(202, 308);
            this.gBMotores.TabIndex = 39;
            this.gBMotores.TabStop = false;
            this.gBMotores.Text = "Motores";

            // gBFases
            this.gBFases.BackColor = Color.Moccasin;
            this.gBFases.Controls.Add(this.rdFree);
            this.gBFases.Controls.Add(this.rdHold);
            this.gBFases.Location = new Point(11, 96);
            this.gBFases.Name = "gBFases";
            this.gBFases.Size = new Size(68, 72);
            this.gBFases.TabIndex = 27;
            this.gBFases.TabStop = false;
            this.gBFases.Text = "Fases ";

            // rdFree
            this.rdFree.AutoSize = true;
            this.rdFree.Location = new Point(10, 40);
            this.rdFree.Name = "rdFree";
            this.rdFree.Size = new Size(46, 17);
            this.rdFree.TabIndex = 26;
            this.rdFree.Text = "Free";
            this.rdFree.UseVisualStyleBackColor = true;
            this.rdFree.CheckedChanged += new System.EventHandler(this.rdFree_CheckedChanged);

            // rdHold
            this.rdHold.AutoSize = true;
            this.rdHold.Location = new Point(10, 19);
            this.rdHold.Name = "rdHold";
            this.rdHold.Size = new Size(47, 17);
            this.rdHold.TabIndex = 25;
            this.rdHold.Text = "Hold";
            this.rdHold.UseVisualStyleBackColor = true;
            this.rdHold.CheckedChanged += new System.EventHandler(this.rdHold_CheckedChanged);

            // trackAdDelay_Motor
            this.trackAdDelay_Motor.BackColor = Color.CadetBlue;
            this.trackAdDelay_Motor.Descricao = "Delay";
            this.trackAdDelay_Motor.LargeChange = 1;
            this.trackAdDelay_Motor.Location = new Point(7, 181);
            this.trackAdDelay_Motor.Max = 5000;
            this.trackAdDelay_Motor.Min = 0;
            this.trackAdDelay_Motor.Name = "trackAdDelay_Motor";
            this.trackAdDelay_Motor.Size = new Size(93, 115);
            this.trackAdDelay_Motor.TabIndex = 34;
            this.trackAdDelay_Motor.Value = 1000;
            this.trackAdDelay_Motor.ValueChanged += new System.EventHandler(this.trackAdDelay_Motor_ValueChanged);

            // trackAdFolga
            this.trackAdFolga.BackColor = Color.CadetBlue;
            this.trackAdFolga.Descricao = "Steps Folga";
            this.trackAdFolga.LargeChange = 1;
            this.trackAdFolga.Location = new Point(104, 37);
            this.trackAdFolga.Max = 7;
            this.trackAdFolga.Min = 0;
            this.trackAdFolga.Name = "trackAdFolga";
            this.trackAdFolga.Size = new Size(93, 115);
            this.trackAdFolga.TabIndex = 33;
            this.trackAdFolga.Value = 0;
            this.trackAdFolga.ValueChanged += new System.EventHandler(this.trackAdFolga_ValueChanged);

            // trackAdTx_Dec
            this.trackAdTx_Dec.BackColor = Color.CadetBlue;
            this.trackAdTx_Dec.Descricao = "TX Dec";
            this.trackAdTx_Dec.LargeChange = 1;
            this.trackAdTx_Dec.Location = new Point(104, 181);
            this.trackAdTx_Dec.Max = 5000;
            this.trackAdTx_Dec.Min = 0;
            this.trackAdTx_Dec.Name = "trackAdTx_Dec";
            this.trackAdTx_Dec.Size = new Size(93, 115);
            this.trackAdTx_Dec.TabIndex = 32;
            this.trackAdTx_Dec.Value = 0;
            this.trackAdTx_Dec.ValueChanged += new System.EventHandler(this.trackAdTx_Dec_ValueChanged);

            // gBModo_Motores
            this.gBModo_Motores.BackColor = Color.Moccasin;
            this.gBModo_Motores.Controls.Add(this.rBModo_Half);
            this.gBModo_Motores.Controls.Add(this.rBModoFull);
            this.gBModo_Motores.Location = new Point(11, 23);
            this.gBModo_Motores.Name = "gBModo_Motores";
            this.gBModo_Motores.Size = new Size(68, 68);
            this.gBModo_Motores.TabIndex = 2;
            this.gBModo_Motores.TabStop = false;
            this.gBModo_Motores.Text = "Steps";

            // rBModo_Half
            this.rBModo_Half.AutoSize = true;
            this.rBModo_Half.Location = new Point(10, 41);
            this.rBModo_Half.Name = "rBModo_Half";
            this.rBModo_Half.Size = new Size(44, 17);
            this.rBModo_Half.TabIndex = 26;
            this.rBModo_Half.Text = "Half";
            this.rBModo_Half.UseVisualStyleBackColor = true;
            this.rBModo_Half.CheckedChanged += new System.EventHandler(this.rBModo_Half_CheckedChanged);

            // rBModoFull
            this.rBModoFull.AutoSize = true;
            this.rBModoFull.Location = new Point(10, 20);
            this.rBModoFull.Name = "rBModoFull";
            this.rBModoFull.Size = new Size(41, 17);
            this.rBModoFull.TabIndex = 25;
            this.rBModoFull.Text = "Full";
            this.rBModoFull.UseVisualStyleBackColor = true;
            this.rBModoFull.CheckedChanged += new System.EventHandler(this.rBModoFull_CheckedChanged);

            // groupBox6
            this.groupBox6.BackColor = Color.Moccasin;
            this.groupBox6.Controls.Add(this.radioButtonSemFixacao);
            this.groupBox6.Controls.Add(this.rDFixLateralDir);
            this.groupBox6.Controls.Add(this.rDFixLateralEsq);
            this.groupBox6.Controls.Add(this.rDFixDiamante);
            this.groupBox6.Controls.Add(this.rDFixCentral);
            this.groupBox6.Location = new Point(1169, 356);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new Size(175, 117);
            this.groupBox6.TabIndex = 40;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Fixação";

            // radioButtonSemFixacao
            this.radioButtonSemFixacao.AutoSize = true;
            this.radioButtonSemFixacao.Location = new Point(6, 75);
            this.radioButtonSemFixacao.Name = "radioButtonSemFixacao";
            this.radioButtonSemFixacao.Size = new Size(86, 17);
            this.radioButtonSemFixacao.TabIndex = 10;
            this.radioButtonSemFixacao.Text = "Sem Fixação";
            this.radioButtonSemFixacao.UseVisualStyleBackColor = true;
            this.radioButtonSemFixacao.CheckedChanged += new System.EventHandler(this.radioButtonSemFixacao_CheckedChanged);

            // rDFixLateralDir
            this.rDFixLateralDir.AutoSize = true;
            this.rDFixLateralDir.Location = new Point(89, 47);
            this.rDFixLateralDir.Name = "rDFixLateralDir";
            this.rDFixLateralDir.Size = new Size(81, 17);
            this.rDFixLateralDir.TabIndex = 9;
            this.rDFixLateralDir.Text = "Fix. Lat. Dir.";
            this.rDFixLateralDir.UseVisualStyleBackColor = true;
            this.rDFixLateralDir.CheckedChanged += new System.EventHandler(this.rDFixLateralDir_CheckedChanged);

            // rDFixLateralEsq
            this.rDFixLateralEsq.AutoSize = true;
            this.rDFixLateralEsq.Location = new Point(6, 47);
            this.rDFixLateralEsq.Name = "rDFixLateralEsq";
            this.rDFixLateralEsq.Size = new Size(86, 17);
            this.rDFixLateralEsq.TabIndex = 8;
            this.rDFixLateralEsq.Text = "Fix. Lat. Esq.";
            this.rDFixLateralEsq.UseVisualStyleBackColor = true;
            this.rDFixLateralEsq.CheckedChanged += new System.EventHandler(this.rDFixLateralEsq_CheckedChanged);

            // rDFixDiamante
            this.rDFixDiamante.AutoSize = true;
            this.rDFixDiamante.Location = new Point(89, 19);
            this.rDFixDiamante.Name = "rDFixDiamante";
            this.rDFixDiamante.Size = new Size(70, 17);
            this.rDFixDiamante.TabIndex = 7;
            this.rDFixDiamante.Text = "Diamante";
            this.rDFixDiamante.UseVisualStyleBackColor = true;
            this.rDFixDiamante.CheckedChanged += new System.EventHandler(this.rDFixDiamante_CheckedChanged);

            // rDFixCentral
            this.rDFixCentral.AutoSize = true;
            this.rDFixCentral.Checked = true;
            this.rDFixCentral.Location = new Point(6, 19);
            this.rDFixCentral.Name = "rDFixCentral";
            this.rDFixCentral.Size = new Size(77, 17);
            this.rDFixCentral.TabIndex = 6;
            this.rDFixCentral.TabStop = true;
            this.rDFixCentral.Text = "Fix. Central";
            this.rDFixCentral.UseVisualStyleBackColor = true;
            this.rDFixCentral.CheckedChanged += new System.EventHandler(this.rDFixCentral_CheckedChanged);

            // groupBox7
            this.groupBox7.BackColor = Color.Moccasin;
            this.groupBox7.Controls.Add(this.bTQueixeira_Down);
            this.groupBox7.Controls.Add(this.bTQueixeira_Up);
            this.groupBox7.Location = new Point(1169, 476);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new Size(175, 66);
            this.groupBox7.TabIndex = 41;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Queixeira";

            // bTQueixeira_Down
            this.bTQueixeira_Down.Location = new Point(43, 23);
            this.bTQueixeira_Down.Name = "bTQueixeira_Down";
            this.bTQueixeira_Down.Size = new Size(47, 25);
            this.bTQueixeira_Down.TabIndex = 2;
            this.bTQueixeira_Down.Text = "Down";
            this.bTQueixeira_Down.UseVisualStyleBackColor = true;
            this.bTQueixeira_Down.MouseDown += new MouseEventHandler(this.bTQueixeira_Down_MouseDown);
            this.bTQueixeira_Down.MouseUp += new MouseEventHandler(this.bTQueixeira_Down_MouseUp);

            // bTQueixeira_Up
            this.bTQueixeira_Up.Location = new Point(108, 23);
            this.bTQueixeira_Up.Name = "bTQueixeira_Up";
            this.bTQueixeira_Up.Size = new Size(47, 23);
            this.bTQueixeira_Up.TabIndex = 1;
            this.bTQueixeira_Up.Text = "Up";
            this.bTQueixeira_Up.UseVisualStyleBackColor = true;
            this.bTQueixeira_Up.MouseDown += new MouseEventHandler(this.bTQueixeira_Up_MouseDown);
            this.bTQueixeira_Up.MouseUp += new MouseEventHandler(this.bTQueixeira_Up_MouseUp);

            // groupBox10
            this.groupBox10.BackColor = Color.Moccasin;
            this.groupBox10.Controls.Add(this.label18);
            this.groupBox10.Controls.Add(this.tBPos_Limite_Motor_Y);
            this.groupBox10.Controls.Add(this.tBPos_Limite_Motor_X);
            this.groupBox10.Controls.Add(this.label10);
            this.groupBox10.Controls.Add(this.label9);
            this.groupBox10.Controls.Add(this.tBCOORDY);
            this.groupBox10.Controls.Add(this.tBCOORDX);
            this.groupBox10.Controls.Add(this.tBPOSY);
            this.groupBox10.Controls.Add(this.tBPOSX);
            this.groupBox10.Controls.Add(this.label1);
            this.groupBox10.Controls.Add(this.label8);
            this.groupBox10.Location = new Point(1169, 545);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new Size(175, 119);
            this.groupBox10.TabIndex = 42;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Coordenadas";

            // label18
            this.label18.AutoSize = true;
            this.label18.Location = new Point(51, 30);
            this.label18.Name = "label18";
            this.label18.Size = new Size(39, 13);
            this.label18.TabIndex = 42;
            this.label18.Text = "Limites";

            // tBPos_Limite_Motor_Y
            this.tBPos_Limite_Motor_Y.Location = new Point(137, 27);
            this.tBPos_Limite_Motor_Y.Name = "tBPos_Limite_Motor_Y";
            this.tBPos_Limite_Motor_Y.Size = new Size(31, 20);
            this.tBPos_Limite_Motor_Y.TabIndex = 41;
            this.tBPos_Limite_Motor_Y.Text = "0000";
            this.tBPos_Limite_Motor_Y.TextAlign = HorizontalAlignment.Center;

            // tBPos_Limite_Motor_X
            this.tBPos_Limite_Motor_X.Location = new Point(97, 27);
            this.tBPos_Limite_Motor_X.Name = "tBPos_Limite_Motor_X";
            this.tBPos_Limite_Motor_X.Size = new Size(32, 20);
            this.tBPos_Limite_Motor_X.TabIndex = 40;
            this.tBPos_Limite_Motor_X.Text = "0000";
            this.tBPos_Limite_Motor_X.TextAlign = HorizontalAlignment.Center;

            // label10
            this.label10.AutoSize = true;
            this.label10.Location = new Point(6, 92);
            this.label10.Name = "label10";
            this.label10.Size = new Size(87, 13);
            this.label10.TabIndex = 39;
            this.label10.Text = "Coordenada (Fix)";

            // label9
            this.label9.AutoSize = true;
            this.label9.Location = new Point(11, 61);
            this.label9.Name = "label9";
            this.label9.Size = new Size(82, 13);
            this.label9.TabIndex = 38;
            this.label9.Text = "Posição (Home)";

            // tBCOORDY
            this.tBCOORDY.Location = new Point(137, 88);
            this.tBCOORDY.Name = "tBCOORDY";
            this.tBCOORDY.Size = new Size(31, 20);
            this.tBCOORDY.TabIndex = 37;
            this.tBCOORDY.TextAlign = HorizontalAlignment.Center;

            // tBCOORDX
            this.tBCOORDX.Location = new Point(97, 88);
            this.tBCOORDX.Name = "tBCOORDX";
            this.tBCOORDX.Size = new Size(32, 20);
            this.tBCOORDX.TabIndex = 36;
            this.tBCOORDX.TextAlign = HorizontalAlignment.Center;

            // tBPOSY
            this.tBPOSY.Location = new Point(137, 58);
            this.tBPOSY.Name = "tBPOSY";
            this.tBPOSY.Size = new Size(31, 20);
            this.tBPOSY.TabIndex = 35;
            this.tBPOSY.Text = "0000";
            this.tBPOSY.TextAlign = HorizontalAlignment.Center;

            // tBPOSX
            this.tBPOSX.Location = new Point(97, 58);
            this.tBPOSX.Name = "tBPOSX";
            this.tBPOSX.Size = new Size(32, 20);
            this.tBPOSX.TabIndex = 34;
            this.tBPOSX.Text = "0000";
            this.tBPOSX.TextAlign = HorizontalAlignment.Center;

            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(145, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(14, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "Y";

            // label8
            this.label8.AutoSize = true;
            this.label8.Location = new Point(107, 6);
            this.label8.Name = "label8";
            this.label8.Size = new Size(14, 13);
            this.label8.TabIndex = 32;
            this.label8.Text = "X";

            // disconnectButton
            this.disconnectButton.Location = new Point(1276, 325);
            this.disconnectButton.Name = "disconnectButton";
            this.disconnectButton.Size = new Size(69, 24);
            this.disconnectButton.TabIndex = 58;
            this.disconnectButton.Text = "&Disconnect";
            this.disconnectButton.UseVisualStyleBackColor = true;
            this.disconnectButton.Click += new System.EventHandler(this.disconnectButton_Click);

            // connectButton
            this.connectButton.Location = new Point(1217, 325);
            this.connectButton.Name = "connectButton";
            this.connectButton.Size = new Size(56, 23);
            this.connectButton.TabIndex = 57;
            this.connectButton.Text = "&Connect";
            this.connectButton.UseVisualStyleBackColor = true;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);

            // videoResolutionsCombo
            this.videoResolutionsCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.videoResolutionsCombo.FormattingEnabled = true;
            this.videoResolutionsCombo.Location = new Point(1112, 325);
            this.videoResolutionsCombo.Name = "videoResolutionsCombo";
            this.videoResolutionsCombo.Size = new Size(99, 21);
            this.videoResolutionsCombo.TabIndex = 56;
            this.videoResolutionsCombo.SelectedIndexChanged += new System.EventHandler(this.videoResolutionsCombo_SelectedIndexChanged);

            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new Point(1023, 329);
            this.label11.Name = "label11";
            this.label11.Size = new Size(83, 13);
            this.label11.TabIndex = 55;
            this.label11.Text = "Video resoluton:";

            // devicesCombo
            this.devicesCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.devicesCombo.FormattingEnabled = true;
            this.devicesCombo.Location = new Point(1112, 301);
            this.devicesCombo.Name = "devicesCombo";
            this.devicesCombo.Size = new Size(140, 21);
            this.devicesCombo.TabIndex = 54;
            this.devicesCombo.SelectedIndexChanged += new System.EventHandler(this.devicesCombo_SelectedIndexChanged);
            this.devicesCombo.Click += new System.EventHandler(this.devicesCombo_Click);

            // label12
            this.label12.AutoSize = true;
            this.label12.Location = new Point(1023, 304);
            this.label12.Name = "label12";
            this.label12.Size = new Size(77, 13);
            this.label12.TabIndex = 53;
            this.label12.Text = "Video devices:";

            // videoSourcePlayer
            this.videoSourcePlayer.Location = new Point(0, 0);
            this.videoSourcePlayer.Name = "videoSourcePlayer";
            this.videoSourcePlayer.Size = new Size(0, 0);
            this.videoSourcePlayer.TabIndex = 0;
            this.videoSourcePlayer.VideoSource = null;

            // panel2
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.Controls.Add(this.videoSourcePlayer1);
            this.panel2.Location = new Point(1020, 47);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(324, 245);
            this.panel2.TabIndex = 60;

            // videoSourcePlayer1
            this.videoSourcePlayer1.AutoSizeControl = true;
            this.videoSourcePlayer1.Location = new Point(1, 1);
            this.videoSourcePlayer1.Name = "videoSourcePlayer1";
            this.videoSourcePlayer1.Size = new Size(322, 242);
            this.videoSourcePlayer1.TabIndex = 0;
            this.videoSourcePlayer1.Text = "videoSourcePlayer1";
            this.videoSourcePlayer1.VideoSource = null;
            this.videoSourcePlayer1.NewFrame += new AForge.Controls.VideoSourcePlayer.NewFrameHandler(this.videoSourcePlayer1_NewFrame);

            // labelSerial
            this.labelSerial.AutoSize = true;
            this.labelSerial.Location = new Point(451, 525);
            this.labelSerial.Name = "labelSerial";
            this.labelSerial.Size = new Size(67, 13);
            this.labelSerial.TabIndex = 62;
            this.labelSerial.Text = "Pic - Serial #";

            // textBoxSerial
            this.textBoxSerial.Location = new Point(438, 545);
            this.textBoxSerial.Name = "textBoxSerial";
            this.textBoxSerial.Size = new Size(97, 20);
            this.textBoxSerial.TabIndex = 63;
            this.textBoxSerial.Text = "ESL150000";
            this.textBoxSerial.TextAlign = HorizontalAlignment.Center;

            // Mesages_USB_Recebidos
            this.Mesages_USB_Recebidos.BackColor = Color.Moccasin;
            this.Mesages_USB_Recebidos.FormattingEnabled = true;
            this.Mesages_USB_Recebidos.Location = new Point(782, 47);
            this.Mesages_USB_Recebidos.Name = "Mesages_USB_Recebidos";
            this.Mesages_USB_Recebidos.ScrollAlwaysVisible = true;
            this.Mesages_USB_Recebidos.Size = new Size(235, 264);
            this.Mesages_USB_Recebidos.TabIndex = 64;

            // label15
            this.label15.AutoSize = true;
            this.label15.Location = new Point(588, 32);
            this.label15.Name = "label15";
            this.label15.Size = new Size(152, 13);
            this.label15.TabIndex = 65;
            this.label15.Text = "Mensagens Enviadas Via USB";

            // label16
            this.label16.AutoSize = true;
            this.label16.Location = new Point(818, 32);
            this.label16.Name = "label16";
            this.label16.Size = new Size(159, 13);
            this.label16.TabIndex = 66;
            this.label16.Text = "Mensagens Recebidas Via USB";

            // label17
            this.label17.AutoSize = true;
            this.label17.Location = new Point(1107, 32);
            this.label17.Name = "label17";
            this.label17.Size = new Size(166, 13);
            this.label17.TabIndex = 67;
            this.label17.Text = "Camera de Vídeo - Olho Paciente";

            // buttonLerSerial
            this.buttonLerSerial.Location = new Point(437, 574);
            this.buttonLerSerial.Name = "buttonLerSerial";
            this.buttonLerSerial.Size = new Size(101, 23);
            this.buttonLerSerial.TabIndex = 68;
            this.buttonLerSerial.Text = "Ler Serial";
            this.buttonLerSerial.UseVisualStyleBackColor = true;
            this.buttonLerSerial.Click += new System.EventHandler(this.buttonLerSerial_Click);

            // buttonGravarIniCamera
            this.buttonGravarIniCamera.Location = new Point(1256, 300);
            this.buttonGravarIniCamera.Name = "buttonGravarIniCamera";
            this.buttonGravarIniCamera.Size = new Size(87, 23);
            this.buttonGravarIniCamera.TabIndex = 70;
            this.buttonGravarIniCamera.Text = "Gravar Ini";
            this.buttonGravarIniCamera.UseVisualStyleBackColor = true;
            this.buttonGravarIniCamera.Click += new System.EventHandler(this.buttonGravarIniCamera_Click);

            // button8
            this.button8.Location = new Point(905, 322);
            this.button8.Name = "button8";
            this.button8.Size = new Size(112, 24);
            this.button8.TabIndex = 71;
            this.button8.Text = "Configura Câmera";
            this.button8.UseVisualStyleBackColor = true;
            this.button8.Click += new System.EventHandler(this.button8_Click);

            // Principal
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.SteelBlue;
            this.ClientSize = new Size(1348, 691);
            this.Controls.Add(this.button8);
            this.Controls.Add(this.buttonGravarIniCamera);
            this.Controls.Add(this.buttonGravarSerial);
            this.Controls.Add(this.buttonLerSerial);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.Mesages_USB_Recebidos);
            this.Controls.Add(this.textBoxSerial);
            this.Controls.Add(this.labelSerial);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.disconnectButton);
            this.Controls.Add(this.connectButton);
            this.Controls.Add(this.videoResolutionsCombo);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.devicesCombo);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.groupBox10);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.gBMotores);
            this.Controls.Add(this.gBEstimulo);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.textboxQtdeLoop);
            this.Controls.Add(this.checkLoop);
            this.Controls.Add(this.buttonInterromper);
            this.Controls.Add(this.listBoxListaComandos);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btArquivo);
            this.Controls.Add(this.buttonPausar);
            this.Controls.Add(this.camp);
            this.Controls.Add(this.btIniciar);
            this.Controls.Add(this.textboxComando);
            this.Controls.Add(this.buttonAddListComandos);
            this.Controls.Add(this.buttonEnviaSimples);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.CONECTAR_DISPOSITIVO);
            this.Controls.Add(this.Mesages_USB_Enviados);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Principal";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Software de Serviço para Solaris";
            this.FormClosing += new FormClosingEventHandler(this.Principal_FormClosing);
            this.Load += new System.EventHandler(this.Principal_Load);
            this.KeyDown += new KeyEventHandler(this.Principal_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.tabPageMapeamento.ResumeLayout(false);
            this.groupBoxControle.ResumeLayout(false);
            this.groupBoxControle.PerformLayout();
            this.tPServo_Motores.ResumeLayout(false);
            this.gBCor.ResumeLayout(false);
            this.gBCor.PerformLayout();
            this.gBTamanho.ResumeLayout(false);
            this.gBTamanho.PerformLayout();
            this.camp.ResumeLayout(false);
            this.tabPageCalibracao.ResumeLayout(false);
            this.groupBoxCupulaAmarela.ResumeLayout(false);
            this.groupBoxCupulaBranca.ResumeLayout(false);
            this.groupBoxEstimuloAzul.ResumeLayout(false);
            this.groupBoxEstVerde.ResumeLayout(false);
            this.groupBoxEstVermelho.ResumeLayout(false);
            this.groupBoxEstBranco.ResumeLayout(false);
            this.gBEstimulo.ResumeLayout(false);
            this.gBTamanho_Estimulo.ResumeLayout(false);
            this.gBTamanho_Estimulo.PerformLayout();
            this.gBCor_Estimulo.ResumeLayout(false);
            this.gBCor_Estimulo.PerformLayout();
            this.gBMotores.ResumeLayout(false);
            this.gBFases.ResumeLayout(false);
            this.gBFases.PerformLayout();
            this.gBModo_Motores.ResumeLayout(false);
            this.gBModo_Motores.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ListBox Mesages_USB_Enviados;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem archivoToolStripMenuItem;
        private ToolStripMenuItem mapeamentoAvançadoToolStripMenuItem;
        private ToolStripMenuItem examesToolStripMenuItem;
        private ToolStripMenuItem cameraToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem salirToolStripMenuItem;
        private ToolStripMenuItem configuraçãoDoIniToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemLocalArquivo;
        private ToolStripMenuItem enviarAtualizarDeIniParaServidorToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel tsslbVersionSoftware;
        private ToolStripStatusLabel toolStripStatus_FirmWare;
        private ToolTip MENSAJE_TOOL;
        private Controle.TrackAd trackAdTempoExposicao;
        private Controle.TrackAd trackAdTempoEspera;
        private Button buttonGravarSerial;
        private System.Windows.Forms.Timer timer1;
        private Button buttonEnviaSimples;
        private Button CONECTAR_DISPOSITIVO;
        private Button buttonAddListComandos;
        private Button btIniciar;
        private Button btArquivo;
        private GroupBox groupBox1;
        private Controle.TrackAd trackAdIntensidade_Cupula;
        private GroupBox groupBox12;
        private RadioButton rbCupula_Amarela;
        private RadioButton rBCupula_Branca;
        private Button button_SLeft;
        private Button button_SRight;
        private Button button_SUp;
        private Button button_SDown;
        private Button button_SCenter;
        private ListBox listBoxListaComandos;
        private TextBox textboxComando;
        private Button buttonPausar;
        private Button buttonInterromper;
        private CheckBox checkLoop;
        private TextBox textboxQtdeLoop;
        private System.IO.Ports.SerialPort serialPort1;
        private BackgroundWorker backgroundWorker1;
        private TabPage tabPageMapeamento;
        private GroupBox groupBoxControle;
        private Label label19;
        private Label label7;
        private Button button1;
        private Button button4;
        private Button button5;
        private Button button6;
        private Button button7;
        private Button bTGravar_Ini;
        private Button bTLer_Sensores;
        private Button button9;
        private Label label14;
        private Label label13;
        private Label label6;
        private Label label5;
        private Label label4;
        private TextBox tBSDCY;
        private TextBox tBSDCX;
        private TextBox tBSRCY;
        private TextBox tBSRCX;
        private TextBox tBSCCY;
        private TextBox tBSCCX;
        private TextBox tBSLCY;
        private TextBox tBSLCX;
        private TextBox tBSUCY;
        private TextBox tBSUCX;
        private TextBox tBCoordenadaY;
        private TextBox tBCoordenadaX;
        private Button button3;
        private Label label3;
        private Label label2;
        private TextBox textBoxMapYRC;
        private TextBox textBoxMapXRC;
        private Button buttonPosicionaCentro;
        private Button buttonGravarCentro;
        private TextBox textBoxMapPosY;
        private Label label27;
        private TextBox textBoxMapPosX;
        private Label label28;
        private Button button11;
        private TextBox textBoxMapY;
        private TextBox textBoxMapX;
        private Button buttonLeftDown;
        private Button buttonMapRightDown;
        private Button buttonMapLeftUp;
        private Button buttonMapRightUp;
        private Button buttonMapUp;
        private Label label26;
        private Button buttonMapLeft;
        private TextBox textBoxMapRes;
        private Button button16;
        private Button buttonMapDown;
        private Button button12;
        private Button buttonMapRight;
        private TabPage tPServo_Motores;
        private Button buttonGravarPwmsIni;
        private GroupBox gBCor;
        private Controle.TrackAd trackAdPWM_Servo_Estimulo;
        private TextBox tBPWM_Servo_Estimulo_Vermelho;
        private TextBox tBPWM_Servo_Estimulo_Verde;
        private TextBox tBPWM_Servo_Estimulo_Azul;
        private TextBox tBPWM_Servo_Estimulo_Branco;
        private RadioButton rBServo_Estimulo_Vermelho;
        private RadioButton rBServo_Estimulo_Verde;
        private RadioButton rBServo_Estimulo_Azul;
        private RadioButton rBServo_Estimulo_Branco;
        private GroupBox gBTamanho;
        private Controle.TrackAd trackAdPWM_Servo_Tamanho;
        private TextBox tBPWM_Servo_TamanhoV;
        private TextBox tBPWM_Servo_TamanhoIV;
        private TextBox tBPWM_Servo_TamanhoII;
        private TextBox tBPWM_Servo_TamanhoI;
        private TextBox tBPWM_Servo_TamanhoIII;
        private RadioButton rBServo_TamanhoV;
        private RadioButton rBServo_TamanhoIV;
        private RadioButton rBServo_TamanhoIII;
        private RadioButton rBServo_TamanhoII;
        private RadioButton rBServo_TamanhoI;
        private Button bTGravarPIC;
        private TabControl camp;
        private TabPage tabPageCalibracao;
        private GroupBox groupBoxCupulaAmarela;
        private Controle.TrackAd trackAdCupAmarelaIntensidade;
        private GroupBox groupBoxCupulaBranca;
        private Controle.TrackAd trackAdCupBrancaLow;
        private Controle.TrackAd trackAdCupBrancaHigh;
        private Button buttonLerIniCalibracao;
        private Button buttonGravarIniCalibracao;
        private GroupBox groupBoxEstimuloAzul;
        private Controle.TrackAd trackAdAzulEst1;
        private Controle.TrackAd trackAdAzulEst2;
        private GroupBox groupBoxEstVerde;
        private Controle.TrackAd trackAdVerdeEst1;
        private Controle.TrackAd trackAdVerdeEst2;
        private GroupBox groupBoxEstVermelho;
        private Controle.TrackAd trackAdVermelhoEst1;
        private Controle.TrackAd trackAdVermelhoEst2;
        private GroupBox groupBoxEstBranco;
        private Controle.TrackAd trackAdBrancoEst1;
        private Controle.TrackAd trackAdBrancoEst2;
        private Button button2;
        private GroupBox gBEstimulo;
        private Controle.TrackAd trackAdMudancaEstagio;
        private Controle.TrackAd trackAdAtenuacao_Estimulo;
        private GroupBox gBTamanho_Estimulo;
        private RadioButton rBTamanhoV;
        private RadioButton rBTamanhoIV;
        private RadioButton rBTamanhoIII;
        private RadioButton rBTamanhoII;
        private RadioButton rBTamanhoI;
        private GroupBox gBCor_Estimulo;
        private RadioButton rBEstimulo_Vermelho;
        private RadioButton rBEstimulo_Verde;
        private RadioButton rBEstimulo_Azul;
        private RadioButton rBEstimulo_Branco;
        private GroupBox gBMotores;
        private GroupBox gBFases;
        private RadioButton rdFree;
        private RadioButton rdHold;
        private Controle.TrackAd trackAdDelay_Motor;
        private Controle.TrackAd trackAdFolga;
        private Controle.TrackAd trackAdTx_Dec;
        private GroupBox gBModo_Motores;
        private RadioButton rBModo_Half;
        private RadioButton rBModoFull;
        private GroupBox groupBox6;
        private RadioButton radioButtonSemFixacao;
        private RadioButton rDFixLateralDir;
        private RadioButton rDFixLateralEsq;
        private RadioButton rDFixDiamante;
        private RadioButton rDFixCentral;
        private GroupBox groupBox7;
        private Button bTQueixeira_Down;
        private Button bTQueixeira_Up;
        private GroupBox groupBox10;
        private Label label18;
        private TextBox tBPos_Limite_Motor_Y;
        private TextBox tBPos_Limite_Motor_X;
        private Label label10;
        private Label label9;
        private TextBox tBCOORDY;
        private TextBox tBCOORDX;
        private TextBox tBPOSY;
        private TextBox tBPOSX;
        private Label label1;
        private Label label8;
        private Button disconnectButton;
        private Button connectButton;
        private ComboBox videoResolutionsCombo;
        private Label label11;
        private ComboBox devicesCombo;
        private Label label12;
        private AForge.Controls.VideoSourcePlayer videoSourcePlayer;
        private Panel panel2;
        private AForge.Controls.VideoSourcePlayer videoSourcePlayer1;
        private Label labelSerial;
        private TextBox textBoxSerial;
        private ListBox Mesages_USB_Recebidos;
        private Label label15;
        private Label label16;
        private Label label17;
        private Button buttonLerSerial;
        private Button buttonGravarIniCamera;
        private Button button8;
    }
}
