/*
 * Drives a two-axis motor system by sending byte frames through Fluxo, and keeps its absolute
 * position in static state. An absolute target is turned into a step increment against the tracked
 * position and checked against 0..MaxCoordX/MaxCoordY. It is then recorded and announced through
 * SistemaMovimentou before it is sent. Coordinates named RCFix are relative to centroFix, which
 * GravarCentro can write to the ini settings. ResetarMotores sets the tracked position to zero, so
 * later moves count from there.
 */
namespace ServiceSolaris
{
    using System;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public class SistemaProjecao
    {
        public delegate void Movimento();

        /// <summary>
        /// Raised synchronously through OnMovimento after each accepted move or reset, before its
        /// frame is sent.
        /// </summary>
        public static event Movimento SistemaMovimentou;

        private SistemaProjecao()
        {
        }

        public static Coordenada PosicaoAtual
        {
            get
            {
                return posicionamentoAtual;
            }
        }

        public static Coordenada CoordenadaRC
        {
            get { return coordenadaRCFix; }
        }

        public static Coordenada CentroFix
        {
            get { return centroFix; }
            set { centroFix = value; }
        }

        public static async Task PlotarXY(Coordenada posicao)
        {
            // Absolute target to increment: at (100,100), a target of (300,300) gives (200,200).
            Coordenada posicaoFinal = new Coordenada(posicao.X - posicionamentoAtual.X, posicao.Y - posicionamentoAtual.Y);

            try
            {
                // Throws before any state changes if the target is out of bounds; the message box
                // below reports it and the method returns normally. Once this passes, the new
                // position is recorded even if the send later fails.
                CalculaPosicaoInc(posicaoFinal);

                OnMovimento();

                byte[] enviar = CriarByteEnviar(posicaoFinal);
                // The flag byte is 0x30 for a plain move; TestaEstimuloXY uses 0x31.
                enviar[17] = 0x30;
                await Fluxo.EnviarAsync(enviar);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Erro ao posicionar [Sistema de Projeção]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public static async Task PlotarCoordenadaRCFix(Coordenada coord)
        {
            // With center (300,300), coord (-50,20) plots the absolute point (250,320).
            int x = coord.X + centroFix.X;
            int y = coord.Y + centroFix.Y;

            await PlotarXY(new Coordenada(x, y));
        }
        
        // Devolve a resposta do joystick a este estímulo (a última lida, se não houve resposta)
        public static async Task<int> TestaEstimuloXY(Coordenada posicao, double intensidade)
        {
            Coordenada posicaoFinal = new Coordenada(posicao.X - posicionamentoAtual.X, posicao.Y - posicionamentoAtual.Y);

            try
            {
                CalculaPosicaoInc(posicaoFinal);

                OnMovimento();

                // Set before building the frame, because CriarByteEnviar copies
                // Estimulo.AtenuacaoPWM into it.
                Estimulo.Atenuacao = intensidade;
                byte[] enviar = CriarByteEnviar(posicaoFinal);
                enviar[17] = 0x31;
                byte[] resposta = await Fluxo.EnviarAsync(enviar);
                // Byte 17 of the reply is read as an ASCII digit, so '1' gives 1. A null reply, a
                // timeout or any other error falls through to StatusJoystick.
                if (resposta != null)
                    return resposta[17] - 48;
            }
            catch (TimeoutException e)
            {
                MessageBox.Show(e.Message + "\nVerifique os cabos e se o dispositivo está conectado", "Estourou tempo limite [Sistema de Projeção]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Erro ao posicionar [Sistema de Projeção]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return Fluxo.StatusJoystick;
        }

        public static async Task<int> TestaEstimuloRCFix(Coordenada coord, double intensidade)
        {
            int x = coord.X + centroFix.X;
            int y = coord.Y + centroFix.Y;

            return await TestaEstimuloXY(new Coordenada(x, y), intensidade);
        }

        private static byte[] CriarByteEnviar(Coordenada coord)
        {
            // The 18-byte frame holds two header bytes, X at offset 2, Y at 7, attenuation at 12
            // and the flag at 17. Each part must fit before the next offset, or Array.Copy throws.
            byte[] comando = new byte[18];
            byte[] ate = Estimulo.AtenuacaoPWM;

            Array.Copy(new byte[] { 0x00, 0x50 }, 0, comando, 0, 2);
            Array.Copy(coord.BX, 0, comando, 2, coord.BX.Length);
            Array.Copy(coord.BY, 0, comando, 7, coord.BY.Length);
            Array.Copy(ate, 0, comando, 12, ate.Length);
            comando[17] = 0x30;

            return comando;
        }

        public static async Task ResetarMotores()
        {
            posicionamentoAtual.X = 0;
            posicionamentoAtual.Y = 0;
            // With the position at zero, the center-relative coordinate becomes the negated
            // center.
            coordenadaRCFix.X = posicionamentoAtual.X - centroFix.X;
            coordenadaRCFix.Y = posicionamentoAtual.Y - centroFix.Y;

            OnMovimento();

            // The home frame is sent twice, with a 300 ms pause after each send.
            await Fluxo.EnviarAsync(home);
            await Task.Delay(300);
            await Fluxo.EnviarAsync(home);
            await Task.Delay(300);
        }

        private static Coordenada CalculaPosicaoInc(Coordenada passos)
        {
            int x = posicionamentoAtual.X + passos.X;
            int y = posicionamentoAtual.Y + passos.Y;

            // Bounds are inclusive: with the default of 650, x = 650 passes and 651 throws.
            if (x >= 0 && x <= MaxCoordX && y >= 0 && y <= MaxCoordY)
            {
                posicionamentoAtual.X = x;
                posicionamentoAtual.Y = y;
                coordenadaRCFix.X = posicionamentoAtual.X - centroFix.X;
                coordenadaRCFix.Y = posicionamentoAtual.Y - centroFix.Y;

                return new Coordenada(passos.X, passos.Y);
            }
            else
            {
                throw new Exception("Ultrapassou o numero de passos.");
            }
        }

        public static void SetVelocidadeMotores(int veloc)
        {
            // Sends two 7-byte frames with the same header: one carries X encoded from veloc and
            // the other Y encoded from -veloc. With veloc 10, these are 10 and -10.
            Coordenada coord = new Coordenada(veloc, -veloc);
            byte[] comando1 = new byte[7];
            byte[] comando2 = new byte[7];

            Array.Copy(new byte[] { 0x00, 0x65 }, 0, comando1, 0, 2);
            Array.Copy(coord.BX, 0, comando1, 2, coord.BX.Length);

            Array.Copy(new byte[] { 0x00, 0x65 }, 0, comando2, 0, 2);
            Array.Copy(coord.BY, 0, comando2, 2, coord.BY.Length);

            Fluxo.EnviarComando(comando1);
            Fluxo.EnviarComando(comando2);
        }

        public static void GravarCentro(bool Full)
        {
            // CoordenadaRC is not recomputed here; it catches up on the next move or reset.
            centroFix = posicionamentoAtual;

            // The flag picks which pair of ini keys is written.
            if (Full)
            {
                Parametros.UpdateIni("X0F", centroFix.X.ToString());
                Parametros.UpdateIni("Y0F", centroFix.Y.ToString());
            }
            else
            {
                Parametros.UpdateIni("X0H", centroFix.X.ToString());
                Parametros.UpdateIni("Y0H", centroFix.Y.ToString());
            }
        }

        public static async Task PosicionaCentro()
        {
            await ResetarMotores();
            // After the reset the tracked position is zero, so the increment equals centroFix.
            await PlotarXY(centroFix);
        }

        #region Implementação Arduino Mega

        public static void ModoFull()
        {
            // Each mode method sends a fixed frame that starts with 0x00 and waits for no reply.
            byte[] mode = new byte[] { 0x00, 0x4D, 0x46 };
            Fluxo.EnviarComando(mode);
        }

        public static void ModoHalf()
        {
            byte[] mode = new byte[] { 0x00, 0x4D, 0x48 };
            Fluxo.EnviarComando(mode);
        }

        public static void ModoFree()
        {
            byte[] mode = new byte[] { 0x00, 0x44 };
            Fluxo.EnviarComando(mode);
        }

        public static void ModoHold()
        {
            byte[] mode = new byte[] { 0x00, 0x4F };
            Fluxo.EnviarComando(mode);
        }

        public static void AtivarFolga(int folga)
        {
            // For folga 25 the text is "0MC0025", seven UTF-8 bytes, and the leading character is
            // then overwritten with 0x00. Values above 9999 or below zero make the frame longer.
            // TaxaDecrementoDelay and DelayMotor build frames the same way.
            string fol = "0MC" + folga.ToString("0000");
            byte[] folgaByte = System.Text.Encoding.UTF8.GetBytes(fol);
            folgaByte[0] = 0x00;

            Fluxo.EnviarComando(folgaByte);
        }

        public static void TaxaDecrementoDelay(int taxa)
        {
            string tax = "0MA" + taxa.ToString("0000");
            byte[] taxaByte = System.Text.Encoding.UTF8.GetBytes(tax);
            taxaByte[0] = 0x00;
            Fluxo.EnviarComando(taxaByte);
        }
        
        public static void DelayMotor(int delay)
        {
            string Delay = "0Me" + delay.ToString("0000");
            byte[] DelayByte = System.Text.Encoding.UTF8.GetBytes(Delay);
            DelayByte[0] = 0x00;
            Fluxo.EnviarComando(DelayByte);
        }

        #endregion Implementação Arduino Mega

        private static byte[] home = new byte[] { 0x00, 0x48, 0x2B, 0x30, 0x30, 0x30, 0x30 };

        private static Coordenada posicionamentoAtual = new Coordenada(0, 0);

        /// <summary>
        /// Default center until CentroFix is set or GravarCentro runs.
        /// </summary>
        private static Coordenada centroFix = new Coordenada(300, 300);

        private static Coordenada coordenadaRCFix = new Coordenada(0, 0);

        public static int MaxCoordX = 650;

        public static int MaxCoordY = 650;

        private static void OnMovimento()
        {
            // Handlers run on the caller's thread before the frame is sent.
            if (SistemaMovimentou != null)
                SistemaMovimentou();
        }
    }
}
