/*
 * Holds lighting state as static members and builds seven-byte commands that switch to Amarela or
 * Branca at a given intensity, passing them to Fluxo.EnviarComando. The level setters and CorAtual
 * all raise one shared static PropertyChanged event. LerEstagiosIni loads the levels from
 * Parametros.
 */
using System;

namespace ServiceSolaris
{
    public class Cupula: System.ComponentModel.INotifyPropertyChanged
    {

        public static event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The interface event forwards to the static event, so subscribing through any instance
        /// joins the same handler list as static subscribers.
        /// </summary>
        event System.ComponentModel.PropertyChangedEventHandler System.ComponentModel.INotifyPropertyChanged.PropertyChanged
        {
            add { PropertyChanged += value; }
            remove { PropertyChanged -= value; }
        }

        /// <summary>
        /// This is a static field, so the BrancoLow and BrancoHigh setters modify it in place
        /// rather than a copy.
        /// </summary>
        private static Estagios brancoEstagios = new Estagios();

        private static uint amareloIntensidade = 1023;

        private static void NotifyPropertyChanged(String propriedade)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged("Cupula", new System.ComponentModel.PropertyChangedEventArgs(propriedade));
            }
        }

        private static CorCupula corAtual;

        public static CorCupula CorAtual { get { return corAtual; } private set { corAtual = value; NotifyPropertyChanged("CorAtual"); } }
     
        public static uint BrancoLow { get { return brancoEstagios.Low; } set { brancoEstagios.Low = value; NotifyPropertyChanged("BrancoLow"); } }
       
        public static uint BrancoHigh { get { return brancoEstagios.High; } set { brancoEstagios.High = value; NotifyPropertyChanged("BrancoHigh"); } }

        public static uint AmareloIntensidade { get { return amareloIntensidade; } set { amareloIntensidade = value; NotifyPropertyChanged("AmareloIntensidade"); } }

        public static uint IntensidadeAtual { get; set; }

        /// <summary>
        /// Returns the character codes of the value formatted to four digits, e.g. 512 gives "0512"
        /// and 7 gives "0007". Values above 9999, or negative ones, format to five characters and
        /// overrun the four-byte array with IndexOutOfRangeException.
        /// </summary>
        private static byte[] ConverterIntensidade(int intensidade)
        {
            
            byte[] aux = new byte[] { 0x30, 0x30, 0x30, 0x30 };
            int i = 0;
            String value = intensidade.ToString("0000");
            foreach (char c in value)
            {
                aux[i] = (byte)c;
                i++;
            }
            return aux;
        }

        public static void CorAmarela(int intensidade)
        {
            byte[] comando = new byte[] { 0, 121, 43, 48, 48, 48, 48 };
            byte[] intensidadeByte = ConverterIntensidade(intensidade);
            // The four digit bytes overwrite positions 3 to 6, the placeholders that follow the
            // first three bytes.
            Array.Copy(intensidadeByte, 0, comando, 3, intensidadeByte.Length);
            // State is set before sending, so if EnviarComando throws, CorAtual and
            // IntensidadeAtual already hold the new values.
            CorAtual = CorCupula.Amarela;
            IntensidadeAtual = (uint)intensidade;
            Fluxo.EnviarComando(comando);
        }

        public static void CorBranca(int intensidade)
        {
            byte[] comando = new byte[] { 0, 66, 43, 48, 48, 48, 48 };
            byte[] intensidadeByte = ConverterIntensidade(intensidade);
            Array.Copy(intensidadeByte, 0, comando, 3, intensidadeByte.Length);
            CorAtual = CorCupula.Branca;
            IntensidadeAtual = (uint)intensidade;
            Fluxo.EnviarComando(comando);
        }

        

        public static void LerEstagiosIni()
        {

            AmareloIntensidade = Convert.ToUInt32(Parametros.SearchValue("BowlYellow"));
            BrancoLow = Convert.ToUInt32(Parametros.SearchValue("BowlWhiteLow"));
            BrancoHigh = Convert.ToUInt32(Parametros.SearchValue("BowlWhiteHigh"));
        }

    }
}
