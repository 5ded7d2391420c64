namespace ServiceSolaris
{
    partial class MapeamentoAvancado
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapeamentoAvancado));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxControle = new System.Windows.Forms.GroupBox();
            this.buttonGerar24 = new System.Windows.Forms.Button();
            this.textBoxIndice = new System.Windows.Forms.TextBox();
            this.labelIndice = new System.Windows.Forms.Label();
            this.buttonHome = new System.Windows.Forms.Button();
            this.listBoxCoordenadas = new System.Windows.Forms.ListBox();
            this.buttonGravar = new System.Windows.Forms.Button();
            this.labelEstrategia = new System.Windows.Forms.Label();
            this.comboBoxPrograma = new System.Windows.Forms.ComboBox();
            this.buttonLeftDown = new System.Windows.Forms.Button();
            this.buttonMapRightDown = new System.Windows.Forms.Button();
            this.buttonMapLeftUp = new System.Windows.Forms.Button();
            this.buttonMapRightUp = new System.Windows.Forms.Button();
            this.buttonMapUp = new System.Windows.Forms.Button();
            this.label26 = new System.Windows.Forms.Label();
            this.buttonMapLeft = new System.Windows.Forms.Button();
            this.textBoxMapRes = new System.Windows.Forms.TextBox();
            this.buttonMapDown = new System.Windows.Forms.Button();
            this.buttonMapRight = new System.Windows.Forms.Button();
            this.groupBoxCoordPassos = new System.Windows.Forms.GroupBox();
            this.buttonIrPassos = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxY = new System.Windows.Forms.TextBox();
            this.textBoxX = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBoxCoordAng = new System.Windows.Forms.GroupBox();
            this.buttonIrAng = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxFi = new System.Windows.Forms.TextBox();
            this.textBoxTeta = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBoxMapa = new System.Windows.Forms.PictureBox();
            this.buttonPlotarRandom = new System.Windows.Forms.Button();
            this.buttonPlotarSeq = new System.Windows.Forms.Button();
            this.buttonParar = new System.Windows.Forms.Button();
            this.buttonAjuda = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.lbAviso = new System.Windows.Forms.Label();
            this.lbCorEst = new System.Windows.Forms.Label();
            this.lbCorCup = new System.Windows.Forms.Label();
            this.lbTamEst = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.groupBoxControle.SuspendLayout();
            this.groupBoxCoordPassos.SuspendLayout();
            this.groupBoxCoordAng.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMapa)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Moccasin;
            this.panel1.Controls.Add(this.groupBoxControle);
            this.panel1.Controls.Add(this.groupBoxCoordPassos);
            this.panel1.Controls.Add(this.groupBoxCoordAng);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(363, 600);
            this.panel1.TabIndex = 0;
            // 
            // groupBoxControle
            // 
            this.groupBoxControle.BackColor = System.Drawing.Color.Moccasin;
            this.groupBoxControle.Controls.Add(this.buttonGerar24);
            this.groupBoxControle.Controls.Add(this.textBoxIndice);
            this.groupBoxControle.Controls.Add(this.labelIndice);
            this.groupBoxControle.Controls.Add(this.buttonHome);
            this.groupBoxControle.Controls.Add(this.listBoxCoordenadas);
            this.groupBoxControle.Controls.Add(this.buttonGravar);
            this.groupBoxControle.Controls.Add(this.labelEstrategia);
            this.groupBoxControle.Controls.Add(this.comboBoxPrograma);
            this.groupBoxControle.Controls.Add(this.buttonLeftDown);
            this.groupBoxControle.Controls.Add(this.buttonMapRightDown);
            this.groupBoxControle.Controls.Add(this.buttonMapLeftUp);
            this.groupBoxControle.Controls.Add(this.buttonMapRightUp);
            this.groupBoxControle.Controls.Add(this.buttonMapUp);
            this.groupBoxControle.Controls.Add(this.label26);
            this.groupBoxControle.Controls.Add(this.buttonMapLeft);
            this.groupBoxControle.Controls.Add(this.textBoxMapRes);
            this.groupBoxControle.Controls.Add(this.buttonMapDown);
            this.groupBoxControle.Controls.Add(this.buttonMapRight);
            this.groupBoxControle.Location = new System.Drawing.Point(18, 145);
            this.groupBoxControle.Name = "groupBoxControle";
            this.groupBoxControle.Size = new System.Drawing.Size(329, 439);
            this.groupBoxControle.TabIndex = 2;
            this.groupBoxControle.TabStop = false;
            this.groupBoxControle.Text = "Controle";
            // 
            // buttonGerar24
            // 
            this.buttonGerar24.Location = new System.Drawing.Point(217, 127);
            this.buttonGerar24.Name = "buttonGerar24";
            this.buttonGerar24.Size = new System.Drawing.Size(83, 23);
            this.buttonGerar24.TabIndex = 30;
            this.buttonGerar24.Text = "Gerar 24º";
            this.buttonGerar24.UseVisualStyleBackColor = true;
            this.buttonGerar24.Click += new System.EventHandler(this.buttonGerar24_Click);
            // 
            // textBoxIndice
            // 
            this.textBoxIndice.Location = new System.Drawing.Point(177, 97);
            this.textBoxIndice.Name = "textBoxIndice";
            this.textBoxIndice.Size = new System.Drawing.Size(34, 20);
            this.textBoxIndice.TabIndex = 9;
            this.textBoxIndice.Text = "0";
            // 
            // labelIndice
            // 
            this.labelIndice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelIndice.Location = new System.Drawing.Point(125, 98);
            this.labelIndice.Name = "labelIndice";
            this.labelIndice.Size = new System.Drawing.Size(46, 17);
            this.labelIndice.TabIndex = 29;
            this.labelIndice.Text = "Índice";
            this.labelIndice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonHome
            // 
            this.buttonHome.Location = new System.Drawing.Point(52, 55);
            this.buttonHome.Name = "buttonHome";
            this.buttonHome.Size = new System.Drawing.Size(30, 30);
            this.buttonHome.TabIndex = 15;
            this.buttonHome.Text = "H";
            this.buttonHome.UseVisualStyleBackColor = true;
            this.buttonHome.Click += new System.EventHandler(this.buttonHome_Click);
            // 
            // listBoxCoordenadas
            // 
            this.listBoxCoordenadas.FormattingEnabled = true;
            this.listBoxCoordenadas.Location = new System.Drawing.Point(6, 166);
            this.listBoxCoordenadas.Name = "listBoxCoordenadas";
            this.listBoxCoordenadas.Size = new System.Drawing.Size(317, 264);
            this.listBoxCoordenadas.TabIndex = 21;
            this.listBoxCoordenadas.SelectedIndexChanged += new System.EventHandler(this.listBoxCoordenadas_SelectedIndexChanged);
            // 
            // buttonGravar
            // 
            this.buttonGravar.Location = new System.Drawing.Point(128, 126);
            this.buttonGravar.Name = "buttonGravar";
            this.buttonGravar.Size = new System.Drawing.Size(83, 23);
            this.buttonGravar.TabIndex = 10;
            this.buttonGravar.Text = "Gr&avar";
            this.buttonGravar.UseVisualStyleBackColor = true;
            this.buttonGravar.Click += new System.EventHandler(this.buttonGravar_Click);
            // 
            // labelEstrategia
            // 
            this.labelEstrategia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelEstrategia.Location = new System.Drawing.Point(124, 19);
            this.labelEstrategia.Name = "labelEstrategia";
            this.labelEstrategia.Size = new System.Drawing.Size(199, 17);
            this.labelEstrategia.TabIndex = 10;
            this.labelEstrategia.Text = "Estratégia";
            this.labelEstrategia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxPrograma
            // 
            this.comboBoxPrograma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrograma.FormattingEnabled = true;
            this.comboBoxPrograma.Items.AddRange(new object[] {
            "MCD",
            "MCE",
            "C30",
            "C24OD",
            "C24OS",
            "C3060",
            "C10",
            "MACULA"});
            this.comboBoxPrograma.Location = new System.Drawing.Point(128, 39);
            this.comboBoxPrograma.Name = "comboBoxPrograma";
            this.comboBoxPrograma.Size = new System.Drawing.Size(131, 21);
            this.comboBoxPrograma.TabIndex = 8;
            this.comboBoxPrograma.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.comboBoxPrograma.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTeta_KeyDown);
            // 
            // buttonLeftDown
            // 
            this.buttonLeftDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonLeftDown.BackgroundImage")));
            this.buttonLeftDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonLeftDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonLeftDown.Location = new System.Drawing.Point(16, 91);
            this.buttonLeftDown.Name = "buttonLeftDown";
            this.buttonLeftDown.Size = new System.Drawing.Size(30, 30);
            this.buttonLeftDown.TabIndex = 17;
            this.buttonLeftDown.UseVisualStyleBackColor = true;
            this.buttonLeftDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonLeftDown_MouseDown);
            // 
            // buttonMapRightDown
            // 
            this.buttonMapRightDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonMapRightDown.BackgroundImage")));
            this.buttonMapRightDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonMapRightDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonMapRightDown.Location = new System.Drawing.Point(88, 91);
            this.buttonMapRightDown.Name = "buttonMapRightDown";
            this.buttonMapRightDown.Size = new System.Drawing.Size(30, 30);
            this.buttonMapRightDown.TabIndex = 19;
            this.buttonMapRightDown.UseVisualStyleBackColor = true;
            this.buttonMapRightDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMapRightDown_MouseDown);
            // 
            // buttonMapLeftUp
            // 
            this.buttonMapLeftUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonMapLeftUp.BackgroundImage")));
            this.buttonMapLeftUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonMapLeftUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonMapLeftUp.Location = new System.Drawing.Point(16, 19);
            this.buttonMapLeftUp.Name = "buttonMapLeftUp";
            this.buttonMapLeftUp.Size = new System.Drawing.Size(30, 30);
            this.buttonMapLeftUp.TabIndex = 11;
            this.buttonMapLeftUp.UseVisualStyleBackColor = true;
            this.buttonMapLeftUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMapLeftUp_MouseDown);
            // 
            // buttonMapRightUp
            // 
            this.buttonMapRightUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonMapRightUp.BackgroundImage")));
            this.buttonMapRightUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonMapRightUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonMapRightUp.Location = new System.Drawing.Point(88, 19);
            this.buttonMapRightUp.Name = "buttonMapRightUp";
            this.buttonMapRightUp.Size = new System.Drawing.Size(30, 30);
            this.buttonMapRightUp.TabIndex = 13;
            this.buttonMapRightUp.UseVisualStyleBackColor = true;
            this.buttonMapRightUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMapRightUp_MouseDown);
            // 
            // buttonMapUp
            // 
            this.buttonMapUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonMapUp.BackgroundImage")));
            this.buttonMapUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonMapUp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonMapUp.Location = new System.Drawing.Point(52, 19);
            this.buttonMapUp.Name = "buttonMapUp";
            this.buttonMapUp.Size = new System.Drawing.Size(30, 30);
            this.buttonMapUp.TabIndex = 12;
            this.buttonMapUp.UseVisualStyleBackColor = true;
            this.buttonMapUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMapUp_MouseDown);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(13, 133);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(64, 13);
            this.label26.TabIndex = 20;
            this.label26.Text = "Resolução: ";
            // 
            // buttonMapLeft
            // 
            this.buttonMapLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonMapLeft.BackgroundImage")));
            this.buttonMapLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonMapLeft.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonMapLeft.Location = new System.Drawing.Point(16, 55);
            this.buttonMapLeft.Name = "buttonMapLeft";
            this.buttonMapLeft.Size = new System.Drawing.Size(30, 30);
            this.buttonMapLeft.TabIndex = 14;
            this.buttonMapLeft.UseVisualStyleBackColor = true;
            this.buttonMapLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMapLeft_MouseDown);
            // 
            // textBoxMapRes
            // 
            this.textBoxMapRes.Location = new System.Drawing.Point(82, 129);
            this.textBoxMapRes.Name = "textBoxMapRes";
            this.textBoxMapRes.Size = new System.Drawing.Size(35, 20);
            this.textBoxMapRes.TabIndex = 20;
            this.textBoxMapRes.Text = "0001";
            this.textBoxMapRes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxMapRes.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DesativarModoTeclado);
            this.textBoxMapRes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTeta_KeyDown);
            this.textBoxMapRes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InvalidarTexto);
            // 
            // buttonMapDown
            // 
            this.buttonMapDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonMapDown.BackgroundImage")));
            this.buttonMapDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonMapDown.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonMapDown.Location = new System.Drawing.Point(52, 91);
            this.buttonMapDown.Name = "buttonMapDown";
            this.buttonMapDown.Size = new System.Drawing.Size(30, 30);
            this.buttonMapDown.TabIndex = 18;
            this.buttonMapDown.UseVisualStyleBackColor = true;
            this.buttonMapDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMapDown_MouseDown);
            // 
            // buttonMapRight
            // 
            this.buttonMapRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonMapRight.BackgroundImage")));
            this.buttonMapRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.buttonMapRight.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonMapRight.Location = new System.Drawing.Point(88, 55);
            this.buttonMapRight.Name = "buttonMapRight";
            this.buttonMapRight.Size = new System.Drawing.Size(30, 30);
            this.buttonMapRight.TabIndex = 16;
            this.buttonMapRight.UseVisualStyleBackColor = true;
            this.buttonMapRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonMapRight_MouseDown);
            // 
            // groupBoxCoordPassos
            // 
            this.groupBoxCoordPassos.BackColor = System.Drawing.Color.Moccasin;
            this.groupBoxCoordPassos.Controls.Add(this.buttonIrPassos);
            this.groupBoxCoordPassos.Controls.Add(this.label2);
            this.groupBoxCoordPassos.Controls.Add(this.textBoxY);
            this.groupBoxCoordPassos.Controls.Add(this.textBoxX);
            this.groupBoxCoordPassos.Controls.Add(this.label3);
            this.groupBoxCoordPassos.Location = new System.Drawing.Point(18, 73);
            this.groupBoxCoordPassos.Name = "groupBoxCoordPassos";
            this.groupBoxCoordPassos.Size = new System.Drawing.Size(329, 66);
            this.groupBoxCoordPassos.TabIndex = 1;
            this.groupBoxCoordPassos.TabStop = false;
            this.groupBoxCoordPassos.Text = "Coordenadas em passos";
            // 
            // buttonIrPassos
            // 
            this.buttonIrPassos.Location = new System.Drawing.Point(199, 36);
            this.buttonIrPassos.Name = "buttonIrPassos";
            this.buttonIrPassos.Size = new System.Drawing.Size(60, 23);
            this.buttonIrPassos.TabIndex = 7;
            this.buttonIrPassos.Text = "Ir";
            this.buttonIrPassos.UseVisualStyleBackColor = true;
            this.buttonIrPassos.Click += new System.EventHandler(this.buttonIrPassos_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(112, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 19);
            this.label2.TabIndex = 9;
            this.label2.Text = "Y";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxY
            // 
            this.textBoxY.Location = new System.Drawing.Point(112, 38);
            this.textBoxY.Name = "textBoxY";
            this.textBoxY.Size = new System.Drawing.Size(76, 20);
            this.textBoxY.TabIndex = 6;
            this.textBoxY.Text = "0";
            this.textBoxY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxY.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DesativarModoTeclado);
            this.textBoxY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTeta_KeyDown);
            this.textBoxY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InvalidarTexto);
            // 
            // textBoxX
            // 
            this.textBoxX.Location = new System.Drawing.Point(6, 38);
            this.textBoxX.Name = "textBoxX";
            this.textBoxX.Size = new System.Drawing.Size(76, 20);
            this.textBoxX.TabIndex = 4;
            this.textBoxX.Text = "0";
            this.textBoxX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxX.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DesativarModoTeclado);
            this.textBoxX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTeta_KeyDown);
            this.textBoxX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InvalidarTexto);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 19);
            this.label3.TabIndex = 7;
            this.label3.Text = "X";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBoxCoordAng
            // 
            this.groupBoxCoordAng.BackColor = System.Drawing.Color.Moccasin;
            this.groupBoxCoordAng.Controls.Add(this.buttonIrAng);
            this.groupBoxCoordAng.Controls.Add(this.label5);
            this.groupBoxCoordAng.Controls.Add(this.textBoxFi);
            this.groupBoxCoordAng.Controls.Add(this.textBoxTeta);
            this.groupBoxCoordAng.Controls.Add(this.label1);
            this.groupBoxCoordAng.Location = new System.Drawing.Point(18, 3);
            this.groupBoxCoordAng.Name = "groupBoxCoordAng";
            this.groupBoxCoordAng.Size = new System.Drawing.Size(329, 64);
            this.groupBoxCoordAng.TabIndex = 0;
            this.groupBoxCoordAng.TabStop = false;
            this.groupBoxCoordAng.Text = "Coordenadas Angulares";
            // 
            // buttonIrAng
            // 
            this.buttonIrAng.Location = new System.Drawing.Point(199, 36);
            this.buttonIrAng.Name = "buttonIrAng";
            this.buttonIrAng.Size = new System.Drawing.Size(60, 23);
            this.buttonIrAng.TabIndex = 0;
            this.buttonIrAng.Text = "Ir";
            this.buttonIrAng.UseVisualStyleBackColor = true;
            this.buttonIrAng.Click += new System.EventHandler(this.buttonIrAng_Click);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(112, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 19);
            this.label5.TabIndex = 5;
            this.label5.Text = "ɸ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBoxFi
            // 
            this.textBoxFi.Location = new System.Drawing.Point(112, 38);
            this.textBoxFi.Name = "textBoxFi";
            this.textBoxFi.Size = new System.Drawing.Size(76, 20);
            this.textBoxFi.TabIndex = 2;
            this.textBoxFi.Text = "0";
            this.textBoxFi.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxFi.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DesativarModoTeclado);
            this.textBoxFi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTeta_KeyDown);
            this.textBoxFi.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InvalidarTexto);
            // 
            // textBoxTeta
            // 
            this.textBoxTeta.Location = new System.Drawing.Point(6, 38);
            this.textBoxTeta.Name = "textBoxTeta";
            this.textBoxTeta.Size = new System.Drawing.Size(76, 20);
            this.textBoxTeta.TabIndex = 1;
            this.textBoxTeta.Text = "0";
            this.textBoxTeta.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxTeta.MouseClick += new System.Windows.Forms.MouseEventHandler(this.DesativarModoTeclado);
            this.textBoxTeta.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTeta_KeyDown);
            this.textBoxTeta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.InvalidarTexto);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 19);
            this.label1.TabIndex = 2;
            this.label1.Text = "ɵ";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBoxMapa
            // 
            this.pictureBoxMapa.BackColor = System.Drawing.Color.Moccasin;
            this.pictureBoxMapa.Location = new System.Drawing.Point(390, 12);
            this.pictureBoxMapa.Name = "pictureBoxMapa";
            this.pictureBoxMapa.Size = new System.Drawing.Size(600, 600);
            this.pictureBoxMapa.TabIndex = 1;
            this.pictureBoxMapa.TabStop = false;
            this.pictureBoxMapa.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMapa_MouseClick);
            // 
            // buttonPlotarRandom
            // 
            this.buttonPlotarRandom.Location = new System.Drawing.Point(996, 12);
            this.buttonPlotarRandom.Name = "buttonPlotarRandom";
            this.buttonPlotarRandom.Size = new System.Drawing.Size(130, 61);
            this.buttonPlotarRandom.TabIndex = 7;
            this.buttonPlotarRandom.Text = "Plotar Random";
            this.buttonPlotarRandom.UseVisualStyleBackColor = true;
            this.buttonPlotarRandom.Click += new System.EventHandler(this.buttonPlotarRandom_Click);
            // 
            // buttonPlotarSeq
            // 
            this.buttonPlotarSeq.Location = new System.Drawing.Point(996, 79);
            this.buttonPlotarSeq.Name = "buttonPlotarSeq";
            this.buttonPlotarSeq.Size = new System.Drawing.Size(130, 61);
            this.buttonPlotarSeq.TabIndex = 8;
            this.buttonPlotarSeq.Text = "Plotar Sequencia";
            this.buttonPlotarSeq.UseVisualStyleBackColor = true;
            this.buttonPlotarSeq.Click += new System.EventHandler(this.buttonPlotarSeq_Click);
            // 
            // buttonParar
            // 
            this.buttonParar.Location = new System.Drawing.Point(996, 284);
            this.buttonParar.Name = "buttonParar";
            this.buttonParar.Size = new System.Drawing.Size(130, 61);
            this.buttonParar.TabIndex = 9;
            this.buttonParar.Text = "Parar";
            this.buttonParar.UseVisualStyleBackColor = true;
            this.buttonParar.Click += new System.EventHandler(this.buttonParar_Click);
            // 
            // buttonAjuda
            // 
            this.buttonAjuda.Location = new System.Drawing.Point(1051, 589);
            this.buttonAjuda.Name = "buttonAjuda";
            this.buttonAjuda.Size = new System.Drawing.Size(75, 23);
            this.buttonAjuda.TabIndex = 10;
            this.buttonAjuda.Text = "Ajuda";
            this.buttonAjuda.UseVisualStyleBackColor = true;
            this.buttonAjuda.Click += new System.EventHandler(this.buttonAjuda_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(996, 149);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(130, 63);
            this.button1.TabIndex = 11;
            this.button1.Text = "Exames Contínuos";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // lbAviso
            // 
            this.lbAviso.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbAviso.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lbAviso.Location = new System.Drawing.Point(573, 275);
            this.lbAviso.Name = "lbAviso";
            this.lbAviso.Size = new System.Drawing.Size(241, 72);
            this.lbAviso.TabIndex = 13;
            this.lbAviso.Text = "Estimulo no Centro !";
            this.lbAviso.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbAviso.Visible = false;
            // 
            // lbCorEst
            // 
            this.lbCorEst.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCorEst.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lbCorEst.Location = new System.Drawing.Point(12, 627);
            this.lbCorEst.Name = "lbCorEst";
            this.lbCorEst.Size = new System.Drawing.Size(241, 56);
            this.lbCorEst.TabIndex = 16;
            this.lbCorEst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbCorCup
            // 
            this.lbCorCup.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbCorCup.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lbCorCup.Location = new System.Drawing.Point(736, 627);
            this.lbCorCup.Name = "lbCorCup";
            this.lbCorCup.Size = new System.Drawing.Size(241, 56);
            this.lbCorCup.TabIndex = 17;
            this.lbCorCup.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbTamEst
            // 
            this.lbTamEst.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTamEst.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lbTamEst.Location = new System.Drawing.Point(396, 627);
            this.lbTamEst.Name = "lbTamEst";
            this.lbTamEst.Size = new System.Drawing.Size(241, 56);
            this.lbTamEst.TabIndex = 18;
            this.lbTamEst.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MapeamentoAvancado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(1136, 692);
            this.Controls.Add(this.lbTamEst);
            this.Controls.Add(this.lbCorCup);
            this.Controls.Add(this.lbCorEst);
            this.Controls.Add(this.lbAviso);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.buttonAjuda);
            this.Controls.Add(this.buttonParar);
            this.Controls.Add(this.buttonPlotarSeq);
            this.Controls.Add(this.buttonPlotarRandom);
            this.Controls.Add(this.pictureBoxMapa);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "MapeamentoAvancado";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mapeamento Avançado";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MapeamentoAvancado_KeyDown);
            this.panel1.ResumeLayout(false);
            this.groupBoxControle.ResumeLayout(false);
            this.groupBoxControle.PerformLayout();
            this.groupBoxCoordPassos.ResumeLayout(false);
            this.groupBoxCoordPassos.PerformLayout();
            this.groupBoxCoordAng.ResumeLayout(false);
            this.groupBoxCoordAng.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMapa)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBoxControle;
        private System.Windows.Forms.GroupBox groupBoxCoordPassos;
        private System.Windows.Forms.Button buttonIrPassos;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxY;
        private System.Windows.Forms.TextBox textBoxX;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBoxCoordAng;
        private System.Windows.Forms.Button buttonIrAng;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxFi;
        private System.Windows.Forms.TextBox textBoxTeta;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBoxMapa;
        private System.Windows.Forms.Button buttonLeftDown;
        private System.Windows.Forms.Button buttonMapRightDown;
        private System.Windows.Forms.Button buttonMapLeftUp;
        private System.Windows.Forms.Button buttonMapRightUp;
        private System.Windows.Forms.Button buttonMapUp;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button buttonMapLeft;
        private System.Windows.Forms.TextBox textBoxMapRes;
        private System.Windows.Forms.Button buttonMapDown;
        private System.Windows.Forms.Button buttonMapRight;
        private System.Windows.Forms.ListBox listBoxCoordenadas;
        private System.Windows.Forms.Button buttonGravar;
        private System.Windows.Forms.Label labelEstrategia;
        private System.Windows.Forms.ComboBox comboBoxPrograma;
        private System.Windows.Forms.TextBox textBoxIndice;
        private System.Windows.Forms.Label labelIndice;
        private System.Windows.Forms.Button buttonHome;
        private System.Windows.Forms.Button buttonPlotarRandom;
        private System.Windows.Forms.Button buttonPlotarSeq;
        private System.Windows.Forms.Button buttonParar;
        private System.Windows.Forms.Button buttonAjuda;
        private System.Windows.Forms.Button buttonGerar24;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lbAviso;
        private System.Windows.Forms.Label lbCorEst;
        private System.Windows.Forms.Label lbCorCup;
        private System.Windows.Forms.Label lbTamEst;
    }
}
