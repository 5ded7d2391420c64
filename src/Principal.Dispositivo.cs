/*
 * Connects device events to the form. HID window messages are routed to Fluxo according to their
 * WParam code. Fluxo's connect, disconnect, read and write callbacks update the status button and
 * the message lists, and projection moves refresh the position boxes. Write and move callbacks are
 * marshaled with BeginInvoke before they touch controls.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;

namespace ServiceSolaris
{
    public partial class Principal : Form
    {
        private delegate void EscreverCallBack(string str);
        private delegate void MovimentoCallBack();

        private Camera cam;
        private bool stop = false;
        private bool pararLeitura = true;

        // Mensagens da mcHID.dll: conexão, desconexão e dados lidos do dispositivo.
        protected override void WndProc(ref Message m)
        {
            // Only the HID event message is handled here; WParam carries the event kind, and
            // LParam is narrowed to uint and passed on to Fluxo.
            if (m.Msg == BelbelixHID.WM_HID_EVENT)
            {
                switch (m.WParam.ToInt32())
                {
                    case BelbelixHID.NOTIFY_PLUGGED:
                        Fluxo.DispositivoConectado((uint)m.LParam.ToInt64());
                        break;
                    case BelbelixHID.NOTIFY_UNPLUGGED:
                        Fluxo.DispositivoDesconectado((uint)m.LParam.ToInt64());
                        break;
                    case BelbelixHID.NOTIFY_READ:
                        Fluxo.LerDados((uint)m.LParam.ToInt64());
                        break;
                }
            }
            // This runs for every message, HID ones included, so the form keeps its default
            // message handling.
            base.WndProc(ref m);
        }

        // Ctrl+X numa caixa de texto com texto selecionado recorta o texto; fora dela é o atalho de Sair.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            TextBoxBase caixa = Control.FromHandle(msg.HWnd) as TextBoxBase;
            // Returning true consumes the key so the Sair shortcut does not fire; with no
            // selection, or outside a text box, the key falls through to normal shortcut handling.
            if (keyData == (Keys.Control | Keys.X) && caixa != null && caixa.SelectionLength > 0)
            {
                caixa.Cut();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private async void Fluxo_Conectou()
        {
            CONECTAR_DISPOSITIVO.Text = "CONECTADO";
            CONECTAR_DISPOSITIVO.BackColor = Color.LimeGreen;
            // Because this is async void, the button already shows CONECTADO before Inicializa
            // finishes, and the caller cannot observe its exceptions.
            await Inicializa();
        }

        // Mensagens enviadas (na thread de envio do Fluxo) e recebidas, listadas na tela.
        private void Fluxo_Escreveu(byte[] dados)
        {
            // Null padding is trimmed from the ASCII text before the item is queued to the UI
            // thread.
            BeginInvoke(new EscreverCallBack(texto => Mesages_USB_Enviados.Items.Add(texto)), Encoding.ASCII.GetString(dados).Trim('\0'));
        }

        private void Fluxo_Leu(byte[] dados)
        {
            // This updates the list directly, with no marshaling, so it must run on the UI thread.
            Mesages_USB_Recebidos.Items.Add(Encoding.ASCII.GetString(dados).Trim('\0'));
        }

        private void SistemaProjecao_SistemaMovimentou()
        {
            // When raised from another thread, the method re-enters itself on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new MovimentoCallBack(SistemaProjecao_SistemaMovimentou));
                return;
            }
            // The "0000" format pads to four digits, so X = 37 shows as 0037.
            tBPOSX.Text = textBoxMapX.Text = SistemaProjecao.PosicaoAtual.X.ToString("0000");
            tBPOSY.Text = textBoxMapY.Text = SistemaProjecao.PosicaoAtual.Y.ToString("0000");
            tBCOORDX.Text = textBoxMapXRC.Text = SistemaProjecao.CoordenadaRC.X.ToString("0000");
            tBCOORDY.Text = textBoxMapYRC.Text = SistemaProjecao.CoordenadaRC.Y.ToString("0000");
        }

        private void Fluxo_Desconectou()
        {
            CONECTAR_DISPOSITIVO.Text = "DESCONECTADO";
            CONECTAR_DISPOSITIVO.BackColor = Color.Red;
        }
    }
}
