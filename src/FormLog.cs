/*
 * Read-only log window that shows the text it is given and hides, rather than closes, when the
 * user closes it.
 */
using System.Windows.Forms;

namespace velveMex
{
    public partial class FormLog : Form
    {
        public FormLog()
        {
            InitializeComponent();
        }

        public void Log(string logText)
        {
            tbLog.Text = logText;
        }

        private void FormLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            //FormMain keeps this one instance and only toggles Visible
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Cancelling leaves the form undisposed, so it can be shown again.
                e.Cancel = true;
                Hide();
            }
        }
    }
}
