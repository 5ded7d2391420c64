/*
 * Each method sends one command through Fluxo.EnviarAsync. The read methods cut a fixed-offset
 * field out of the reply as text and turn any failure into the text "SEM COMUNICAÇÃO".
 */
using System;
using System.Threading.Tasks;

namespace ServiceSolaris
{
    public class Hardware
    {
        public static string VersaoFirmware
        {
            get;set;
        }
        //BIPA UMA VEZ, APENAS DENTRO DELE CHAMA DO FLUXO.
        public static async Task Bipar(uint milessegundos) {
            //BUFFER DO BIP
            milessegundos = milessegundos > 200 ? 200: milessegundos;
            // The duration is capped at 200 and sent as four ASCII digits; for example, 75 becomes
            // "0075".
            byte[] byteMs = System.Text.Encoding.UTF8.GetBytes(milessegundos.ToString("0000"));
            byte[] comando = { 0, 98, byteMs[0], byteMs[1], byteMs[2], byteMs[3] };
            // The reply is not used, and a TimeoutException from EnviarAsync reaches the caller.
            await Fluxo.EnviarAsync(comando);

        }

        public static async Task<string> LerNroSerie() {
            try {
                byte[] resposta = await Fluxo.EnviarAsync(new byte[] { 0, 78, 82 });
                byte[] serial = new byte[9];
                // The serial is the 9 bytes from offset 3. A null reply makes Array.Copy throw,
                // which lands in the catch.
                System.Array.Copy(resposta, 3, serial, 0, 9);
                return System.Text.Encoding.UTF8.GetString(serial);
            }
            catch
            {
                return "SEM COMUNICAÇÃO";
            }
        }
        public static async Task EscreverSerial(string serial) {
            byte[] comando = new byte[12];
            System.Array.Copy(new byte[] {0,78,87},comando,3);
            // Serial bytes start at offset 3 of the 12-byte command, so 9 characters fit and a
            // shorter serial leaves the remaining bytes zero.
            System.Array.Copy(System.Text.Encoding.UTF8.GetBytes(serial), 0, comando, 3, serial.Length);
            await Fluxo.EnviarAsync(comando);
        }

        public static async Task<string> LerFirmware() {
            try {
                byte[] resposta = await Fluxo.EnviarAsync(new byte[] { 0, 86 });
                byte[] versao = new byte[9];
                System.Array.Copy(resposta, 2, versao, 0, 9);
                string retorno = System.Text.Encoding.UTF8.GetString(versao);
                // Drops the first two of the nine characters and keeps the remaining seven, which
                // are also cached in VersaoFirmware.
                retorno = retorno.Substring(2,retorno.Length-2);
                VersaoFirmware = retorno;
                return retorno;
            }
            catch
            {
                return "SEM COMUNICAÇÃO";
            }

        }
    }
}
