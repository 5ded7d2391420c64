/*
 * Selects the fixation target by sending 'i+' commands with a four-digit ASCII code and records
 * the selection in the static FixacaoAtual property. FixacaoAtual raises PropertyChanged whenever
 * the selection changes. All state and the event are static, and the interface event of any
 * instance forwards to that shared event, so every instance reports the same changes.
 */
using System;
using System.ComponentModel;

namespace ServiceSolaris
{
    public class Fixacao : INotifyPropertyChanged
    {
        #region Propriedades
        private static TipoFixacao fixacaoAtual;

        public static TipoFixacao FixacaoAtual
        {
            get { return Fixacao.fixacaoAtual; }
            // Notifies only on a real change, so repeating a selection resends the command but
            // raises no event.
            private set
            {
                if (Fixacao.fixacaoAtual != value)
                {
                    Fixacao.fixacaoAtual = value;
                    Fixacao.NotifyPropertyChanged("FixacaoAtual");
                }
            }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Codes sent: 0001 central, 0002 diamond, 0003 off, 0004 left, 0005 right. The command is
        /// sent before the state is updated.
        /// </summary>
        public static void FixacaoCentral()
        {
            Fluxo.EnviarComando(new byte[] { 0x00, Convert.ToByte('i'), Convert.ToByte('+'), 48, 48, 48, 49 });
            FixacaoAtual = TipoFixacao.Central;
        }

        public static void FixacaoDiamante()
        {
            Fluxo.EnviarComando(new byte[] { 0x00, Convert.ToByte('i'), Convert.ToByte('+'), 48, 48, 48, 50 });
            FixacaoAtual = TipoFixacao.Diamante;
        }

        public static void FixacaoLateralEsquerdo()
        {
            Fluxo.EnviarComando(new byte[] { 0x00, Convert.ToByte('i'), Convert.ToByte('+'), 48, 48, 48, 52 });
            FixacaoAtual = TipoFixacao.LateralEsquerda;
        }

        public static void FixacaoLateralDireito()
        {
            Fluxo.EnviarComando(new byte[] { 0x00, Convert.ToByte('i'), Convert.ToByte('+'), 48, 48, 48, 53 });
            FixacaoAtual = TipoFixacao.LateralDireita;
        }

        public static void ApagarLedsFixacao()
        {
            Fluxo.EnviarComando(new byte[] { 0x00, Convert.ToByte('i'), Convert.ToByte('+'), 48, 48, 48, 51 });
            FixacaoAtual = TipoFixacao.Desativada;
        }
        #endregion

        #region NOTIFY

        public static event PropertyChangedEventHandler PropertyChanged;

        private static void NotifyPropertyChanged(string propriedade)
        {
            if (PropertyChanged != null)
            {
                // The sender is the string "Fixacao" rather than an instance, since the event is
                // static.
                PropertyChanged("Fixacao", new PropertyChangedEventArgs(propriedade));
            }
        }
        #endregion

        #region Notify
        /// <summary>
        /// Adding or removing a handler through any instance changes the one static subscriber
        /// list.
        /// </summary>
        event PropertyChangedEventHandler INotifyPropertyChanged.PropertyChanged
        {
            add
            {
                Fixacao.PropertyChanged += value;
            }
            remove
            {
                Fixacao.PropertyChanged -= value;
            }
        }
        #endregion
    }
}
