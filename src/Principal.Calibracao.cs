/*
 * Calibration and service handlers for the main form: radio buttons, trackbars, buttons and menu
 * items pass their values to the shared SistemaProjecao, Estimulo, Cupula, Sensor and Hardware
 * objects, and save them through Parametros.UpdateIni. Sensor positions move between the ten
 * coordinate text boxes and the INI keys. The mode decides the key suffix: the half-mode handler
 * loads "H" keys, and Gravar_Ini_Click writes "F" keys in full mode and "H" keys otherwise. For
 * each sensor, a left click projects the stored coordinate and reads the sensors, a right click
 * captures the current projection coordinate, and the search buttons ask Sensor for a new one.
 * Writing a serial re-runs Inicializa, and two menu items sync the SolarisIniMap folder through
 * GitBridge.
 */
using System;
using System.IO;
using AForge.Imaging;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Drawing.Imaging;
using AForge.Video.DirectShow;

namespace ServiceSolaris
{
	public partial class Principal : Form
	{
		#region Radios - Checked Change

		/// <summary>
		/// Applies half mode, then loads that mode's limits, fixed center and sensor coordinates
		/// from the INI, and finally resets the motors once everything else is set.
		/// </summary>
		private async void rBModo_Half_CheckedChanged(object sender, EventArgs e)
		{
			// CheckedChanged fires both when the radio becomes checked and when it is unchecked,
			// so this guard limits the work to the checking event.
			if (rBModo_Half.Checked)
			{
				SistemaProjecao.ModoHalf();

				// The limits are twice the stored value: MaxX "150" gives MaxCoordX 300.
				// Convert.ToInt16 throws on non-numeric text or values outside -32768..32767, and
				// this handler has no catch. Doubling happens in int arithmetic, so a short at its
				// maximum still fits.
				SistemaProjecao.MaxCoordX = 2 * Convert.ToInt16(Parametros.SearchValue("MaxX"));
				SistemaProjecao.MaxCoordY = 2 * Convert.ToInt16(Parametros.SearchValue("MaxY"));

				tBPos_Limite_Motor_X.Text = SistemaProjecao.MaxCoordX.ToString();
				tBPos_Limite_Motor_Y.Text = SistemaProjecao.MaxCoordY.ToString();

				// X0H/Y0H pass through the same Int16 range check before being widened to int for
				// the Coordenada.
				int x = Convert.ToInt16(Parametros.SearchValue("X0H"));
				int y = Convert.ToInt16(Parametros.SearchValue("Y0H"));
				SistemaProjecao.CentroFix = new Coordenada(x, y);

				// These are copied as raw strings without parsing. Bad INI text only shows up
				// later, as a FormatException in the sensor handlers that convert these boxes.
				tBSCCX.Text = Parametros.SearchValue("Sensor_CenterCXH");
				tBSCCY.Text = Parametros.SearchValue("Sensor_CenterCYH");

				tBSDCX.Text = Parametros.SearchValue("Sensor_DownCXH");
				tBSDCY.Text = Parametros.SearchValue("Sensor_DownCYH");

				tBSLCX.Text = Parametros.SearchValue("Sensor_LeftCXH");
				tBSLCY.Text = Parametros.SearchValue("Sensor_LeftCYH");

				tBSRCX.Text = Parametros.SearchValue("Sensor_RightCXH");
				tBSRCY.Text = Parametros.SearchValue("Sensor_RightCYH");

				tBSUCX.Text = Parametros.SearchValue("Sensor_UPCXH");
				tBSUCY.Text = Parametros.SearchValue("Sensor_UPCYH");

				// The await yields the UI thread while the motors reset. It runs after MaxCoordX/Y
				// and CentroFix have already been assigned.
				await SistemaProjecao.ResetarMotores();
			}
		}

		private void radioButtonSemFixacao_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButtonSemFixacao.Checked)
				Fixacao.ApagarLedsFixacao();
		}

		/// <summary>
		/// There is no Checked guard here or in rdHold: the mode call runs on every state change of
		/// the radio, whether it becomes checked or unchecked.
		/// </summary>
		private void rdFree_CheckedChanged(object sender, EventArgs e)
		{
			SistemaProjecao.ModoFree();
		}

		private void rdHold_CheckedChanged(object sender, EventArgs e)
		{
			SistemaProjecao.ModoHold();
		}

		#endregion;

		#region Botões - Mouse Down

		/// <summary>
		/// A left click reads the sensors once. A right click flips pararLeitura, and when the flip
		/// leaves it false, a polling loop starts that reads about once per second. The next right
		/// click flips it to true, and the running loop exits at its next check.
		/// </summary>
		private async void bTLer_Sensores_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Left)
					await Sensor.LerSensores();
				else if (e.Button == MouseButtons.Right)
				{
					// Trace: if pararLeitura is false, this click sets it true and the loop breaks
					// at once. A click that sets it false starts the loop, and the following click
					// stops it.
					pararLeitura = !pararLeitura;

					while (true)
					{
						if (pararLeitura)
							break;

						// The read and the 1000 ms delay are awaited in turn, so reads are at
						// least one second apart and the form keeps responding between them. A
						// TimeoutException from any read ends the loop and shows the warning.
						await Sensor.LerSensores();
					    await Task.Delay(1000);
					}
				}
			}
			catch (TimeoutException ex)
			{
				MessageBox.Show(ex.Message, "Alerta [Principal]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		#endregion;

		#region Trackbar - ValueChange

		/// <summary>
		/// This handler and the next three pass the slider value straight through on every change,
		/// so dragging a slider issues one call per step. The trackbar's own Minimum/Maximum are
		/// the only range limit.
		/// </summary>
		private void trackAdTx_Dec_ValueChanged(object sender, EventArgs e)
		{
			SistemaProjecao.TaxaDecrementoDelay(trackAdTx_Dec.Value);
		}

		private void trackAdFolga_ValueChanged(object sender, EventArgs e)
		{
			SistemaProjecao.AtivarFolga(trackAdFolga.Value);
		}

		private void trackAdDelay_Motor_ValueChanged(object sender, EventArgs e)
		{
			SistemaProjecao.DelayMotor(trackAdDelay_Motor.Value);
		}

		private void trackAdAtenuacao_Estimulo_ValueChanged(object sender, EventArgs e)
		{
			Estimulo.AtenuaEstimulo(trackAdAtenuacao_Estimulo.Value);
		}

		/// <summary>
		/// The value goes to whichever dome color radio is checked. If neither is checked, moving
		/// the slider drives nothing.
		/// </summary>
		private void trackAdIntensidade_Cupula_ValueChanged(object sender, EventArgs e)
		{
			if (rBCupula_Branca.Checked)
				Cupula.CorBranca(trackAdIntensidade_Cupula.Value);
			else if (rbCupula_Amarela.Checked)
				Cupula.CorAmarela(trackAdIntensidade_Cupula.Value);
		}

		/// <summary>
		/// Routes the slider value to the servo of the checked stimulus color and mirrors it in
		/// that color's text box, zero-padded to four digits (850 shows as "0850"). Nothing is
		/// written to the INI here; buttonGravarPwmsIni_Click calls Estimulo.GravarPWMIni for that.
		/// </summary>
		private void trackAdPWM_Servo_Estimulo_ValueChanged(object sender, EventArgs e)
		{
			if (rBServo_Estimulo_Azul.Checked)
			{
				Estimulo.PWMServoEstimuloAzul = trackAdPWM_Servo_Estimulo.Value;
				tBPWM_Servo_Estimulo_Azul.Text = trackAdPWM_Servo_Estimulo.Value.ToString("0000");
			}
			else if (rBServo_Estimulo_Branco.Checked)
			{
				Estimulo.PWMServoEstimuloBranco = trackAdPWM_Servo_Estimulo.Value;
				tBPWM_Servo_Estimulo_Branco.Text = trackAdPWM_Servo_Estimulo.Value.ToString("0000");
			}
			else if (rBServo_Estimulo_Verde.Checked)
			{
				Estimulo.PWMServoEstimuloVerde = trackAdPWM_Servo_Estimulo.Value;
				tBPWM_Servo_Estimulo_Verde.Text = trackAdPWM_Servo_Estimulo.Value.ToString("0000");
			}
			else if (rBServo_Estimulo_Vermelho.Checked)
			{
				Estimulo.PWMServoEstimuloVermelho = trackAdPWM_Servo_Estimulo.Value;
				tBPWM_Servo_Estimulo_Vermelho.Text = trackAdPWM_Servo_Estimulo.Value.ToString("0000");
			}
		}

		/// <summary>
		/// Same routing as the color servo handler, applied to the five size radios. If no size
		/// radio is checked, the value is dropped.
		/// </summary>
		private void trackAdPWM_Servo_Tamanho_ValueChanged(object sender, EventArgs e)
		{
			if (rBServo_TamanhoI.Checked)
			{
				Estimulo.PWMServoTamanhoI = trackAdPWM_Servo_Tamanho.Value;
				tBPWM_Servo_TamanhoI.Text = trackAdPWM_Servo_Tamanho.Value.ToString("0000");
			}
			else if (rBServo_TamanhoII.Checked)
			{
				Estimulo.PWMServoTamanhoII = trackAdPWM_Servo_Tamanho.Value;
				tBPWM_Servo_TamanhoII.Text = trackAdPWM_Servo_Tamanho.Value.ToString("0000");
			}
			else if (rBServo_TamanhoIII.Checked)
			{
				Estimulo.PWMServoTamanhoIII = trackAdPWM_Servo_Tamanho.Value;
				tBPWM_Servo_TamanhoIII.Text = trackAdPWM_Servo_Tamanho.Value.ToString("0000");
			}
			else if (rBServo_TamanhoIV.Checked)
			{
				Estimulo.PWMServoTamanhoIV = trackAdPWM_Servo_Tamanho.Value;
				tBPWM_Servo_TamanhoIV.Text = trackAdPWM_Servo_Tamanho.Value.ToString("0000");
			}
			else if (rBServo_TamanhoV.Checked)
			{
				Estimulo.PWMServoTamanhoV = trackAdPWM_Servo_Tamanho.Value;
				tBPWM_Servo_TamanhoV.Text = trackAdPWM_Servo_Tamanho.Value.ToString("0000");
			}
		}

		/// <summary>
		/// Unlike the PWM sliders, the timing sliders persist at once: every step writes the INI,
		/// as well as setting the in-memory value.
		/// </summary>
		private void trackAdTempoExposicao_ValueChanged(object sender, EventArgs e)
		{
			Estimulo.TempoEsperaEstimulo = this.trackAdTempoExposicao.Value;
			Parametros.UpdateIni("StimulusTime", this.trackAdTempoExposicao.Value.ToString());
		}

		private void trackAdTempoEspera_ValueChanged(object sender, EventArgs e)
		{
			Estimulo.TempoEsperaMaximo = this.trackAdTempoEspera.Value;
			Parametros.UpdateIni("JoystickWaitTimeMax", this.trackAdTempoEspera.Value.ToString());
		}

		private void trackAdMudancaEstagio_ValueChanged(object sender, EventArgs e)
		{
			// The uint cast relies on the trackbar Minimum being non-negative; a negative Value
			// would wrap to a huge number.
			Estimulo.MudancaEstagio = (uint)trackAdMudancaEstagio.Value;
			Parametros.UpdateIni("StageChange", trackAdMudancaEstagio.Value.ToString());
		}

		#endregion;

		#region Calibracao

		/// <summary>
		/// Each stage handler stores its value and then drives the stimulus in a fixed order: color
		/// first, then size V, then attenuation. Stage-1 handlers attenuate with
		/// Estimulo.Atenuacao, while stage-2 handlers pass Estimulo.MudancaEstagio instead.
		/// </summary>
		private void trackAdAzulEst1_ValueChanged(object sender, EventArgs e)
		{
			Estimulo.AzulEstagio1 = (uint)this.trackAdAzulEst1.Value;
			Estimulo.CorAzul();
			Estimulo.TamanhoV();
			Estimulo.AtenuaEstimulo(Estimulo.Atenuacao);
		}
		/// <summary>
		/// Stage 2 differs from stage 1 only in the field set and in passing MudancaEstagio to
		/// AtenuaEstimulo.
		/// </summary>
		private void trackAdAzulEst2_ValueChanged(object sender, EventArgs e)
		{
			Estimulo.AzulEstagio2 = (uint)this.trackAdAzulEst2.Value;
			Estimulo.CorAzul();
			Estimulo.TamanhoV();
			Estimulo.AtenuaEstimulo(Estimulo.MudancaEstagio);
		}

		private void trackAdBrancoEst1_ValueChanged(object sender, EventArgs e)
		{
			Estimulo.BrancoEstagio1 = (uint)this.trackAdBrancoEst1.Value;
			Estimulo.CorBranca();
			Estimulo.TamanhoV();
			Estimulo.AtenuaEstimulo(Estimulo.Atenuacao);
		}
		private void trackAdBrancoEst2_ValueChanged(object sender, EventArgs e)
		{
			Estimulo.BrancoEstagio2 = (uint)this.trackAdBrancoEst2.Value;
			Estimulo.CorBranca();
			Estimulo.TamanhoV();
			Estimulo.AtenuaEstimulo(Estimulo.MudancaEstagio);
		}

		private void trackAdVerdeEst1_ValueChanged(object sender, EventArgs e)
		{
			Estimulo.VerdeEstagio1 = (uint)this.trackAdVerdeEst1.Value;
			Estimulo.CorVerde();
			Estimulo.TamanhoV();
			Estimulo.AtenuaEstimulo(Estimulo.Atenuacao);
		}

		private void trackAdVerdeEst2_ValueChanged(object sender, EventArgs e)
		{
			Estimulo.VerdeEstagio2 = (uint)this.trackAdVerdeEst2.Value;
			Estimulo.CorVerde();
			Estimulo.TamanhoV();
			Estimulo.AtenuaEstimulo(Estimulo.MudancaEstagio);
		}

		private void trackAdVermelhoEst1_ValueChanged(object sender, EventArgs e)
		{
			Estimulo.VermelhoEstagio1 = (uint)this.trackAdVermelhoEst1.Value;
			Estimulo.CorVermelha();
			Estimulo.TamanhoV();
			Estimulo.AtenuaEstimulo(Estimulo.Atenuacao);
		}

		private void trackAdVermelhoEst2_ValueChanged(object sender, EventArgs e)
		{
			Estimulo.VermelhoEstagio2 = (uint)this.trackAdVermelhoEst2.Value;
			Estimulo.CorVermelha();
			Estimulo.TamanhoV();
			Estimulo.AtenuaEstimulo(Estimulo.MudancaEstagio);
		}

		/// <summary>
		/// Persists all eight stimulus stage values and the three dome intensities from memory.
		/// These are whatever the sliders last set or buttonLerIniCalibracao_Click last loaded, so
		/// unsaved slider moves are lost on restart.
		/// </summary>
		private void buttonGravarIniCalibracao_Click(object sender, EventArgs e)
		{
			Parametros.UpdateIni("FirstStageBlue", Estimulo.AzulEstagio1.ToString());
			Parametros.UpdateIni("SecondStageBlue", Estimulo.AzulEstagio2.ToString());

			Parametros.UpdateIni("FirstStageWhite", Estimulo.BrancoEstagio1.ToString());
			Parametros.UpdateIni("SecondStageWhite", Estimulo.BrancoEstagio2.ToString());

			Parametros.UpdateIni("FirstStageGreen", Estimulo.VerdeEstagio1.ToString());
			Parametros.UpdateIni("SecondStageGreen", Estimulo.VerdeEstagio2.ToString());

			Parametros.UpdateIni("FirstStageRed", Estimulo.VermelhoEstagio1.ToString());
			Parametros.UpdateIni("SecondStageRed", Estimulo.VermelhoEstagio2.ToString());

			Parametros.UpdateIni("BowlYellow", Cupula.AmareloIntensidade.ToString());
			Parametros.UpdateIni("BowlWhiteLow", Cupula.BrancoLow.ToString());
			Parametros.UpdateIni("BowlWhiteHigh", Cupula.BrancoHigh.ToString());
		}

		/// <summary>
		/// Applies the low white level to the dome and then syncs the general intensity slider with
		/// Cupula.IntensidadeAtual. If that number differs, the assignment raises
		/// trackAdIntensidade_Cupula_ValueChanged, which calls CorBranca or CorAmarela again
		/// according to the checked dome radio. A value outside that slider's range throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private void trackAdCupBrancaLow_ValueChanged(object sender, EventArgs e)
		{
			Cupula.BrancoLow = (uint)this.trackAdCupBrancaLow.Value;
			Cupula.CorBranca((int)Cupula.BrancoLow);
			trackAdIntensidade_Cupula.Value = (int)Cupula.IntensidadeAtual;
		}

		/// <summary>
		/// Same sequence as the low level, using BrancoHigh.
		/// </summary>
		private void trackAdCupBrancaHigh_ValueChanged(object sender, EventArgs e)
		{
			Cupula.BrancoHigh = (uint)this.trackAdCupBrancaHigh.Value;
			Cupula.CorBranca((int)Cupula.BrancoHigh);
			trackAdIntensidade_Cupula.Value = (int)Cupula.IntensidadeAtual;
		}

		/// <summary>
		/// Same sequence for the yellow dome, using the trackAdCupAmarelaIntensidade slider.
		/// </summary>
		private void trackAdCupAmarela_ValueChanged(object sender, EventArgs e)
		{
			Cupula.AmareloIntensidade = (uint)this.trackAdCupAmarelaIntensidade.Value;
			Cupula.CorAmarela((int)Cupula.AmareloIntensidade);
			trackAdIntensidade_Cupula.Value = (int)Cupula.IntensidadeAtual;
		}

		/// <summary>
		/// Both objects reload their stage values from the INI before any slider is touched. Each
		/// slider assignment that changes a value raises that slider's ValueChanged handler, which
		/// stores the same number and drives the stimulus or dome. Loading can therefore light each
		/// color in turn. An INI value outside a slider's range throws ArgumentOutOfRangeException
		/// and stops the remaining assignments.
		/// </summary>
		private void buttonLerIniCalibracao_Click(object sender, EventArgs e)
		{
			Estimulo.LerEstagiosIni();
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
		}

		#endregion;

		#region Open Forms - Click

		/// <summary>
		/// Application.OpenForms is looked up by the form's Name, so a second window opens only
		/// when none is registered under that name. Repeated clicks do nothing while one is open,
		/// and any exception from creating or showing the form is discarded.
		/// </summary>
		private void mapeamentoAvançadoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (Application.OpenForms["MapeamentoAvancado"] == null)
				{
					MapeamentoAvancado mappingForm = new MapeamentoAvancado();
					mappingForm.Show();
				}
			}
			catch { }
		}

		/// <summary>
		/// Same single-instance check as the mapping window, keyed on "SimuladorExame".
		/// </summary>
		private void examesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				if (Application.OpenForms["SimuladorExame"] == null)
				{
					SimuladorExame simuladorExame = new SimuladorExame();
					simuladorExame.Show();
				}
			}
			catch { }
		}

		private void cameraToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		#endregion;

		#region Botões - Click

		/// <summary>
		/// The key suffix follows the mode: "F" keys when full mode is checked, otherwise the "H"
		/// keys that rBModo_Half_CheckedChanged reads back. The text is written as typed, with no
		/// numeric check.
		/// </summary>
		private void Gravar_Ini_Click(object sender, EventArgs e)
		{
			if (rBModoFull.Checked)
			{
				Parametros.UpdateIni("Sensor_UPCXF", tBSUCX.Text);
				Parametros.UpdateIni("Sensor_UPCYF", tBSUCY.Text);

				Parametros.UpdateIni("Sensor_LeftCXF", tBSLCX.Text);
				Parametros.UpdateIni("Sensor_LeftCYF", tBSLCY.Text);

				Parametros.UpdateIni("Sensor_DownCXF", tBSDCX.Text);
				Parametros.UpdateIni("Sensor_DownCYF", tBSDCY.Text);

				Parametros.UpdateIni("Sensor_RightCXF", tBSRCX.Text);
				Parametros.UpdateIni("Sensor_RightCYF", tBSRCY.Text);

				Parametros.UpdateIni("Sensor_CenterCXF", tBSCCX.Text);
				Parametros.UpdateIni("Sensor_CenterCYF", tBSCCY.Text);
			}
			else
			{ 
				Parametros.UpdateIni("Sensor_UPCXH", tBSUCX.Text);
				Parametros.UpdateIni("Sensor_UPCYH", tBSUCY.Text);

				Parametros.UpdateIni("Sensor_LeftCXH", tBSLCX.Text);
				Parametros.UpdateIni("Sensor_LeftCYH", tBSLCY.Text);

				Parametros.UpdateIni("Sensor_DownCXH", tBSDCX.Text);
				Parametros.UpdateIni("Sensor_DownCYH", tBSDCY.Text);

				Parametros.UpdateIni("Sensor_RightCXH", tBSRCX.Text);
				Parametros.UpdateIni("Sensor_RightCYH", tBSRCY.Text);

				Parametros.UpdateIni("Sensor_CenterCXH", tBSCCX.Text);
				Parametros.UpdateIni("Sensor_CenterCYH", tBSCCY.Text);
			}
		}

		private void buttonGravarPwmsIni_Click(object sender, EventArgs e)
		{
			Estimulo.GravarPWMIni();
		}

		/// <summary>
		/// The device Source string is split on '#'. When there are more than three segments, only
		/// the fourth is stored, so "a#b#c#d#e" saves "d"; otherwise the whole Source is saved.
		/// Nothing happens if no camera or device is set.
		/// </summary>
		private void buttonGravarIniCamera_Click(object sender, EventArgs e)
		{
			if (cam == null || cam.VideoDevice == null)
				return;
			string[] partes = cam.VideoDevice.Source.Split('#');
			Parametros.UpdateIni("Camera", partes.Length > 3 ? partes[3] : cam.VideoDevice.Source);
		}

		/// <summary>
		/// Opens the DirectShow device's own settings dialog, owned by this form's window handle.
		/// It does nothing without an active device.
		/// </summary>
		private void button8_Click(object sender, EventArgs e)
		{
			if (cam != null && cam.VideoDevice != null)
				cam.VideoDevice.DisplayPropertyPage(this.Handle);
		}

		#endregion;

		#region Sensores - MouseDown

		/// <summary>
		/// A left click projects the coordinate typed in the up-sensor boxes, waits 100 ms, then
		/// reads the sensors. A right click copies the current projection coordinate into those
		/// boxes, rebuilds Sensor.Up from them, then reads. Non-numeric box text raises
		/// FormatException, which is shown as a warning alongside timeouts.
		/// </summary>
		private async void button_SUp_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Left)
				{
					await SistemaProjecao.PlotarCoordenadaRCFix(new Coordenada(Convert.ToInt32(tBSUCX.Text), Convert.ToInt32(tBSUCY.Text)));
					// This pause keeps at least 100 ms between plotting the coordinate and reading
					// the sensors.
					await Task.Delay(100);

					await Sensor.LerSensores();
				}
				else if (e.Button == MouseButtons.Right)
				{
					tBSUCX.Text = SistemaProjecao.CoordenadaRC.X.ToString();
					tBSUCY.Text = SistemaProjecao.CoordenadaRC.Y.ToString();

					// Parses back the numbers just written, so the new EstSensor matches
					// CoordenadaRC exactly. Like the other four handlers, it passes false as the
					// third argument.
					Sensor.Up = new EstSensor(Convert.ToInt32(tBSUCX.Text), Convert.ToInt32(tBSUCY.Text), false);

					await Sensor.LerSensores();
				}
			}
			catch (Exception ex) when (ex is TimeoutException || ex is FormatException)
			{ MessageBox.Show(ex.Message, "Alerta [Principal]", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
			catch (NullReferenceException ex)
			{ MessageBox.Show(ex.Message, "Altera [Sensor]", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
		}

		/// <summary>
		/// Same flow as the up handler, using the left-sensor boxes and Sensor.Left.
		/// </summary>
		private async void button_SLeft_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Left)
				{
					await SistemaProjecao.PlotarCoordenadaRCFix(new Coordenada(Convert.ToInt32(tBSLCX.Text), Convert.ToInt32(tBSLCY.Text)));
					await Task.Delay(100);

					await Sensor.LerSensores();
				}
				else if (e.Button == MouseButtons.Right)
				{
					tBSLCX.Text = SistemaProjecao.CoordenadaRC.X.ToString();
					tBSLCY.Text = SistemaProjecao.CoordenadaRC.Y.ToString();

					Sensor.Left = new EstSensor(Convert.ToInt32(tBSLCX.Text), Convert.ToInt32(tBSLCY.Text), false);

					await Sensor.LerSensores();
				}
			}
			catch (Exception ex) when (ex is TimeoutException || ex is FormatException)
			{ MessageBox.Show(ex.Message, "Alerta [Principal]", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
			catch (NullReferenceException ex)
			{ MessageBox.Show(ex.Message, "Altera [Sensor]", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
		}

		/// <summary>
		/// Same flow as the up handler, using the center-sensor boxes and Sensor.Center.
		/// </summary>
		private async void button_SCenter_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Left)
				{
					await SistemaProjecao.PlotarCoordenadaRCFix(new Coordenada(Convert.ToInt32(tBSCCX.Text), Convert.ToInt32(tBSCCY.Text)));
					await Task.Delay(100);

					await Sensor.LerSensores();
				}
				else if (e.Button == MouseButtons.Right)
				{
					tBSCCX.Text = SistemaProjecao.CoordenadaRC.X.ToString();
					tBSCCY.Text = SistemaProjecao.CoordenadaRC.Y.ToString();

					Sensor.Center = new EstSensor(Convert.ToInt32(tBSCCX.Text), Convert.ToInt32(tBSCCY.Text), false);

					await Sensor.LerSensores();
				}
			}
			catch (Exception ex) when (ex is TimeoutException || ex is FormatException)
			{ MessageBox.Show(ex.Message, "Alerta [Principal]", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
			catch (NullReferenceException ex)
			{ MessageBox.Show(ex.Message, "Altera [Sensor]", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
		}

		/// <summary>
		/// Same flow as the up handler, using the right-sensor boxes and Sensor.Right.
		/// </summary>
		private async void button_SRight_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Left)
				{
					await SistemaProjecao.PlotarCoordenadaRCFix(new Coordenada(Convert.ToInt32(tBSRCX.Text), Convert.ToInt32(tBSRCY.Text)));
					await Task.Delay(100);

					await Sensor.LerSensores();
				}
				else if (e.Button == MouseButtons.Right)
				{
					tBSRCX.Text = SistemaProjecao.CoordenadaRC.X.ToString();
					tBSRCY.Text = SistemaProjecao.CoordenadaRC.Y.ToString();

					Sensor.Right = new EstSensor(Convert.ToInt32(tBSRCX.Text), Convert.ToInt32(tBSRCY.Text), false);

					await Sensor.LerSensores();
				}
			}
			catch (Exception ex) when (ex is TimeoutException || ex is FormatException)
			{ MessageBox.Show(ex.Message, "Alerta [Principal]", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
			catch (NullReferenceException ex)
			{ MessageBox.Show(ex.Message, "Altera [Sensor]", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
		}

		/// <summary>
		/// Same flow as the up handler, using the down-sensor boxes and Sensor.Down.
		/// </summary>
		private async void button_SDown_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Left)
				{
					await SistemaProjecao.PlotarCoordenadaRCFix(new Coordenada(Convert.ToInt32(tBSDCX.Text), Convert.ToInt32(tBSDCY.Text)));
					await Task.Delay(100);

					await Sensor.LerSensores();
				}
				else if (e.Button == MouseButtons.Right)
				{
					tBSDCX.Text = SistemaProjecao.CoordenadaRC.X.ToString();
					tBSDCY.Text = SistemaProjecao.CoordenadaRC.Y.ToString();

					Sensor.Down = new EstSensor(Convert.ToInt32(tBSDCX.Text), Convert.ToInt32(tBSDCY.Text), false);

					await Sensor.LerSensores();
				}
			}
			catch (Exception ex) when (ex is TimeoutException || ex is FormatException)
			{ MessageBox.Show(ex.Message, "Alerta [Principal]", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
			catch (NullReferenceException ex)
			{ MessageBox.Show(ex.Message, "Altera [Sensor]", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
		}

		#endregion;

		#region Buscar Sensores

		/// <summary>
		/// Seeds Sensor.Left from the boxes before searching, shows "Procurando..." while the
		/// search runs, then writes the found coordinate back and restores the label. The result
		/// only reaches the INI when Gravar_Ini_Click is used later.
		/// </summary>
		private async void button7_Click(object sender, EventArgs e)
		{
			try
			{
				Sensor.Left = new EstSensor(Convert.ToInt32(this.tBSLCX.Text), Convert.ToInt32(this.tBSLCY.Text), false);

				this.label7.Text = "Procurando...";
				Coordenada coord = await Sensor.ProcurarSensorLeft();

				this.tBSLCX.Text = coord.X.ToString();
				this.tBSLCY.Text = coord.Y.ToString();

				this.label7.Text = "Procura sensor";
			}
			catch (Exception ex) when (ex is TimeoutException || ex is FormatException)
			{
				// The label is reset in each caught case so it does not stay on "Procurando..."
				// after a failed search.
				MessageBox.Show(ex.Message, "Alerta [Principal]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.label7.Text = "Procura sensor";
			}
			catch (NullReferenceException ex)
			{
				MessageBox.Show(ex.Message, "Altera [Sensor]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.label7.Text = "Procura sensor";
			}
		}

		/// <summary>
		/// Same search flow as button7_Click, for the center sensor.
		/// </summary>
		private async void button6_Click(object sender, EventArgs e)
		{
			try
			{
				Sensor.Center = new EstSensor(Convert.ToInt32(this.tBSCCX.Text), Convert.ToInt32(this.tBSCCY.Text), false);

				this.label7.Text = "Procurando...";
				Coordenada coord = await Sensor.ProcurarSensorCenter();

				this.tBSCCX.Text = coord.X.ToString();
				this.tBSCCY.Text = coord.Y.ToString();

				this.label7.Text = "Procura sensor";
			}
			catch (Exception ex) when (ex is TimeoutException || ex is FormatException)
			{
				MessageBox.Show(ex.Message, "Alerta [Principal]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.label7.Text = "Procura sensor";
			}
			catch (NullReferenceException ex)
			{
				MessageBox.Show(ex.Message, "Altera [Sensor]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.label7.Text = "Procura sensor";
			}
		}

		/// <summary>
		/// Same search flow as button7_Click, for the right sensor.
		/// </summary>
		private async void button1_Click(object sender, EventArgs e)
		{
			try
			{
				Sensor.Right = new EstSensor(Convert.ToInt32(this.tBSRCX.Text), Convert.ToInt32(this.tBSRCY.Text), false);

				this.label7.Text = "Procurando...";
				Coordenada coord = await Sensor.ProcurarSensorRight();

				this.tBSRCX.Text = coord.X.ToString();
				this.tBSRCY.Text = coord.Y.ToString();

				this.label7.Text = "Procura sensor";
			}
			catch (Exception ex) when (ex is TimeoutException || ex is FormatException)
			{
				MessageBox.Show(ex.Message, "Alerta [Principal]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.label7.Text = "Procura sensor";
			}
			catch (NullReferenceException ex)
			{
				MessageBox.Show(ex.Message, "Altera [Sensor]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.label7.Text = "Procura sensor";
			}
		}

		/// <summary>
		/// Same search flow as button7_Click, for the up sensor.
		/// </summary>
		private async void button4_Click(object sender, EventArgs e)
		{
			try
			{
				Sensor.Up = new EstSensor(Convert.ToInt32(this.tBSUCX.Text), Convert.ToInt32(this.tBSUCY.Text), false);

				this.label7.Text = "Procurando...";
				Coordenada coord = await Sensor.ProcurarSensorUp();

				this.tBSUCX.Text = coord.X.ToString();
				this.tBSUCY.Text = coord.Y.ToString();

				this.label7.Text = "Procura sensor";
			}
			catch (Exception ex) when (ex is TimeoutException || ex is FormatException)
			{
				MessageBox.Show(ex.Message, "Alerta [Principal]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.label7.Text = "Procura sensor";
			}
			catch (NullReferenceException ex)
			{
				MessageBox.Show(ex.Message, "Altera [Sensor]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.label7.Text = "Procura sensor";
			}
		}

		/// <summary>
		/// Same search flow as button7_Click, for the down sensor.
		/// </summary>
		private async void button5_Click(object sender, EventArgs e)
		{
			try
			{
				Sensor.Down = new EstSensor(Convert.ToInt32(this.tBSDCX.Text), Convert.ToInt32(this.tBSDCY.Text), false);

				this.label7.Text = "Procurando...";
				Coordenada coord = await Sensor.ProcurarSensorDown();

				this.tBSDCX.Text = coord.X.ToString();
				this.tBSDCY.Text = coord.Y.ToString();

				this.label7.Text = "Procura sensor";
			}
			catch (Exception ex) when (ex is TimeoutException || ex is FormatException)
			{
				MessageBox.Show(ex.Message, "Alerta [Principal]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.label7.Text = "Procura sensor";
			}
			catch (NullReferenceException ex)
			{
				MessageBox.Show(ex.Message, "Altera [Sensor]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				this.label7.Text = "Procura sensor";
			}
		}

		#endregion;

		#region Numero Serial

		/// <summary>
		/// Shows the serial number returned by the hardware, replacing whatever was typed.
		/// </summary>
		private async void buttonLerSerial_Click(object sender, EventArgs e)
		{
			textBoxSerial.Text = await Hardware.LerNroSerie();
		}

		/// <summary>
		/// Before writing the serial, checks for an existing SolarisIniMap subfolder with the same
		/// name. If the user confirms, it writes the serial, disables the check boxes, and then
		/// re-runs Inicializa. Declining refocuses the box and writes nothing. EnumerateDirectories
		/// throws if SolarisIniMap does not exist.
		/// </summary>
		private async void buttonGravarSerial_Click(object sender, EventArgs e)
		{
			foreach (var item in Directory.EnumerateDirectories("SolarisIniMap"))
			{
				// The relative root makes each entry look like "SolarisIniMap\1234", so index 1
				// after the split is the subfolder name, "1234".
				if (item.Split(Path.DirectorySeparatorChar)[1] == textBoxSerial.Text)
				{
					if (MessageBox.Show("Já existe um cadastro para este serial de solaris.\n Você realmente deseja continuar com a operação?", "Atenção", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
						break;
					else
					{
						textBoxSerial.Focus();
						return;
					}
				}
			}

			await Hardware.EscreverSerial(textBoxSerial.Text);

			DisableCheckBox();

			await Inicializa();
		}

		#endregion;

		#region Git Hub

		private void toolStripMenuItemGitPull_Click(object sender, EventArgs e)
		{
			// GitBridge gets the absolute path of SolarisIniMap and is disposed by the using block
			// whether or not the pull succeeds. Any failure is only reported.
			using (GitBridge bridge = new GitBridge(new DirectoryInfo("SolarisIniMap").FullName))
			{
				try
				{
					bridge.Pull();
				}
				catch (Exception ex)
				{
					MessageBox.Show("O git pull não foi realizado.\n" +
						"Verifique se o git está instalado e configurado corretamente.\n" + 
						"As alteração NÃO foram perdidas." +
						"\n\nDetalhes:" + ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// Commits with the current date-time text as the message and then pushes. If the commit
		/// throws, the push is skipped. IniAlterado is cleared only when both steps succeed and set
		/// back to true on any failure.
		/// </summary>
		private void enviarAtualizarDeIniParaServidorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (GitBridge bridge = new GitBridge(new DirectoryInfo("SolarisIniMap").FullName))
			{
				try
				{
					bridge.Commit(DateTime.Now.ToString());

					bridge.Push();

					Parametros.IniAlterado = false;
				}
				catch (Exception ex)
				{
					Parametros.IniAlterado = true;

					MessageBox.Show("O git commit ou push não foi realizado.\n" +
						"Verifique se o git está instalado e configurado corretamente.\n" +
						"As alteração NÃO foram perdidas." +
						"\n\nDetalhes:" + ex.Message, "Aviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		#endregion;
	}
}
