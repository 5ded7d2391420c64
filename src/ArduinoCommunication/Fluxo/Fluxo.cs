/*
 * Serializes traffic with one HID device. Callers queue byte commands, and a background sender
 * thread writes the head of the queue. It then waits until LerDados, driven by the device's read
 * notification, stores a reply and raises haDados, and only then dequeues the command. EnviarAsync
 * also records each command in a second list and polls until the sender writes that command's
 * reply, or null on timeout, into the same slot. Changes to both lists, indiceRecebido and the
 * thread reference are made while holding the lock on listaComandoEnviar. Nothing is written until
 * DispositivoConectado has stored the handle, enabled read notification and set the connection
 * flag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace ServiceSolaris {
    public class Fluxo {
        //HANDLE DO DISPOSITIVO OBTIDO NA CONEXÃO
        //QUANDO UTILIZAR NOVOS MÉTODOS DA DLL ATRAVÉS DA BELBELIXHID, PARA QUALQUER OPERAÇÃO É PRECISO
        //PASSAR O HANDLE COMO PARÂMETRO DE ENTRADA. ESTA VARIÁVEL ESTÁ CONTIDA NESTA CLASSE
        private static uint controlador;
        /// <summary>
        /// Gates queuing in EnviarComando, every write in EscreverDados, and the waits in Enviar
        /// and EnviarAsync. It is set true only by DispositivoConectado.
        /// </summary>
        private static bool conectado = false;
        /// <summary>
        /// Handshake flag between threads: Enviar clears it before each write and polls it, and
        /// LerDados sets it after a reply has been stored.
        /// </summary>
        private static bool haDados = false;
        private static List<string> logFluxo = new List<string>();
        private static bool modoOffline = false;
        private static bool pause = false;
        /// <summary>
        /// Pending commands in send order. The head stays in the list while it waits for its reply,
        /// and the list object is also the lock for all queue state.
        /// </summary>
        public static List<byte[]> listaComandoEnviar = new List<byte[]>();
        /// <summary>
        /// One slot per EnviarAsync call, in call order. The sender overwrites a slot with its
        /// reply, or with null on timeout, so a slot's index works as the caller's ticket.
        /// </summary>
        public static List<byte[]> listaComandosEnviarAsync = new List<byte[]>();
        /// <summary>
        /// Index of the last filled slot in listaComandosEnviarAsync; -1 means none is filled, and
        /// every slot above it is still waiting.
        /// </summary>
        private static int indiceRecebido = -1;
        private static int statusJoystick;

        /// <summary>
        /// Last reply read from the device. This same array is handed to EnviarAsync callers, after
        /// FiltrarResposta may have changed its byte 0.
        /// </summary>
        private static byte[] ultimoComandoRcb;

        //TRUE QUANDO UMA RESPOSTA DE UM TESTE DO JOYSTICK.
        //VARIÁVEL PARA MODO ASSÍNCRONO
        private static bool respostaJoystick = false;
        #region Eventos Delegates
        public static event EventByte Escreveu;
        public static event EventByte Leu;
        public static event EventNull Conectou;
        public static event EventNull Desconectou;
        public static event EventInt JoystickPress;
        public static event EventNull PauseJoystick;
        #endregion
        //THREAD DO ENVIO DE DADOS PARA ARDUINO.
        //VIA BUFFER
        public static Thread thread;

        public  static uint Controlador => controlador;

        public static bool HaDados {
            get {
                return haDados;
            }
            set {
                haDados = value;
            }
        }

        public static bool Conexao {
            get {
                return conectado;
            }
            set {
                // Writing any value sets the flag to false; only DispositivoConectado sets it
                // true.
                conectado = false;
            }
        }

        public static byte[] UltimoComandoRcb {
            get {
                return ultimoComandoRcb;
            }
        }

        public static bool ModoOffline {
            get {
                return modoOffline;
            }
            set {
                modoOffline = value;
            }
        }

        public static bool RespostaJoystick {
            get {
                return respostaJoystick;
            }
        }

        public static int StatusJoystick {
            get {
                return statusJoystick;
            }
            set {
                statusJoystick = value;
            }
        }

        public static bool Pause {
            get {
                return pause;
            }
            set {
                pause = value;
                // Clearing the pause raises PauseJoystick. FiltrarResposta also raises it when it
                // sets the pause from joystick status 3.
                if (!value)
                    OnPause();
            }
        }

        #region Métodos
        //ENFILEIRA DADOS
        public static void EnviarComando(byte[] comando) {
            lock (listaComandoEnviar) {
                // While disconnected the command is dropped without notice, but the sender is
                // still started; with an empty queue it exits at once.
                if (conectado)
                    listaComandoEnviar.Add(comando);
                // Checking and assigning thread under the same lock keeps enqueuers from starting
                // a second sender while one is running.
                if (thread == null) {
                    thread = new Thread(Enviar);
                    thread.Start();
                }
            }
        }

        //ENFILEIRA DADO ASSINCRONAMENTE
        //DEVOLVE A RESPOSTA DESTE COMANDO (GUARDADA PELA THREAD DE ENVIO NO SEU ÍNDICE),
        //NULL SE O DISPOSITIVO NÃO ESTÁ CONECTADO, TIMEOUTEXCEPTION SE ELE NÃO RESPONDEU
        public static async System.Threading.Tasks.Task<byte[]> EnviarAsync(byte[] comando) {
            int indice;
            lock (listaComandoEnviar) {
                // Queued even while disconnected, so the sender started by DispositivoConectado
                // sends it later.
                listaComandoEnviar.Add(comando);
                listaComandosEnviarAsync.Add(comando);
                // Ticket number: for example, after two earlier async calls this one gets index 2
                // and is answered once indiceRecebido reaches 2.
                indice = listaComandosEnviarAsync.Count - 1;
                if (thread == null) {
                    thread = new Thread(Enviar);
                    thread.Start();
                }
            }
            // Polls every 10 ms. A disconnect ends the wait early, and if conectado is already
            // false the method stops waiting immediately.
            while (indice > indiceRecebido && conectado) {
                await System.Threading.Tasks.Task.Delay(10);
            }
            lock (listaComandoEnviar) {
                // The slot was never reached, so the loop ended because of a disconnect.
                if (indice > indiceRecebido)
                    return null;
                // The sender stores null in the slot when 60 s passed without a reply.
                if (listaComandosEnviarAsync[indice] == null)
                    throw new TimeoutException("Runtime de leitura do PIC.");
                return listaComandosEnviarAsync[indice];
            }
        }

        //ENVIA DADOS SÓ QUANDO A FLAG TÁ LIBERADA, A FLAG É LIBERADA PELO EVENTO DE LEITURA
        private static void Enviar() {
            // Milliseconds to wait for a reply before moving past the head command.
            int timeout = 60000;
            while (true) {
                byte[] comando;
                lock (listaComandoEnviar) {
                    if (listaComandoEnviar.Count == 0) {
                        thread = null;
                        return;
                    }
                    // Peek, not dequeue: the command stays at the head until its reply arrives,
                    // while enqueuers keep appending behind it.
                    comando = listaComandoEnviar[0];
                }
                Stopwatch stopWatch = new Stopwatch();
                stopWatch.Start();
                // Cleared before the write so that only a reply read after this point ends the
                // wait.
                haDados = false;
                if (comando != null)
                    EscreverDados(comando);
                else
                    continue;
                // Waits in 5 ms steps until LerDados flags a reply or the timeout passes. A
                // disconnect clears the queue and ends the thread.
                while (!haDados && stopWatch.ElapsedMilliseconds <= timeout) {
                    if (!conectado) {
                        lock (listaComandoEnviar) {
                            listaComandoEnviar.Clear();
                            thread = null;
                        }
                        return;
                    }
                    Thread.Sleep(5);
                }
                stopWatch.Stop();
                // A timeout counts only outside offline and pause mode. Otherwise the slot
                // receives ultimoComandoRcb, which is whatever reply was read last.
                bool expirou = stopWatch.ElapsedMilliseconds >= timeout && !modoOffline && !pause;
                lock (listaComandoEnviar) {
                    //SÓ A RESPOSTA DE UM COMANDO ASSÍNCRONO (O PRÓXIMO A RESPONDER) AVANÇA O ÍNDICE RECEBIDO
                    if (indiceRecebido + 1 < listaComandosEnviarAsync.Count && listaComandosEnviarAsync[indiceRecebido + 1] == comando)
                        listaComandosEnviarAsync[++indiceRecebido] = expirou ? null : ultimoComandoRcb;
                    // Removes the head only if it is still this command, because ResetarFila or a
                    // disconnect may have cleared the list in the meantime.
                    if (listaComandoEnviar.Count > 0 && listaComandoEnviar[0] == comando)
                        listaComandoEnviar.RemoveAt(0);
                }
            }
        }

        public static void ResetarFila() {
            lock (listaComandoEnviar) {
                // Tickets and pending commands are reset together under the lock, so the sender's
                // match-and-remove step never sees only one of them cleared.
                indiceRecebido = -1;
                listaComandoEnviar.Clear();
                listaComandosEnviarAsync.Clear();
            }
        }

        //VERIFICA SE O DISPOSITIVO DE VID E PID ESPECIFICADO É CONECTADO
        public static void DispositivoConectado(uint handle) {
            // Devices whose vendor or product ID differs from BelbelixHID's constants are ignored.
            if ((BelbelixHID.GetVendorID(handle) == BelbelixHID.VENDOR_ID && BelbelixHID.GetProductID(handle) == BelbelixHID.PRODUCT_ID)) {
                // Conectou is raised before the handle and the flag are set, so handlers still see
                // the previous state.
                OnConectou();
                controlador = handle;
                // Read notification is enabled before the sender is started, so replies to its
                // writes can reach LerDados.
                BelbelixHID.SetReadNotify(controlador, true);
                conectado = true;
                modoOffline = false;
                // Starts the sender so that commands queued by EnviarAsync while disconnected are
                // sent now.
                lock (listaComandoEnviar)
                    if (thread == null) {
                        thread = new Thread(Enviar);
                        thread.Start();
                    }
            }
        }

        //VERIFICA SE O DISPOSITIVO DE VID E PID ESPECIFICADO É DESCONECTADO
        public static void DispositivoDesconectado(uint handle) {
            if ((BelbelixHID.GetVendorID(handle) == BelbelixHID.VENDOR_ID && BelbelixHID.GetProductID(handle) == BelbelixHID.PRODUCT_ID)) {
                OnDesconectou();
                conectado = false;
                haDados = false;
                // Only the send queue is cleared; the async slots and indiceRecebido are kept.
                lock (listaComandoEnviar) listaComandoEnviar.Clear();
            }
        }

        //MÉTODO DE LEITURA, RECEBE O HANDLE DO DISPOSITIVO COMO PARÂMETRO,
        //É CHAMADO TODA VEZ QUE A INTERRUPÇÃO SETREADNOTIFY É CHAMADA PELA BELBELIXHID.
        public static void LerDados(uint In_handle) {
            // The 25-byte buffer is replaced by the array that Read returns through out.
            byte[] rcvbuff = new byte[25];
            if (BelbelixHID.Read(In_handle, out rcvbuff)) {
                OnLido(rcvbuff);
                // Stored before haDados is set, so the sender sees this reply when it wakes and
                // copies it into the async slot.
                ultimoComandoRcb = rcvbuff;
                FiltrarResposta(rcvbuff);
                haDados = true;
            }
        }

        //MÉTODO DE ESCRITA, ENVIA O DADO QUANDO HÁ CONEXÃO.
        public static void EscreverDados(byte[] dado) {
            // Without a connection the write is skipped and no Escreveu event fires.
            if (conectado) {
                OnEscrita(dado);
                BelbelixHID.Write(controlador, dado);
            }
        }
        private static void FiltrarResposta(byte[] resposta) {
            // Dispatches on the reply's second byte. Codes not listed are ignored here, and
            // LerDados sets haDados for them anyway.
            switch (resposta[1]) {
                case 80:
                haDados = true;
                respostaJoystick = true;
                // Takes the character at position Length - 8 of the decoded text and subtracts 48
                // to get a digit. For example, a 25-byte reply whose character 17 is '2' gives
                // status 2.
                statusJoystick = Convert.ToInt16(System.Text.Encoding.UTF8.GetString(resposta)[resposta.Length - 8]) - 48;
                switch (statusJoystick) {
                    case 3:
                    pause = true;
                    OnPause();
                    break;
                    case 2:
                    // Overwrites byte 0 of the reply array, which is the same array LerDados
                    // stores in ultimoComandoRcb.
                    resposta[0] = 0x30;
                    string[] respostaFiltrada = System.Text.Encoding.UTF8.GetString(resposta).Split('T');
                    // Takes the text after the first 'T', skips two characters and reads the next
                    // four as a number; for example, a segment "ab0123" gives 123.
                    int vr = Convert.ToInt16(respostaFiltrada[1].Substring(2, 4));
                    Estimulo.UltimoTempoRespostaVista = vr;
                    Estimulo.CalcularTempoEspera();
                    break;
                }
                break;
                case 112:
                haDados = true;
                break;
                case 72: //H
                haDados = true;
                break;
                case 78: //N
                haDados = true;
                break;
                case 86: //V
                haDados = true;
                break;
                case 102: //f
                haDados = true;
                break;
                case 98: //b
                haDados = true;
                break;
            }
        }
        private static void OnEscrita(byte[] comando) {
            // Each of these helpers raises its event only when a handler is attached.
            if (Escreveu != null)
                Escreveu(comando);
        }
        private static void OnLido(byte[] comando) {
            if (Leu != null)
                Leu(comando);
        }
        private static void OnConectou() {
            if (Conectou != null)
                Conectou();
        }
        private static void OnDesconectou() {
            if (Desconectou != null)
                Desconectou();
        }
        private static void OnPressionou(int tempo) {
            if (JoystickPress != null)
                JoystickPress(tempo);
        }
        private static void OnPause() {
            if (PauseJoystick != null)
                PauseJoystick();
        }
        #endregion
    }
}
