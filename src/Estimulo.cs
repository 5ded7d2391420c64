/*
 * Drives the stimulus hardware by turning settings into short byte commands sent through
 * Fluxo.EnviarComando: a zero byte, an ASCII letter code and usually '+' with four ASCII digits.
 * Static fields hold the servo PWM values for four colours and five sizes, each colour's
 * attenuation stages, the exposure and wait times, and a history of response times. Choosing a
 * colour sets estagioAtual, which the Atenuacao setter reads, so a Cor method must run before any
 * attenuation is applied. PWM values come from the device or from Parametros, are written back by
 * GravarPWMIni, and every change is reported through the OnAlterou events.
 */
using System;
using Controle;
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace ServiceSolaris
{
    public class Estimulo
    {
        /// <summary>
        /// Attenuation payload: one sign byte and four ASCII digits, starting as '+0000'. The
        /// Atenuacao setter rewrites it and AtenuaEstimulo sends it.
        /// </summary>
        static byte[] atenuacaoPWM = new byte[5] { 43, 48, 48, 48, 48 };
        static double atenuacao = 0;
        static int pwmBranco = 0;
        static int pwmAzul = 0;
        static int pwmVermelho = 0;
        static int pwmVerde = 0;

        static int pwmtamI = 0;
        static int pwmtamII = 0;
        static int pwmtamIII = 0;
        static int pwmtamIV = 0;
        static int pwmtamV = 0;

        /// <summary>
        /// Low and High stage values for each colour. estagioAtual points at the pair chosen by the
        /// last Cor method and is null until one runs.
        /// </summary>
        static Estagios estagiosAzul = new Estagios();
        static Estagios estagiosBranco = new Estagios();
        static Estagios estagiosVerde = new Estagios();
        static Estagios estagiosVermelho = new Estagios();
        static Estagios estagioAtual;

        /// <summary>
        /// Exposure time as held for the device, already reduced by AJUSTE_TEMPO.
        /// </summary>
        static int tempoExposicaoEstimulo = 200;
        static int tempoEsperaResposta = 2000; // o máximo inicial (tempoRespostaMax)
        /// <summary>
        /// Subtracted when the exposure time is set and added back when it is read, so
        /// TempoEsperaEstimulo returns the value the caller gave.
        /// </summary>
        const int AJUSTE_TEMPO = 5;

        /// <summary>
        /// Attenuation at or above this value switches from the Low stage to the High stage and is
        /// counted from this point instead of from zero.
        /// </summary>
        static uint mudancaEstagio = 22;

        /// <summary>
        /// Response times recorded through UltimoTempoRespostaVista. MediaRespostasVistas pads and
        /// trims this list in place.
        /// </summary>
        static List<int> temposRespostasVistas = new List<int>();
        /// <summary>
        /// Bounds that CalcularTempoEspera clamps into. The time setters reject values that would
        /// put the exposure time above the minimum or the minimum above the maximum.
        /// </summary>
        static int tempoRespostaMin = 1000;
        static int tempoRespostaMax = 2000;

        /// <summary>
        /// Raised with the new value after each PWM, size or colour change, including values loaded
        /// from the device or the ini file.
        /// </summary>
        public static event EventInt OnAlterouPWMAzul;
        public static event EventInt OnAlterouPWMBranco;
        public static event EventInt OnAlterouPWMVerde;
        public static event EventInt OnAlterouPWMVermelho;
        public static event EventInt OnAlterouPWMTamI;
        public static event EventInt OnAlterouPWMTamII;
        public static event EventInt OnAlterouPWMTamIII;
        public static event EventInt OnAlterouPWMTamIV;
        public static event EventInt OnAlterouPWMTamV;
        public static event EventInt OnAlterouTamanho;
        public static event EventString OnAlterouCor;

        /// <summary>
        /// Atenuacao pedida pelo usuário em valor de potencia
        /// </summary>
        public static double Atenuacao
        {
            // Stores the requested attenuation and rebuilds atenuacaoPWM from the current colour's
            // stages by dividing by 10^(value/10). Below mudancaEstagio, the Low stage is divided
            // and the sign is '+'. From mudancaEstagio upward, the High stage is divided by
            // 10^((value - mudancaEstagio)/10) and the sign is '-'. Only the array changes here;
            // AtenuaEstimulo is what sends it.
            set 
            {
                atenuacao = value;
                double valorAtenuacao = value;

                if (value < mudancaEstagio)
                {
                    // With Low = 1000 and value = 10: 1000 / 10^1 = 100, formatted "0100", giving
                    // '+','0','1','0','0'. The result must fit in four digits, since the array
                    // holds only the sign and four characters.
                    valorAtenuacao = Math.Round((Estimulo.estagioAtual.Low) / Math.Pow(10, 0.1 * value));
                    string txt = valorAtenuacao.ToString("0000");

                    // Seta Novo Valor de Atenuação Temporária
                    Estimulo.atenuacaoPWM[0] = Convert.ToByte('+');
                    for (int i = 0; i < txt.Length; i++)
                        Estimulo.atenuacaoPWM[i + 1] = Convert.ToByte(txt[i]);
                }
                else
                {
                    // With mudancaEstagio = 22, High = 500 and value = 25: 500 / 10^0.3 ≈ 250.6,
                    // rounded to 251, giving '-','0','2','5','1'.
                    valorAtenuacao = Math.Round((Estimulo.estagioAtual.High) / Math.Pow(10, 0.1 * (value - mudancaEstagio)));

                    string txt = valorAtenuacao.ToString("0000");

                    // Seta Novo Valor de Atenuação Temporária
                    Estimulo.atenuacaoPWM[0] = Convert.ToByte('-');
                    for (int i = 0; i < txt.Length; i++)
                        Estimulo.atenuacaoPWM[i + 1] = Convert.ToByte(txt[i]);
                }
            }

            get
            {
                return atenuacao;
            }
        }

        /// <summary>
        /// Atenuacao pedida pelo usuário em valor de potencia
        /// </summary>
        public static byte[] AtenuacaoPWM
        {
            // Returns the live array, so callers see later changes made by the Atenuacao setter.
            get
            {
                return atenuacaoPWM;
            }
        }
       
        /// <summary>
        /// PWM do Servo do Estimulo
        /// </summary>
        public static int PWMServoEstimuloBranco
        {
            get
            {
                return pwmBranco;
            }
            set
            {
                pwmBranco = value;
                string pwmLocal = "0L1" + value.ToString("0000");
                byte[] buffer = Encoding.UTF8.GetBytes(pwmLocal);
                buffer[0] = 0x00;
                Fluxo.EnviarComando(buffer);

                if(Hardware.VersaoFirmware != null)
                    if(Hardware.VersaoFirmware == "1.0.2.0")
                        Estimulo.CorBranca();
                AtenuaEstimulo(atenuacao);

                AlterouPWMBranco(value);   
            }
        }
        
        /// <summary>
        /// PWM do Servo do Estimulo
        /// </summary>
        public static int PWMServoEstimuloAzul
        {
            get
            {
                return pwmAzul;
            }
            // Same sequence as the white setter, on channel '2' and selecting blue.
            set
            {
                pwmAzul = value;
                string pwmLocal = "0L2" + value.ToString("0000");
                byte[] buffer = Encoding.UTF8.GetBytes(pwmLocal);
                buffer[0] = 0x00;
                Fluxo.EnviarComando(buffer);

                if(Hardware.VersaoFirmware != null)
                    if(Hardware.VersaoFirmware == "1.0.2.0")
                        Estimulo.CorAzul();
                AtenuaEstimulo(atenuacao);

                AlterouPWMAzul(value);  
            }
        }

        /// <summary>
        /// PWM do Servo do Estimulo
        /// </summary>
        public static int PWMServoEstimuloVerde
        {
            get
            {
                return pwmVerde;
            }
            // Same sequence as the white setter, on channel '3' and selecting green.
            set
            {
                pwmVerde = value;
                string pwmLocal = "0L3" + value.ToString("0000");
                byte[] buffer = Encoding.UTF8.GetBytes(pwmLocal);
                buffer[0] = 0x00;
                Fluxo.EnviarComando(buffer);

                if(Hardware.VersaoFirmware != null)
                    if(Hardware.VersaoFirmware == "1.0.2.0")
                        Estimulo.CorVerde();
                AtenuaEstimulo(atenuacao);

                AlterouPWMVerde(value);   
            }
        }

        /// <summary>
        /// PWM do Servo do Estimulo
        /// </summary>
        public static int PWMServoEstimuloVermelho
        {
            get
            {
                return pwmVermelho;
            }
            // Same sequence as the white setter, on channel '4' and selecting red.
            set
            {
                pwmVermelho = value;
                string pwmLocal = "0L4" + value.ToString("0000");
                byte[] buffer = Encoding.UTF8.GetBytes(pwmLocal);
                buffer[0] = 0x00;
                Fluxo.EnviarComando(buffer);

                if(Hardware.VersaoFirmware != null)
                    if(Hardware.VersaoFirmware == "1.0.2.0")
                        Estimulo.CorVermelha();
                AtenuaEstimulo(atenuacao);

                AlterouPWMVermelho(value);
            }
        }

        /// <summary>
        /// PWM do Servo do Estimulo
        /// </summary>
        public static int PWMServoTamanhoI
        {
            get
            {
                return pwmtamI;
            }
            set
            {
                pwmtamI = value;
                string pwmLocal = "0T1" + value.ToString("0000");
                byte[] buffer = Encoding.UTF8.GetBytes(pwmLocal);
                buffer[0] = 0x00;
                Fluxo.EnviarComando(buffer);

                if(Hardware.VersaoFirmware != null)
                    if(Hardware.VersaoFirmware == "1.0.2.0")
                        Estimulo.TamanhoI();

                AlterouPWMTI(value);
            }
        }

        /// <summary>
        /// PWM do Servo do Estimulo
        /// </summary>
        public static int PWMServoTamanhoII
        {
            get
            {
                return pwmtamII;
            }
            set
            {
                pwmtamII = value;
                string pwmLocal = "0T2" + value.ToString("0000");
                byte[] buffer = Encoding.UTF8.GetBytes(pwmLocal);
                buffer[0] = 0x00;
                Fluxo.EnviarComando(buffer);

                if(Hardware.VersaoFirmware != null)
                    if(Hardware.VersaoFirmware == "1.0.2.0")
                        Estimulo.TamanhoII();

                AlterouPWMTII(value);
            }
        }

        /// <summary>
        /// PWM do Servo do Estimulo
        /// </summary>
        public static int PWMServoTamanhoIII
        {
            get
            {
                return pwmtamIII;
            }
            set
            {
                pwmtamIII = value;
                string pwmLocal = "0T3" + value.ToString("0000");
                byte[] buffer = Encoding.UTF8.GetBytes(pwmLocal);
                buffer[0] = 0x00;
                Fluxo.EnviarComando(buffer);

                if(Hardware.VersaoFirmware != null)
                    if(Hardware.VersaoFirmware == "1.0.2.0")
                        Estimulo.TamanhoIII();

                AlterouPWMTIII(value);
            }
        }

        /// <summary>
        /// PWM do Servo do Estimulo
        /// </summary>
        public static int PWMServoTamanhoIV
        {
            get
            {
                return pwmtamIV;
            }
            set
            {
                pwmtamIV = value;
                string pwmLocal = "0T4" + value.ToString("0000");
                byte[] buffer = Encoding.UTF8.GetBytes(pwmLocal);
                buffer[0] = 0x00;
                Fluxo.EnviarComando(buffer);

                if(Hardware.VersaoFirmware != null)
                    if(Hardware.VersaoFirmware == "1.0.2.0")
                        Estimulo.TamanhoIV();

                AlterouPWMTIV(value);
            }
        }

        /// <summary>
        /// PWM do Servo do Estimulo
        /// </summary>
        public static int PWMServoTamanhoV
        {
            get
            {
                return pwmtamV;
            }
            set
            {
                pwmtamV = value;
                string pwmLocal = "0T5" + value.ToString("0000");
                byte[] buffer = Encoding.UTF8.GetBytes(pwmLocal);
                buffer[0] = 0x00;
                Fluxo.EnviarComando(buffer);

                if(Hardware.VersaoFirmware != null)
                    if(Hardware.VersaoFirmware == "1.0.2.0")
                        Estimulo.TamanhoV();

                AlterouPWMTV(value);
            }
        }

        public static int TempoEsperaEstimulo
        {
            get
            {
                return tempoExposicaoEstimulo + AJUSTE_TEMPO;
            }

            // Rejects values above the minimum or maximum wait, stores value - AJUSTE_TEMPO, and
            // sends it as 't+' plus four digits. Setting 200 stores 195 and sends
            // 0x00,'t','+','0','1','9','5'.
            set
            {
                if (value > tempoRespostaMin)
                    throw new ArgumentException("O tempo de exposição do estimulo deve ser menor que o tempo de espera mínimo.");

                if (value > tempoRespostaMax)
                    throw new ArgumentException("O tempo de exposição do estimulo deve ser menor que o tempo de espera máximo.");

                tempoExposicaoEstimulo = value - AJUSTE_TEMPO;
                byte[] buffer = new byte[7];
                byte[] comando = new byte[3] { 0x00, Convert.ToByte('t'), Convert.ToByte('+') };

                Array.Copy(comando, buffer, 3);
                Array.Copy(Encoding.UTF8.GetBytes(tempoExposicaoEstimulo.ToString("0000")), 0, buffer, comando.Length, tempoExposicaoEstimulo.ToString("0000").Length);
                Fluxo.EnviarComando(buffer);
            }
        }

        public static int TempoMedioResposta
        {
            get
            {
                return tempoEsperaResposta;
            }
            // Stores the wait and sends it as 'J+' plus four digits. This setter does not check
            // the min and max limits itself; CalcularTempoEspera clamps the value before calling
            // it.
            set
            {
                tempoEsperaResposta = value;
                byte[] buffer = new byte[7];
                byte[] comando = new byte[3] { 0x00, Convert.ToByte('J'), Convert.ToByte('+') };

                Array.Copy(comando, buffer, 3);
                Array.Copy(Encoding.UTF8.GetBytes(tempoEsperaResposta.ToString("0000")), 0, buffer, comando.Length, tempoEsperaResposta.ToString("0000").Length);
                Fluxo.EnviarComando(buffer);
            }
        }

        /// <summary>
        /// Pass-through accessors for each colour's stage pair: Estagio1 is Low and Estagio2 is
        /// High. Changing them does not resend the attenuation; the new values apply at the next
        /// Atenuacao update for that colour.
        /// </summary>
        public static uint AzulEstagio1
        {
            get { return Estimulo.estagiosAzul.Low; }
            set { Estimulo.estagiosAzul.Low = value; }
        }

        public static uint AzulEstagio2
        {
            get { return Estimulo.estagiosAzul.High; }
            set { Estimulo.estagiosAzul.High = value; }
        }

        public static uint BrancoEstagio1
        {
            get { return Estimulo.estagiosBranco.Low; }
            set { Estimulo.estagiosBranco.Low = value; }
        }

        public static uint BrancoEstagio2
        {
            get { return Estimulo.estagiosBranco.High; }
            set { Estimulo.estagiosBranco.High = value; }
        }

        public static uint VerdeEstagio1
        {
            get { return Estimulo.estagiosVerde.Low; }
            set { Estimulo.estagiosVerde.Low = value; }
        }

        public static uint VerdeEstagio2
        {
            get { return Estimulo.estagiosVerde.High; }
            set { Estimulo.estagiosVerde.High = value; }
        }

        public static uint VermelhoEstagio1
        {
            get { return Estimulo.estagiosVermelho.Low; }
            set { Estimulo.estagiosVermelho.Low = value; }
        }

        public static uint VermelhoEstagio2
        {
            get { return Estimulo.estagiosVermelho.High; }
            set { Estimulo.estagiosVermelho.High = value; }
        }

        public static uint MudancaEstagio
        {
            get { return Estimulo.mudancaEstagio; }
            // Takes effect at the next attenuation update, since the payload is only recomputed in
            // the Atenuacao setter.
            set { Estimulo.mudancaEstagio = value; }
        }

        public static int UltimoTempoRespostaVista
        {
            // Returns the most recent entry and throws ArgumentOutOfRangeException when the list
            // is empty.
            get { return Estimulo.temposRespostasVistas[Estimulo.temposRespostasVistas.Count - 1]; }
            set 
            {
                // Times below 150 are dropped without any error.
                if (value >= 150)
                    Estimulo.temposRespostasVistas.Add(value);
            }
        }

        public static List<int> TemposRespostasVistas
        {
            // Exposes the list itself, so changes made by callers and by MediaRespostasVistas are
            // shared.
            get { return Estimulo.temposRespostasVistas; }
            set { Estimulo.temposRespostasVistas = value; }
        }

        public static int TempoEsperaMinimo
        {
            get { return tempoRespostaMin; }
            set
            {
                // Rejects a minimum below the stored exposure time or above the maximum.
                if (value < tempoExposicaoEstimulo)
                    throw new ArgumentException("O tempo de espera mínimo deve ser maior que o tempo de exposição do estimulo.");

                if (value > tempoRespostaMax)
                     throw new ArgumentException("O tempo de espera mínimo deve ser menor que o tempo de espera máximo.");

                tempoRespostaMin = value;
            }
        }

        public static int TempoEsperaMaximo
        {
            get { return tempoRespostaMax; }
            set
            {
                // Rejects a maximum below the minimum or below the stored exposure time.
                if(value < tempoRespostaMin)
                    throw new ArgumentException("O tempo de espera maximo deve ser maior que o tempo de espera mínino.");

                if (value < tempoExposicaoEstimulo)
                    throw new ArgumentException("O tempo de espera mínimo deve ser maior que o tempo de exposição do estimulo.");

                tempoRespostaMax = value;
            }
        }

        /// <summary>
        /// Recomputes atenuacaoPWM through Atenuacao, then sends a 17-byte command: a zero byte,
        /// 'E', the five payload bytes and ten trailing zeros.
        /// </summary>
        public static void AtenuaEstimulo(double _intensidade)
        {
            Atenuacao = _intensidade;

            byte[] buffer = new byte[17];
            byte[] comando = new byte[2] { 0x00, Convert.ToByte('E') };

            Array.Copy(comando, 0, buffer, 0, comando.Length);
            Array.Copy(atenuacaoPWM, 0, buffer, comando.Length, atenuacaoPWM.Length);

            Fluxo.EnviarComando(buffer);
        }

        /// <summary>
        /// Colour commands send 'C+' with an ASCII code (0001 white, 0002 blue, 0003 green, 0004
        /// red), point estagioAtual at that colour's stages and raise OnAlterouCor with the colour
        /// name. Attenuation is not resent here.
        /// </summary>
        public static void CorBranca()
        {
            Fluxo.EnviarComando(new byte[7] { 0x00, (byte)'C', (byte)'+', 0x30, 0x30, 0x30, 0x31 });
            Estimulo.estagioAtual = estagiosBranco;

            AlterouCor("branca");
        }

        public static void CorVermelha()
        {
            Fluxo.EnviarComando(new byte[7] { 0x00, (byte)'C', (byte)'+', 0x30, 0x30, 0x30, 0x34 });
            Estimulo.estagioAtual = estagiosVermelho;

            AlterouCor("vermelha");
        }

        public static void CorAzul()
        {
            Fluxo.EnviarComando(new byte[7] { 0x00, (byte)'C', (byte)'+', 0x30, 0x30, 0x30, 0x32 });
            Estimulo.estagioAtual = estagiosAzul;

            AlterouCor("azul");
        }

        public static void CorVerde()
        {
            Fluxo.EnviarComando(new byte[7] { 0x00, (byte)'C', (byte)'+', 0x30, 0x30, 0x30, 0x33 });
            Estimulo.estagioAtual = estagiosVerde;

            AlterouCor("verde");
        }

        /// <summary>
        /// Size commands send 'S+' with ASCII codes 0001 to 0005 and raise OnAlterouTamanho with
        /// the size number.
        /// </summary>
        public static void TamanhoI()
        {
            Fluxo.EnviarComando(new byte[7] { 0x00, (byte)'S', (byte)'+', 0x30, 0x30, 0x30, 0x31 });

            AlterouTamanho(1);
        }

        public static void TamanhoII()
        {
            Fluxo.EnviarComando(new byte[7] { 0x00, (byte)'S', (byte)'+', 0x30, 0x30, 0x30, 0x32 });

            AlterouTamanho(2);
        }

        public static void TamanhoIII()
        {
            Fluxo.EnviarComando(new byte[7] { 0x00, (byte)'S', (byte)'+', 0x30, 0x30, 0x30, 0x33 });

            AlterouTamanho(3);
        }

        public static void TamanhoIV()
        {
            Fluxo.EnviarComando(new byte[7] { 0x00, (byte)'S', (byte)'+', 0x30, 0x30, 0x30, 0x34 });

            AlterouTamanho(4);
        }

        public static void TamanhoV()
        {
            Fluxo.EnviarComando(new byte[7] { 0x00, (byte)'S', (byte)'+', 0x30, 0x30, 0x30, 0x35 });

            AlterouTamanho(5);
        }

        /// <summary>
        /// Cinetico and Estatico send the 'k' and 's' commands with a zero payload and keep no
        /// state.
        /// </summary>
        public static void Cinetico()
        {
            Fluxo.EnviarComando(new byte[7] { 0x00, (byte)'k', (byte)'+', 0x30, 0x30, 0x30, 0x30 });
        }

        public static void Estatico()
        {
            Fluxo.EnviarComando(new byte[7] { 0x00, (byte)'s', (byte)'+', 0x30, 0x30, 0x30, 0x30 });
        }

        /// <summary>
        /// Sets the wait to the average of the last five response times plus 600, clamped to the
        /// min and max. With history 800 and 900 and a max of 2000, the average is 1540; 1540 + 600
        /// = 2140, which is clamped to 2000 and sent through TempoMedioResposta. With no history
        /// the average is 0, so the minimum is used.
        /// </summary>
        public static void CalcularTempoEspera()
        {
            int valor = MediaRespostasVistas() + 600;
            if (valor > Estimulo.TempoEsperaMaximo)
                valor = Estimulo.TempoEsperaMaximo;
            else if (valor < Estimulo.TempoEsperaMinimo)
                valor = Estimulo.TempoEsperaMinimo;
            Estimulo.TempoMedioResposta = valor;
        }

        /// <summary>
        /// Averages the last five recorded times and replaces the history with those five. With
        /// fewer than five entries, the shared list itself is padded at the front with
        /// tempoRespostaMax, because temposUltimas5 starts as the same list. So [800, 900] with a
        /// max of 2000 becomes [2000, 2000, 2000, 800, 900], which averages to 1540 by integer
        /// division. An empty history returns 0 unchanged.
        /// </summary>
        public static int MediaRespostasVistas()
        {
            if (temposRespostasVistas.Count == 0)
                return 0;

            int media = 0;
            List<int> temposUltimas5 = temposRespostasVistas;
            if (temposRespostasVistas.Count < 6)
            {
                for (int i = temposUltimas5.Count; i < 5; i++)
                    temposUltimas5.Insert(0, tempoRespostaMax);
            }
            
            temposUltimas5 = temposRespostasVistas.GetRange(temposRespostasVistas.Count - 5, 5);

            for (int i = 0; i < temposUltimas5.Count; i++)
                media += temposUltimas5[i];
            temposRespostasVistas = temposUltimas5;

            return media / temposUltimas5.Count;
        }

        /// <summary>
        /// Sets the wait only here, without sending the 'J' command that TempoMedioResposta sends.
        /// </summary>
        public static void InicializaTempoResposta(int tempo)
        {
            tempoEsperaResposta = tempo;
        }

        public static void AlterarTamanho(int tamanho)
        {
            // Numbers outside 1 to 5 are ignored.
            switch (tamanho)
            {
                case 1:
                    Estimulo.TamanhoI();
                    break;
                case 2:
                    Estimulo.TamanhoII();
                    break;
                case 3:
                    Estimulo.TamanhoIII();
                    break;
                case 4:
                    Estimulo.TamanhoIV();
                    break;
                case 5:
                    Estimulo.TamanhoV();
                    break;
                default:
                    break;
            }
        }

        public static void AlterarTamanho(string tamanho)
        {
            switch (tamanho.ToUpper())
            {
                case "I":
                    Estimulo.TamanhoI();
                    break;
                case "II":
                    Estimulo.TamanhoII();
                    break;
                case "III":
                    Estimulo.TamanhoIII();
                    break;
                case "IV":
                    Estimulo.TamanhoIV();
                    break;
                case "V":
                    Estimulo.TamanhoV();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sends the '?L' query and parses four three-character fields at offsets 3, 6, 9 and 12 as
        /// the white, blue, green and red PWM values, raising each event. Only the values held here
        /// change; nothing is sent back. Returns false on a timeout. A reply that is too short or
        /// not numeric throws instead.
        /// </summary>
        public async static Task<bool> LerPWMPicEstimulo()
        {
            try
            {
                var comando = await Fluxo.EnviarAsync(new byte[] { 0x00, (byte)'?', (byte)'L' });

                pwmBranco = Convert.ToInt32(Encoding.UTF8.GetString(comando, 3, 3));
                AlterouPWMBranco(pwmBranco);
                pwmAzul = Convert.ToInt32(Encoding.UTF8.GetString(comando, 6, 3));
                AlterouPWMAzul(pwmAzul);
                pwmVerde = Convert.ToInt32(Encoding.UTF8.GetString(comando, 9, 3));
                AlterouPWMVerde(pwmVerde);
                pwmVermelho = Convert.ToInt32(Encoding.UTF8.GetString(comando, 12, 3));
                AlterouPWMVermelho(pwmVermelho);

                return true;
            }
            catch(TimeoutException)
            {
                return false;
            }
        }

        /// <summary>
        /// Same as LerPWMPicEstimulo for the '?T' query, with five size fields at offsets 3, 6, 9,
        /// 12 and 15.
        /// </summary>
        public async static Task<bool> LerPWMPicTamanho()
        {
            try
            {
                var comando = await Fluxo.EnviarAsync(new byte[] { 0x00, (byte)'?', (byte)'T' });

                pwmtamI = Convert.ToInt32(Encoding.UTF8.GetString(comando, 3, 3));
                AlterouPWMTI(pwmtamI);
                pwmtamII = Convert.ToInt32(Encoding.UTF8.GetString(comando, 6, 3));
                AlterouPWMTII(pwmtamII);
                pwmtamIII = Convert.ToInt32(Encoding.UTF8.GetString(comando, 9, 3));
                AlterouPWMTIII(pwmtamIII);
                pwmtamIV = Convert.ToInt32(Encoding.UTF8.GetString(comando, 12, 3));
                AlterouPWMTIV(pwmtamIV);
                pwmtamV = Convert.ToInt32(Encoding.UTF8.GetString(comando, 15, 3));
                AlterouPWMTV(pwmtamV);

                return true;
            }
            catch(TimeoutException)
            {
                return false;
            }
        }

        /// <summary>
        /// Loads all nine PWM values from Parametros without sending them to the device, then
        /// raises each change event.
        /// </summary>
        public static void LerPWMIniEstimulo()
        {
            pwmtamI = Convert.ToInt32(Parametros.SearchValue("PWM_Tamanho_1"));
            pwmtamII = Convert.ToInt32(Parametros.SearchValue("PWM_Tamanho_2"));
            pwmtamIII = Convert.ToInt32(Parametros.SearchValue("PWM_Tamanho_3"));
            pwmtamIV = Convert.ToInt32(Parametros.SearchValue("PWM_Tamanho_4"));
            pwmtamV = Convert.ToInt32(Parametros.SearchValue("PWM_Tamanho_5"));

            pwmAzul = Convert.ToInt32(Parametros.SearchValue("PWM_Cor_Azul"));
            pwmBranco = Convert.ToInt32(Parametros.SearchValue("PWM_Cor_Branco"));
            pwmVerde = Convert.ToInt32(Parametros.SearchValue("PWM_Cor_Verde"));
            pwmVermelho = Convert.ToInt32(Parametros.SearchValue("PWM_Cor_Vermelho"));

            AlterouPWMTI(Estimulo.pwmtamI);
            AlterouPWMTII(Estimulo.pwmtamII);
            AlterouPWMTIII(Estimulo.pwmtamIII);
            AlterouPWMTIV(Estimulo.pwmtamIV);
            AlterouPWMTV(Estimulo.pwmtamV);
            AlterouPWMAzul(Estimulo.pwmAzul);
            AlterouPWMBranco(Estimulo.pwmBranco);
            AlterouPWMVerde(Estimulo.pwmVerde);
            AlterouPWMVermelho(Estimulo.pwmVermelho);
        }

        public async static void GravarPWMIni()
        {
            Parametros.UpdateIni("PWM_Cor_Branco", pwmBranco.ToString());
            Parametros.UpdateIni("PWM_Cor_Azul", pwmAzul.ToString());
            Parametros.UpdateIni("PWM_Cor_Verde", pwmVerde.ToString());
            Parametros.UpdateIni("PWM_Cor_Vermelho", pwmVermelho.ToString());
            Parametros.UpdateIni("PWM_Tamanho_1", pwmtamI.ToString());
            Parametros.UpdateIni("PWM_Tamanho_2", pwmtamII.ToString());
            Parametros.UpdateIni("PWM_Tamanho_3", pwmtamIII.ToString());
            Parametros.UpdateIni("PWM_Tamanho_4", pwmtamIV.ToString());
            Parametros.UpdateIni("PWM_Tamanho_5", pwmtamV.ToString());

            Estimulo.PWMServoEstimuloAzul = Estimulo.pwmAzul;
            await Task.Delay(1000);
            Estimulo.PWMServoEstimuloBranco = Estimulo.pwmBranco;
            await Task.Delay(1000);
            Estimulo.PWMServoEstimuloVerde = Estimulo.pwmVerde;
            await Task.Delay(1000);
            Estimulo.PWMServoEstimuloVermelho = Estimulo.pwmVermelho;
            await Task.Delay(1000);
            Estimulo.PWMServoTamanhoI = Estimulo.pwmtamI;
            await Task.Delay(500);
            Estimulo.PWMServoTamanhoII = Estimulo.pwmtamII;
            await Task.Delay(500);
            Estimulo.PWMServoTamanhoIII = Estimulo.pwmtamIII;
            await Task.Delay(500);
            Estimulo.PWMServoTamanhoIV = Estimulo.pwmtamIV;
            await Task.Delay(500);
            Estimulo.PWMServoTamanhoV = Estimulo.pwmtamV;
            await Task.Delay(500);
        }

        /// <summary>
        /// Replaces all four stage pairs with values from the ini keys, converting each to a 16-bit
        /// unsigned number; numbers above 65535 throw OverflowException.
        /// </summary>
        public static void LerEstagiosIni()
        {
            Estimulo.estagiosAzul = new Estagios(Convert.ToUInt16(Parametros.SearchValue("FirstStageBlue")), Convert.ToUInt16(Parametros.SearchValue("SecondStageBlue")));
            Estimulo.estagiosBranco = new Estagios(Convert.ToUInt16(Parametros.SearchValue("FirstStageWhite")), Convert.ToUInt16(Parametros.SearchValue("SecondStageWhite")));
            Estimulo.estagiosVerde = new Estagios(Convert.ToUInt16(Parametros.SearchValue("FirstStageGreen")), Convert.ToUInt16(Parametros.SearchValue("SecondStageGreen")));
            Estimulo.estagiosVermelho = new Estagios(Convert.ToUInt16(Parametros.SearchValue("FirstStageRed")), Convert.ToUInt16(Parametros.SearchValue("SecondStageRed")));
        }

        /// <summary>
        /// These helpers raise their event only when at least one handler is attached.
        /// </summary>
        static void AlterouPWMAzul(int valor)
        {
            if (OnAlterouPWMAzul != null)
                OnAlterouPWMAzul(valor);
        }

        static void AlterouPWMBranco(int valor)
        {
            if (OnAlterouPWMBranco != null)
                OnAlterouPWMBranco(valor);
        }

        static void AlterouPWMVerde(int valor)
        {
            if (OnAlterouPWMVerde != null)
                OnAlterouPWMVerde(valor);
        }

        static void AlterouPWMVermelho(int valor)
        {
            if (OnAlterouPWMVermelho != null)
                OnAlterouPWMVermelho(valor);
        }

        static void AlterouPWMTI(int valor)
        {
            if (OnAlterouPWMTamI != null)
                OnAlterouPWMTamI(valor);
        }

        static void AlterouPWMTII(int valor)
        {
            if (OnAlterouPWMTamII != null)
                OnAlterouPWMTamII(valor);
        }

        static void AlterouPWMTIII(int valor)
        {
            if (OnAlterouPWMTamIII != null)
                OnAlterouPWMTamIII(valor);
        }

        static void AlterouPWMTIV(int valor)
        {
            if (OnAlterouPWMTamIV != null)
                OnAlterouPWMTamIV(valor);
        }

        static void AlterouPWMTV(int valor)
        {
            if (OnAlterouPWMTamV != null)
                OnAlterouPWMTamV(valor);
        }

        static void AlterouTamanho(int tamanho)
        {
            if (OnAlterouTamanho != null)
                OnAlterouTamanho(tamanho);
        }

        static void AlterouCor(string cor)
        {
            if (OnAlterouCor != null)
                OnAlterouCor(cor);
        }
    }
}
