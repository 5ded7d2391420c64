/*
 * Stacks a description label, a vertical TrackBar and a value label, and passes Min, Max,
 * LargeChange and Value straight through to the TrackBar. Each change of the bar rewrites the
 * value label and is raised again as this control's ValueChanged, with this control as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Controle
{
    /// <summary>
    /// Barra de ajuste com descrição e valor: usada nas telas de calibração.
    /// </summary>
    public class TrackAd : UserControl
    {
        private Label labelDescricao = new Label();
        private TrackBar trackBar = new TrackBar();
        private Label labelValor = new Label();

        public event EventHandler ValueChanged;

        public TrackAd()
        {
            labelDescricao.Dock = DockStyle.Top;
            labelDescricao.TextAlign = ContentAlignment.MiddleCenter;
            labelValor.Dock = DockStyle.Bottom;
            labelValor.TextAlign = ContentAlignment.MiddleCenter;
            trackBar.Dock = DockStyle.Fill;
            trackBar.Orientation = Orientation.Vertical;
            trackBar.TickStyle = TickStyle.None;
            trackBar.ValueChanged += trackBar_ValueChanged;
            // The bar is added before the docked labels because WinForms docks the last-added
            // control first, so both labels claim top and bottom before the Fill bar takes the
            // space left.
            Controls.Add(trackBar);
            Controls.Add(labelDescricao);
            Controls.Add(labelValor);
            // The handler only runs on later changes, so this sets the first text, "0" for a new
            // TrackBar.
            labelValor.Text = trackBar.Value.ToString();
        }

        public string Descricao
        {
            get { return labelDescricao.Text; }
            set { labelDescricao.Text = value; }
        }

        public int Min
        {
            get { return trackBar.Minimum; }
            set { trackBar.Minimum = value; }
        }

        public int Max
        {
            get { return trackBar.Maximum; }
            set { trackBar.Maximum = value; }
        }

        public int LargeChange
        {
            get { return trackBar.LargeChange; }
            set { trackBar.LargeChange = value; }
        }

        public int Value
        {
            get { return trackBar.Value; }
            // A value outside Min..Max makes the TrackBar throw, and setting the current value
            // raises no ValueChanged.
            set { trackBar.Value = value; }
        }

        private void trackBar_ValueChanged(object sender, EventArgs e)
        {
            labelValor.Text = trackBar.Value.ToString();
            if (ValueChanged != null)
                ValueChanged(this, e);
        }
    }
}
