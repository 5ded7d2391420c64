/*
 * Sends one of three fixed movement commands through Fluxo.EnviarComando and records the matching
 * Estado value. The state is set even when the command was dropped because the device is
 * disconnected.
 */
namespace ServiceSolaris
{
    public class Queixeira
    {
        /// <summary>
        /// Estado da queixeira sendo :
        /// 0 - Parada
        /// 1 - Descendo
        /// 2 - Subindo
        /// </summary>
        public static int Estado
        {
            get;
            set;
        }

        /// <summary>
        /// The three commands differ only in their last byte.
        /// </summary>
        private static readonly byte[] movUP = { 0, 81, 43, 48, 48, 48, 49 };
        private static readonly byte[] movDW = { 0, 81, 43, 48, 48, 48, 50 };
        private static readonly byte[] parar = { 0, 81, 43, 48, 48, 48, 51 };
        public const int PARADA = 0;
        public const int DESCENDO = 1;
        public const int SUBINDO = 2;
        /// <summary>
        /// The private constructor leaves the type usable only through its static members.
        /// </summary>
        private Queixeira() { }
        public static void Subir() {
            Fluxo.EnviarComando(movUP);
            Estado = SUBINDO;
        }
        public static void Descer() {
            Fluxo.EnviarComando(movDW);
            Estado = DESCENDO;
        }
        public static void Parar() {
            Fluxo.EnviarComando(parar);
            Estado = PARADA;
        }
    }
}
