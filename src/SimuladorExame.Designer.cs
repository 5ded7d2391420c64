namespace ServiceSolaris
{
    partial class SimuladorExame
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pictureBoxMapa = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkBoxTemRespDianamica = new System.Windows.Forms.CheckBox();
            this.labelQualidade = new System.Windows.Forms.Label();
            this.labelVelocidade = new System.Windows.Forms.Label();
            this.trackBarQualidade = new System.Windows.Forms.TrackBar();
            this.textBoxNome = new System.Windows.Forms.TextBox();
            this.checkBoxFalsoNegativo = new System.Windows.Forms.CheckBox();
            this.labelNome = new System.Windows.Forms.Label();
            this.checkBoxFalsoPositivo = new System.Windows.Forms.CheckBox();
            this.checkBoxPerdaFixacao = new System.Windows.Forms.CheckBox();
            this.numericUpDownIdade = new System.Windows.Forms.NumericUpDown();
            this.labelIdade = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.videoSourcePlayerCamera = new AForge.Controls.VideoSourcePlayer();
            this.buttonInterromper = new System.Windows.Forms.Button();
            this.labelTempoExame = new System.Windows.Forms.Label();
            this.comboBoxOlho = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.buttonIniciar = new System.Windows.Forms.Button();
            this.comboBoxEstrategia = new System.Windows.Forms.ComboBox();
            this.comboBoxPrograma = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonPausar = new System.Windows.Forms.Button();
            this.buttonSubir = new System.Windows.Forms.Button();
            this.buttonDescer = new System.Windows.Forms.Button();
            this.cronometroExame = new System.Windows.Forms.Timer(this.components);
            this.toolTipDica = new System.Windows.Forms.ToolTip(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMapa)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarQualidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIdade)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.Controls.Add(this.pictureBoxMapa);
            this.panel2.Location = new System.Drawing.Point(264, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(891, 582);
            this.panel2.TabIndex = 1;
            // 
            // pictureBoxMapa
            // 
            this.pictureBoxMapa.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxMapa.BackColor = System.Drawing.Color.White;
            this.pictureBoxMapa.Location = new System.Drawing.Point(17, 3);
            this.pictureBoxMapa.Name = "pictureBoxMapa";
            this.pictureBoxMapa.Size = new System.Drawing.Size(871, 576);
            this.pictureBoxMapa.TabIndex = 0;
            this.pictureBoxMapa.TabStop = false;
            this.toolTipDica.SetToolTip(this.pictureBoxMapa, "Clique em algum ponto no mapa caso queira retestá-lo.");
            this.pictureBoxMapa.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMapa_MouseDown);
            // 
            // panel3
            // 
            this.panel3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel3.BackColor = System.Drawing.Color.Moccasin;
            this.panel3.Controls.Add(this.checkBoxTemRespDianamica);
            this.panel3.Controls.Add(this.labelQualidade);
            this.panel3.Controls.Add(this.labelVelocidade);
            this.panel3.Controls.Add(this.trackBarQualidade);
            this.panel3.Controls.Add(this.textBoxNome);
            this.panel3.Controls.Add(this.checkBoxFalsoNegativo);
            this.panel3.Controls.Add(this.labelNome);
            this.panel3.Controls.Add(this.checkBoxFalsoPositivo);
            this.panel3.Controls.Add(this.checkBoxPerdaFixacao);
            this.panel3.Controls.Add(this.numericUpDownIdade);
            this.panel3.Controls.Add(this.labelIdade);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.buttonInterromper);
            this.panel3.Controls.Add(this.labelTempoExame);
            this.panel3.Controls.Add(this.comboBoxOlho);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.buttonIniciar);
            this.panel3.Controls.Add(this.comboBoxEstrategia);
            this.panel3.Controls.Add(this.comboBoxPrograma);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.buttonPausar);
            this.panel3.Controls.Add(this.buttonSubir);
            this.panel3.Controls.Add(this.buttonDescer);
            this.panel3.Location = new System.Drawing.Point(12, 12);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(246, 582);
            this.panel3.TabIndex = 2;
            // 
            // checkBoxTemRespDianamica
            // 
            this.checkBoxTemRespDianamica.AutoSize = true;
            this.checkBoxTemRespDianamica.Checked = true;
            this.checkBoxTemRespDianamica.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTemRespDianamica.Location = new System.Drawing.Point(9, 321);
            this.checkBoxTemRespDianamica.Name = "checkBoxTemRespDianamica";
            this.checkBoxTemRespDianamica.Size = new System.Drawing.Size(162, 17);
            this.checkBoxTemRespDianamica.TabIndex = 28;
            this.checkBoxTemRespDianamica.Text = "Tempo de resposta dinâmico";
            this.checkBoxTemRespDianamica.UseVisualStyleBackColor = true;
            this.checkBoxTemRespDianamica.CheckedChanged += new System.EventHandler(this.checkBoxTemRespDianamica_CheckedChanged);
            // 
            // labelQualidade
            // 
            this.labelQualidade.AutoSize = true;
            this.labelQualidade.Location = new System.Drawing.Point(11, 423);
            this.labelQualidade.Name = "labelQualidade";
            this.labelQualidade.Size = new System.Drawing.Size(55, 13);
            this.labelQualidade.TabIndex = 27;
            this.labelQualidade.Text = "Qualidade";
            // 
            // labelVelocidade
            // 
            this.labelVelocidade.AutoSize = true;
            this.labelVelocidade.Location = new System.Drawing.Point(178, 423);
            this.labelVelocidade.Name = "labelVelocidade";
            this.labelVelocidade.Size = new System.Drawing.Size(60, 13);
            this.labelVelocidade.TabIndex = 26;
            this.labelVelocidade.Text = "Velocidade";
            // 
            // trackBarQualidade
            // 
            this.trackBarQualidade.Location = new System.Drawing.Point(72, 413);
            this.trackBarQualidade.Maximum = 50;
            this.trackBarQualidade.Minimum = 5;
            this.trackBarQualidade.Name = "trackBarQualidade";
            this.trackBarQualidade.Size = new System.Drawing.Size(105, 45);
            this.trackBarQualidade.TabIndex = 24;
            this.toolTipDica.SetToolTip(this.trackBarQualidade, "Aumentando a velocidade os testes de falsos positivos e negativos se tornarão menos frequentes.");
            this.trackBarQualidade.Value = 33;
            this.trackBarQualidade.ValueChanged += new System.EventHandler(this.trackBarQualidade_ValueChanged);
            // 
            // textBoxNome
            // 
            this.textBoxNome.Location = new System.Drawing.Point(62, 145);
            this.textBoxNome.Name = "textBoxNome";
            this.textBoxNome.Size = new System.Drawing.Size(176, 20);
            this.textBoxNome.TabIndex = 1;
            // 
            // checkBoxFalsoNegativo
            // 
            this.checkBoxFalsoNegativo.AutoSize = true;
            this.checkBoxFalsoNegativo.Checked = true;
            this.checkBoxFalsoNegativo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFalsoNegativo.Location = new System.Drawing.Point(9, 390);
            this.checkBoxFalsoNegativo.Name = "checkBoxFalsoNegativo";
            this.checkBoxFalsoNegativo.Size = new System.Drawing.Size(152, 17);
            this.checkBoxFalsoNegativo.TabIndex = 23;
            this.checkBoxFalsoNegativo.Text = "Testes de falsos negativos";
            this.checkBoxFalsoNegativo.UseVisualStyleBackColor = true;
            // 
            // labelNome
            // 
            this.labelNome.AutoSize = true;
            this.labelNome.Location = new System.Drawing.Point(6, 148);
            this.labelNome.Name = "labelNome";
            this.labelNome.Size = new System.Drawing.Size(35, 13);
            this.labelNome.TabIndex = 0;
            this.labelNome.Text = "Nome";
            // 
            // checkBoxFalsoPositivo
            // 
            this.checkBoxFalsoPositivo.AutoSize = true;
            this.checkBoxFalsoPositivo.Checked = true;
            this.checkBoxFalsoPositivo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFalsoPositivo.Location = new System.Drawing.Point(9, 367);
            this.checkBoxFalsoPositivo.Name = "checkBoxFalsoPositivo";
            this.checkBoxFalsoPositivo.Size = new System.Drawing.Size(147, 17);
            this.checkBoxFalsoPositivo.TabIndex = 22;
            this.checkBoxFalsoPositivo.Text = "Testes de falsos positivos";
            this.checkBoxFalsoPositivo.UseVisualStyleBackColor = true;
            // 
            // checkBoxPerdaFixacao
            // 
            this.checkBoxPerdaFixacao.AutoSize = true;
            this.checkBoxPerdaFixacao.Checked = true;
            this.checkBoxPerdaFixacao.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPerdaFixacao.Location = new System.Drawing.Point(9, 344);
            this.checkBoxPerdaFixacao.Name = "checkBoxPerdaFixacao";
            this.checkBoxPerdaFixacao.Size = new System.Drawing.Size(155, 17);
            this.checkBoxPerdaFixacao.TabIndex = 21;
            this.checkBoxPerdaFixacao.Text = "Testes de perda de fixação";
            this.checkBoxPerdaFixacao.UseVisualStyleBackColor = true;
            // 
            // numericUpDownIdade
            // 
            this.numericUpDownIdade.Location = new System.Drawing.Point(62, 173);
            this.numericUpDownIdade.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.numericUpDownIdade.Name = "numericUpDownIdade";
            this.numericUpDownIdade.Size = new System.Drawing.Size(177, 20);
            this.numericUpDownIdade.TabIndex = 20;
            this.numericUpDownIdade.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // labelIdade
            // 
            this.labelIdade.AutoSize = true;
            this.labelIdade.Location = new System.Drawing.Point(6, 175);
            this.labelIdade.Name = "labelIdade";
            this.labelIdade.Size = new System.Drawing.Size(34, 13);
            this.labelIdade.TabIndex = 19;
            this.labelIdade.Text = "Idade";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.videoSourcePlayerCamera);
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(160, 120);
            this.panel4.TabIndex = 17;
            // 
            // videoSourcePlayerCamera
            // 
            this.videoSourcePlayerCamera.Location = new System.Drawing.Point(2, 2);
            this.videoSourcePlayerCamera.Name = "videoSourcePlayerCamera";
            this.videoSourcePlayerCamera.Size = new System.Drawing.Size(160, 120);
            this.videoSourcePlayerCamera.TabIndex = 16;
            this.videoSourcePlayerCamera.Text = "videoSourcePlayer1";
            this.toolTipDica.SetToolTip(this.videoSourcePlayerCamera, "Clique na parte superior da camera para subir a queixeira e na parte inferior para descer a queixeira.");
            this.videoSourcePlayerCamera.VideoSource = null;
            this.videoSourcePlayerCamera.NewFrame += new AForge.Controls.VideoSourcePlayer.NewFrameHandler(this.videoSourcePlayerCamera_NewFrame);
            this.videoSourcePlayerCamera.MouseDown += new System.Windows.Forms.MouseEventHandler(this.videoSourcePlayerCamera_MouseDown);
            this.videoSourcePlayerCamera.MouseUp += new System.Windows.Forms.MouseEventHandler(this.videoSourcePlayerCamera_MouseUp);
            // 
            // buttonInterromper
            // 
            this.buttonInterromper.Location = new System.Drawing.Point(9, 468);
            this.buttonInterromper.Name = "buttonInterromper";
            this.buttonInterromper.Size = new System.Drawing.Size(68, 41);
            this.buttonInterromper.TabIndex = 15;
            this.buttonInterromper.Text = "Interromper";
            this.buttonInterromper.UseVisualStyleBackColor = true;
            this.buttonInterromper.Click += new System.EventHandler(this.buttonInterromper_Click);
            // 
            // labelTempoExame
            // 
            this.labelTempoExame.AutoSize = true;
            this.labelTempoExame.Location = new System.Drawing.Point(207, 283);
            this.labelTempoExame.Name = "labelTempoExame";
            this.labelTempoExame.Size = new System.Drawing.Size(13, 13);
            this.labelTempoExame.TabIndex = 13;
            this.labelTempoExame.Text = "0";
            // 
            // comboBoxOlho
            // 
            this.comboBoxOlho.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOlho.FormattingEnabled = true;
            this.comboBoxOlho.Items.AddRange(new object[] {
            "Direito",
            "Esquerdo"});
            this.comboBoxOlho.Location = new System.Drawing.Point(62, 199);
            this.comboBoxOlho.Name = "comboBoxOlho";
            this.comboBoxOlho.Size = new System.Drawing.Size(176, 21);
            this.comboBoxOlho.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 202);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Olho";
            // 
            // buttonIniciar
            // 
            this.buttonIniciar.Location = new System.Drawing.Point(171, 468);
            this.buttonIniciar.Name = "buttonIniciar";
            this.buttonIniciar.Size = new System.Drawing.Size(68, 41);
            this.buttonIniciar.TabIndex = 7;
            this.buttonIniciar.Text = "Iniciar";
            this.buttonIniciar.UseVisualStyleBackColor = true;
            this.buttonIniciar.Click += new System.EventHandler(this.buttonIniciar_Click);
            // 
            // comboBoxEstrategia
            // 
            this.comboBoxEstrategia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEstrategia.FormattingEnabled = true;
            this.comboBoxEstrategia.Items.AddRange(new object[] {
            "TWO ZONE",
            "THREE ZONE",
            "QUANTIFY DEFECT",
            "FULL THRESHOLD"});
            this.comboBoxEstrategia.Location = new System.Drawing.Point(62, 253);
            this.comboBoxEstrategia.Name = "comboBoxEstrategia";
            this.comboBoxEstrategia.Size = new System.Drawing.Size(176, 21);
            this.comboBoxEstrategia.TabIndex = 3;
            this.comboBoxEstrategia.SelectedIndexChanged += new System.EventHandler(this.comboBoxEstrategia_SelectedIndexChanged);
            // 
            // comboBoxPrograma
            // 
            this.comboBoxPrograma.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPrograma.FormattingEnabled = true;
            this.comboBoxPrograma.Items.AddRange(new object[] {
            "CENTRAL 30",
            "CENTRAL 24",
            "PERIFERICO",
            "CENTRAL 10",
            "MACULA"});
            this.comboBoxPrograma.Location = new System.Drawing.Point(62, 226);
            this.comboBoxPrograma.Name = "comboBoxPrograma";
            this.comboBoxPrograma.Size = new System.Drawing.Size(176, 21);
            this.comboBoxPrograma.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 283);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Tempo";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 256);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Estratégia";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 229);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(52, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Programa";
            // 
            // buttonPausar
            // 
            this.buttonPausar.Location = new System.Drawing.Point(90, 468);
            this.buttonPausar.Name = "buttonPausar";
            this.buttonPausar.Size = new System.Drawing.Size(68, 41);
            this.buttonPausar.TabIndex = 6;
            this.buttonPausar.Text = "Pausar";
            this.buttonPausar.UseVisualStyleBackColor = true;
            this.buttonPausar.Click += new System.EventHandler(this.buttonPausar_Click);
            // 
            // buttonSubir
            // 
            this.buttonSubir.Location = new System.Drawing.Point(169, 3);
            this.buttonSubir.Name = "buttonSubir";
            this.buttonSubir.Size = new System.Drawing.Size(75, 41);
            this.buttonSubir.TabIndex = 4;
            this.buttonSubir.Text = "Subir";
            this.buttonSubir.UseVisualStyleBackColor = true;
            this.buttonSubir.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonSubir_MouseDown);
            this.buttonSubir.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonSubir_MouseUp);
            // 
            // buttonDescer
            // 
            this.buttonDescer.Location = new System.Drawing.Point(168, 50);
            this.buttonDescer.Name = "buttonDescer";
            this.buttonDescer.Size = new System.Drawing.Size(75, 41);
            this.buttonDescer.TabIndex = 5;
            this.buttonDescer.Text = "Descer";
            this.buttonDescer.UseVisualStyleBackColor = true;
            this.buttonDescer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.buttonDescer_MouseDown);
            this.buttonDescer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.buttonDescer_MouseUp);
            // 
            // cronometroExame
            // 
            this.cronometroExame.Interval = 1000;
            this.cronometroExame.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon.Text = "Notificação";
            this.notifyIcon.Visible = true;
            // 
            // SimuladorExame
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(1169, 600);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "SimuladorExame";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Simulador de Exame";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SimuladorExame_FormClosing);
            this.Load += new System.EventHandler(this.SimuladorExame_Load);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMapa)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarQualidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIdade)).EndInit();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button buttonIniciar;
        private System.Windows.Forms.ComboBox comboBoxEstrategia;
        private System.Windows.Forms.ComboBox comboBoxPrograma;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonPausar;
        private System.Windows.Forms.Button buttonSubir;
        private System.Windows.Forms.Button buttonDescer;
        private System.Windows.Forms.ComboBox comboBoxOlho;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label labelTempoExame;
        private System.Windows.Forms.Timer cronometroExame;
        private System.Windows.Forms.PictureBox pictureBoxMapa;
        private System.Windows.Forms.Button buttonInterromper;
        private System.Windows.Forms.Panel panel4;
        private AForge.Controls.VideoSourcePlayer videoSourcePlayerCamera;
        private System.Windows.Forms.ToolTip toolTipDica;
        private System.Windows.Forms.NumericUpDown numericUpDownIdade;
        private System.Windows.Forms.Label labelIdade;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private System.Windows.Forms.CheckBox checkBoxFalsoNegativo;
        private System.Windows.Forms.CheckBox checkBoxFalsoPositivo;
        private System.Windows.Forms.CheckBox checkBoxPerdaFixacao;
        private System.Windows.Forms.TextBox textBoxNome;
        private System.Windows.Forms.Label labelNome;
        private System.Windows.Forms.Label labelQualidade;
        private System.Windows.Forms.Label labelVelocidade;
        private System.Windows.Forms.TrackBar trackBarQualidade;
        private System.Windows.Forms.CheckBox checkBoxTemRespDianamica;
    }
}
