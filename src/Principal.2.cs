using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;

namespace ServiceSolaris
{
    public partial class Principal : Form
    {
        private delegate void EscreverCallBack(string str);
        private delegate void MovimentoCallBack();
    }
}
