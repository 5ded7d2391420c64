/*
 * Keeps the state of five sensors in static EstSensor fields and talks to the device through
 * Fluxo.EnviarAsync. LerSensores sends the read command, decodes one status byte per sensor and
 * raises one event per sensor; the LerSensorX methods wrap it. The ProcurarSensorX methods send a
 * search command built from SistemaProjecao.CentroFix plus the stored sensor position. When the
 * reply reports a find, they add the returned step offsets to that position. CarregaSensorIni
 * seeds the positions from Parametros and uses built-in coordinates when a pair reads as (0, 0).
 */
using System;
using System.Threading.Tasks;

namespace ServiceSolaris
{
    public class Sensor
    {
        /// <summary>
        /// Positions are offsets from SistemaProjecao.CentroFix, as the ProcurarSensor methods use
        /// them. CarregaSensorIni and successful searches replace these starting values.
        /// </summary>
        private static EstSensor sensorLeft = new EstSensor(-300, 115,false);
        private static EstSensor sensorRight = new EstSensor(450, 115, false);
        private static EstSensor sensorDown = new EstSensor(0, -305, false);
        private static EstSensor sensorUP = new EstSensor(7, 360, false);
        private static EstSensor sensorCenter = new EstSensor(0, 15, false);
        /// <summary>
        /// The same array is sent on every read. Fluxo pairs each reply with the next waiting slot,
        /// so reusing one array still yields one reply per call.
        /// </summary>
        private static byte[] comandoLer = {0,112};
        public static event EventBool OnLeuLeft;
        public static event EventBool OnLeuRight;
        public static event EventBool OnLeuUp;
        public static event EventBool OnLeuDown;
        public static event EventBool OnLeuCenter;

        /// <summary>
        /// Returns a copy of the struct; to change a sensor, assign a whole EstSensor back.
        /// </summary>
        public static EstSensor Left {
            get {
                return sensorLeft;
            }
            set {
                sensorLeft = value;
            }
        }

        public static EstSensor Right {
            get {
                return sensorRight;
            }

            set {
                sensorRight = value;
            }
        }

        public static EstSensor Up {
            get {
                return sensorUP;
            }

            set {
                sensorUP = value;
            }
        }

        public static EstSensor Down {
            get {
                return sensorDown;
            }

            set {
                sensorDown = value;
            }
        }

        public static EstSensor Center {
            get {
                return sensorCenter;
            }

            set {
                sensorCenter = value;
            }
        }

        public static async Task LerSensores() {
            try {
                // A null reply (disconnected) fails on the index check below and a
                // TimeoutException fails here; both fall to the catch.
                byte[] recebido = await EnviaComandoLer();
                // Replies with any other code are ignored and no events fire.
                if (recebido[1] == 112) {
                    // Bytes 2 to 6 carry right, left, down, up and center, in that order. 49 marks
                    // a sensor active and any other value inactive.
                    if (recebido[2] == 49) {
                        sensorRight.Status = true;
                        LeuRight(true);
                    }
                    else {
                        sensorRight.Status = false;
                        LeuRight(false);
                    }
                    if (recebido[3] == 49) {
                        sensorLeft.Status = true;
                        LeuLeft(true);
                    }
                    else {
                        sensorLeft.Status = false;
                        LeuLeft(false);
                    }
                    if (recebido[4] == 49) {
                        sensorDown.Status = true;
                        LeuDown(true);
                    }
                    else {
                        sensorDown.Status = false;
                        LeuDown(false);
                    }
                    if (recebido[5] == 49) {
                        sensorUP.Status = true;
                        LeuUp(true);
                    }
                    else {
                        sensorUP.Status = false;
                        LeuUp(false);
                    }
                    if (recebido[6] == 49) {
                        sensorCenter.Status = true;
                        LeuCenter(true);
                    }
                    else {
                        sensorCenter.Status = false;
                        LeuCenter(false);
                    }
                }
            }
            catch {
                // On any failure all five events report false, but the stored Status values are
                // left as they were.
                LeuCenter(false);
                LeuDown(false);
                LeuLeft(false);
                LeuRight(false);
                LeuUp(false);
            }
        }

        private static async Task<byte[]> EnviaComandoLer() {
            // Waits 100 ms before queuing each read.
            await Task.Delay(100);
            return await Fluxo.EnviarAsync(comandoLer);
        }

        public static async Task LerSensorLeft() {
            try {
                // Sends one read whose reply is discarded, then LerSensores reads again and raises
                // all five events.
                await EnviaComandoLer();
                await LerSensores();
            }
            catch(TimeoutException) {
                // Only a TimeoutException from the first read reaches this catch, because
                // LerSensores catches its own. The stored left Status is not cleared here.
                LeuLeft(false);
            }
        }

        public static async Task LerSensorRight() {
            try {
                await EnviaComandoLer();
                await LerSensores();
            }
            catch(TimeoutException) {
                // As in LerSensorLeft, the stored right Status is kept and only the event reports
                // false.
                LeuRight(false);
            }
        }

        public static async Task LerSensorDown() {
            try {
                await EnviaComandoLer();
                await LerSensores();
            }
            catch(TimeoutException) {
                // Unlike the left and right variants, this clears the stored Status on timeout,
                // and so do the up and center variants.
                sensorDown.Status = false;
                LeuDown(false);
            }
        }

        public static async Task LerSensorUp() {
            try
            {
                await EnviaComandoLer();
                await LerSensores();
            }
            catch (TimeoutException)
            {
                sensorUP.Status = false;
                LeuUp(false);
            }
        }

        public static async Task LerSensorCenter() {
            try {
                await EnviaComandoLer();
                await LerSensores();
            }
            catch(TimeoutException) {
                sensorCenter.Status = false;
                LeuCenter(false);
            }
        }

        #region Localiza sensores no centro (pequeno sensor branco)


        /// <summary>
        /// Procura o sensor LEFT, já baseado nas coordenadas fixas.
        /// </summary>
        public static async Task<Coordenada> ProcurarSensorLeft() {
            // Motors are reset before the search and again after it, on both the found and the
            // not-found paths.
            await SistemaProjecao.ResetarMotores();
            // The target in steps is CentroFix plus the stored offset. For example, CentroFix
            // (100, 50) and Left (-300, 115) give (-200, 165), encoded as "-0200" and "+0165".
            Coordenada passos = new Coordenada(SistemaProjecao.CentroFix.X + sensorLeft.X, SistemaProjecao.CentroFix.Y + sensorLeft.Y);
            // Command layout: bytes 0-2 are the header ending with the sensor letter, bytes 3-7
            // the X field and bytes 8-12 the Y field, 13 bytes in total.
            byte[] testar = new byte[13];
            Array.Copy(new byte[] { 0, 102, (byte)'L' }, testar, 3);
            Array.Copy(passos.BX, 0, testar, 3, passos.BX.Length);
            Array.Copy(passos.BY, 0, testar, 8, passos.BY.Length);
            // A null reply makes the indexing below throw NullReferenceException, and a
            // TimeoutException propagates. In either case the final motor reset does not run.
            var retorno = await Fluxo.EnviarAsync(testar);
            byte[] passosRX = new byte[5];
            byte[] passosRY = new byte[5];
            int passosX = 0;
            int passosY = 0;
            // Byte 13 of the reply selects the outcome. With 0x53, bytes 14-18 and 19-23 are
            // signed five-character step offsets, so the reply must be at least 24 bytes long.
            if (retorno[13] == 0x53) {
                Array.Copy(retorno, 14, passosRX, 0, 5);
                Array.Copy(retorno, 19, passosRY, 0, 5);
                passosX = Convert.ToInt32(System.Text.Encoding.UTF8.GetString(passosRX));
                passosY = Convert.ToInt32(System.Text.Encoding.UTF8.GetString(passosRY));
                // The offsets are added to the stored sensor offset, not to the target. For
                // example, (-300, 115) with "+0012" and "-0005" becomes (-288, 110).
                sensorLeft.Coordenada = new Coordenada(sensorLeft.Coordenada.X + passosX, sensorLeft.Coordenada.Y + passosY);
            }
            else if (retorno[13] == 0x4E) {
                sensorLeft.Coordenada = new Coordenada(sensorLeft.Coordenada.X, sensorLeft.Coordenada.Y);
                await SistemaProjecao.ResetarMotores();
                // Reports not found with a NullReferenceException after resetting the motors. Any
                // status byte other than these two leaves the position unchanged and returns it.
                throw new NullReferenceException("Não foi possível localizar o sensor LEFT");
            }
            await SistemaProjecao.ResetarMotores();
            // Returns the possibly updated offset, not the absolute target.
            return sensorLeft.Coordenada;
        }

        /// <summary>
        /// Procura o sensor RIGHT.
        /// </summary>
        public static async Task<Coordenada> ProcurarSensorRight() {
            // Same steps as ProcurarSensorLeft, using the letter 'R' and the right sensor's
            // offset.
            await SistemaProjecao.ResetarMotores();
            Coordenada passos = new Coordenada(SistemaProjecao.CentroFix.X + sensorRight.X, SistemaProjecao.CentroFix.Y + sensorRight.Y);
            byte[] testar = new byte[13];
            Array.Copy(new byte[] { 0, 102, (byte)'R' }, testar, 3);
            Array.Copy(passos.BX, 0, testar, 3, passos.BX.Length);
            Array.Copy(passos.BY, 0, testar, 8, passos.BY.Length);
            var retorno = await Fluxo.EnviarAsync(testar);
            byte[] passosRX = new byte[5];
            byte[] passosRY = new byte[5];
            int passosX = 0;
            int passosY = 0;
            if (retorno[13] == 0x53) {
                Array.Copy(retorno, 14, passosRX, 0, 5);
                Array.Copy(retorno, 19, passosRY, 0, 5);
                passosX = Convert.ToInt32(System.Text.Encoding.UTF8.GetString(passosRX));
                passosY = Convert.ToInt32(System.Text.Encoding.UTF8.GetString(passosRY));
                sensorRight.Coordenada = new Coordenada(sensorRight.Coordenada.X + passosX, sensorRight.Coordenada.Y + passosY);
            }
            else if (retorno[13] == 0x4E) {
                sensorRight.Coordenada = new Coordenada(sensorRight.Coordenada.X, sensorRight.Coordenada.Y);
                await SistemaProjecao.ResetarMotores();
                throw new NullReferenceException("Não foi possível localizar o sensor RIGHT");
            }
            await SistemaProjecao.ResetarMotores();

            return sensorRight.Coordenada;
        }

        /// <summary>
        /// Procura o sensor UP.
        /// </summary>
        public static async Task<Coordenada> ProcurarSensorUp() {
            // Same steps as ProcurarSensorLeft, using the letter 'U' and the up sensor's offset.
            await SistemaProjecao.ResetarMotores();
            Coordenada passos = new Coordenada(SistemaProjecao.CentroFix.X + sensorUP.X, SistemaProjecao.CentroFix.Y + sensorUP.Y);
            byte[] testar = new byte[13];
            Array.Copy(new byte[] { 0, 102, (byte)'U' }, testar, 3);
            Array.Copy(passos.BX, 0, testar, 3, passos.BX.Length);
            Array.Copy(passos.BY, 0, testar, 8, passos.BY.Length);
            var retorno = await Fluxo.EnviarAsync(testar);
            byte[] passosRX = new byte[5];
            byte[] passosRY = new byte[5];
            int passosX = 0;
            int passosY = 0;
            if (retorno[13] == 0x53) {
                Array.Copy(retorno, 14, passosRX, 0, 5);
                Array.Copy(retorno, 19, passosRY, 0, 5);
                passosX = Convert.ToInt32(System.Text.Encoding.UTF8.GetString(passosRX));
                passosY = Convert.ToInt32(System.Text.Encoding.UTF8.GetString(passosRY));
                sensorUP.Coordenada = new Coordenada(sensorUP.Coordenada.X + passosX, sensorUP.Coordenada.Y + passosY);
            }
            else if (retorno[13] == 0x4E) {
                sensorUP.Coordenada = new Coordenada(sensorUP.Coordenada.X, sensorUP.Coordenada.Y);
                await SistemaProjecao.ResetarMotores();
                throw new NullReferenceException("Não foi possível localizar o sensor UP");
            }
            await SistemaProjecao.ResetarMotores();
            return sensorUP.Coordenada;
        }

        /// <summary>
        /// Procura o sensor DOWN.
        /// </summary>
        public static async Task<Coordenada> ProcurarSensorDown() {
            // Same steps as ProcurarSensorLeft, using the letter 'D' and the down sensor's offset.
            await SistemaProjecao.ResetarMotores();
            Coordenada passos = new Coordenada(SistemaProjecao.CentroFix.X + sensorDown.X, SistemaProjecao.CentroFix.Y + sensorDown.Y);
            byte[] testar = new byte[13];
            Array.Copy(new byte[] { 0, 102, (byte)'D' }, testar, 3);
            Array.Copy(passos.BX, 0, testar, 3, passos.BX.Length);
            Array.Copy(passos.BY, 0, testar, 8, passos.BY.Length);
            var retorno = await Fluxo.EnviarAsync(testar);
            byte[] passosRX = new byte[5];
            byte[] passosRY = new byte[5];
            int passosX = 0;
            int passosY = 0;
            if (retorno[13] == 0x53) {
                Array.Copy(retorno, 14, passosRX, 0, 5);
                Array.Copy(retorno, 19, passosRY, 0, 5);
                passosX = Convert.ToInt32(System.Text.Encoding.UTF8.GetString(passosRX));
                passosY = Convert.ToInt32(System.Text.Encoding.UTF8.GetString(passosRY));
                sensorDown.Coordenada = new Coordenada(sensorDown.Coordenada.X + passosX, sensorDown.Coordenada.Y + passosY);
            }
            else if (retorno[13] == 0x4E) {
                sensorDown.Coordenada = new Coordenada(sensorDown.Coordenada.X, sensorDown.Coordenada.Y);
                await SistemaProjecao.ResetarMotores();
                throw new NullReferenceException("Não foi possível localizar o sensor DOWN");
            }
            await SistemaProjecao.ResetarMotores();
            return sensorDown.Coordenada;
        }

        /// <summary>
        /// Procura o sensor CENTER.
        /// </summary>
        public static async Task<Coordenada> ProcurarSensorCenter() {
            // Same steps as ProcurarSensorLeft, using the letter 'C' and the center sensor's
            // offset.
            await SistemaProjecao.ResetarMotores();
            Coordenada passos = new Coordenada(SistemaProjecao.CentroFix.X + sensorCenter.X, SistemaProjecao.CentroFix.Y + sensorCenter.Y);
            byte[] testar = new byte[13];
            Array.Copy(new byte[] { 0, 102, (byte)'C' }, testar, 3);
            Array.Copy(passos.BX, 0, testar, 3, passos.BX.Length);
            Array.Copy(passos.BY, 0, testar, 8, passos.BY.Length);
            var retorno = await Fluxo.EnviarAsync(testar);
            byte[] passosRX = new byte[5];
            byte[] passosRY = new byte[5];
            int passosX = 0;
            int passosY = 0;
            if (retorno[13] == 0x53) {
                Array.Copy(retorno, 14, passosRX, 0, 5);
                Array.Copy(retorno, 19, passosRY, 0, 5);
                passosX = Convert.ToInt32(System.Text.Encoding.UTF8.GetString(passosRX));
                passosY = Convert.ToInt32(System.Text.Encoding.UTF8.GetString(passosRY));
                sensorCenter.Coordenada = new Coordenada(sensorCenter.Coordenada.X + passosX, sensorCenter.Coordenada.Y + passosY);
            }
            else if (retorno[13] == 0x4E) {
                sensorCenter.Coordenada = new Coordenada(sensorCenter.Coordenada.X, sensorCenter.Coordenada.Y);
                await SistemaProjecao.ResetarMotores();
                throw new NullReferenceException("Não foi possível localizar o sensor CENTER");
            }
            await SistemaProjecao.ResetarMotores();
            return sensorCenter.Coordenada;
        }
        #endregion

        #region Carregar parâmetros do ini.

        /// <summary>
        /// Método que carrega os dados iniciais dos sensores, necessitando só da chamada do método passando o modo.
        /// </summary>
        /// <param name="modo">'h' ou Fixo('f')</param>
        public static void CarregaSensorIni(char modo) {
            Coordenada coords;
            // Only 'h' and 'f' are handled; any other character leaves all five positions
            // unchanged. The keys for the two modes differ only in their final letter, H or F.
            switch (modo) {
                case 'h':
                    // A null value converts to 0, and non-numeric text throws FormatException. A
                    // pair that reads (0, 0) is replaced by the fallback.
                    coords = new Coordenada(Convert.ToInt32(Parametros.SearchValue("Sensor_LeftCXH")), Convert.ToInt32(Parametros.SearchValue("Sensor_LeftCYH")));
                    // The 'h' fallbacks differ from the field initializers and from the 'f' set.
                    // For example, left X is -420 here, -400 for 'f' and -300 initially.
                    sensorLeft.Coordenada = VerificaCoordSensor(coords) ? coords : new Coordenada(-420, 115);
                    coords = new Coordenada(Convert.ToInt32(Parametros.SearchValue("Sensor_RightCXH")), Convert.ToInt32(Parametros.SearchValue("Sensor_RightCYH")));
                    sensorRight.Coordenada = VerificaCoordSensor(coords) ? coords : new Coordenada(420, 115);
                    coords = new Coordenada(Convert.ToInt32(Parametros.SearchValue("Sensor_UPCXH")), Convert.ToInt32(Parametros.SearchValue("Sensor_UPCYH")));
                    sensorUP.Coordenada = VerificaCoordSensor(coords) ? coords : new Coordenada(7, 360);
                    coords = new Coordenada(Convert.ToInt32(Parametros.SearchValue("Sensor_DownCXH")), Convert.ToInt32(Parametros.SearchValue("Sensor_DownCYH")));
                    sensorDown.Coordenada = VerificaCoordSensor(coords) ? coords : new Coordenada(0, -305);
                    coords = new Coordenada(Convert.ToInt32(Parametros.SearchValue("Sensor_CenterCXH")), Convert.ToInt32(Parametros.SearchValue("Sensor_CenterCYH")));
                    sensorCenter.Coordenada = VerificaCoordSensor(coords) ? coords : new Coordenada(0, 15);
                    break;
                case 'f':
                    coords = new Coordenada(Convert.ToInt32(Parametros.SearchValue("Sensor_LeftCXF")), Convert.ToInt32(Parametros.SearchValue("Sensor_LeftCYF")));
                    sensorLeft.Coordenada = VerificaCoordSensor(coords) ? coords : new Coordenada(-400, 115);
                    coords = new Coordenada(Convert.ToInt32(Parametros.SearchValue("Sensor_RightCXF")), Convert.ToInt32(Parametros.SearchValue("Sensor_RightCYF")));
                    sensorRight.Coordenada = VerificaCoordSensor(coords) ? coords : new Coordenada(450, 115);
                    coords = new Coordenada(Convert.ToInt32(Parametros.SearchValue("Sensor_UPCXF")), Convert.ToInt32(Parametros.SearchValue("Sensor_UPCYF")));
                    sensorUP.Coordenada = VerificaCoordSensor(coords) ? coords : new Coordenada(0, 300);
                    coords = new Coordenada(Convert.ToInt32(Parametros.SearchValue("Sensor_DownCXF")), Convert.ToInt32(Parametros.SearchValue("Sensor_DownCYF")));
                    sensorDown.Coordenada = VerificaCoordSensor(coords) ? coords : new Coordenada(0, -300);
                    coords = new Coordenada(Convert.ToInt32(Parametros.SearchValue("Sensor_CenterCXF")), Convert.ToInt32(Parametros.SearchValue("Sensor_CenterCYF")));
                    sensorCenter.Coordenada = VerificaCoordSensor(coords) ? coords : new Coordenada(0, 15);
                    break;
            }
        }
        /// <summary>
        /// Verifica se o valor carregado das coordenadas é válido
        /// </summary>
        /// <param name="coord">Leitura das coordenadas presente do .ini</param>
        /// <returns>True se as coordenadas não forem nulas, false se caso contrário</returns>
        private static bool VerificaCoordSensor(Coordenada coord) {
            // Only (0, 0) is rejected; for example, (0, 15) and (-420, 0) both pass.
            if (coord.X != 0 || coord.Y != 0)
                return true;
            return false;
        }
        #endregion
        #region Eventos Sensor
        private static void LeuLeft(bool status) {
            // Each of these helpers raises its event only when a handler is attached.
            if(OnLeuLeft != null)
                OnLeuLeft(status);
        }

        private static void LeuRight(bool status) {
            if(OnLeuRight != null)
                OnLeuRight(status);
        }

        private static void LeuDown(bool status) {
            if(OnLeuDown != null)
                OnLeuDown(status);
        }

        private static void LeuUp(bool status) {
            if(OnLeuUp != null)
                OnLeuUp(status);
        }

        private static void LeuCenter(bool status) {
            if(OnLeuCenter != null)
                OnLeuCenter(status);
        }
        #endregion
    }
}
