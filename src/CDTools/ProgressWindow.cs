using System.Drawing;
using System.Windows.Forms;

namespace CDTools
{
    /// <summary>
    /// The small window with a progress bar that DataImporter shows while it loads.
    /// </summary>
    internal class ProgressWindow : Form
    {
        internal readonly ProgressBar Bar = new ProgressBar();

        public ProgressWindow()
        {
            Text = "Loading...";
            ClientSize = new Size(300, 30);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;

            Bar.Dock = DockStyle.Fill;
            Controls.Add(Bar);
        }
    }
}
