/*
 * Main window that collects the import settings and shows progress and logs while an Importer runs
 * on a worker thread. Each settings control mirrors its text into a public string field through
 * its change handler, and Importer reads those fields. The Browse button picks an Ozeki NG folder
 * and fills the controls from its config file. Log and SetProgress may be called from any thread
 * because they hand the work to the UI thread with BeginInvoke.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace velveMex
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// These delegates wrap LogThis and SetProgressBar so BeginInvoke can run them on the UI
        /// thread.
        /// </summary>
        delegate void LogDelegate(string logEntry);
        delegate void ProgressDelegate(int percent);

        /// <summary>
        /// Kept in step with the controls by the TextChanged handlers, so the import thread reads
        /// plain strings instead of touching controls.
        /// </summary>
        public string dbProvider = string.Empty;
        public string connectionString = string.Empty;
        public string sqlInsert = string.Empty;
        public string sqlCreate = string.Empty;
        public string ngPath = string.Empty;

        private FormLog formLog = new FormLog();
        /// <summary>
        /// Holds the whole log history, and the full text is resent to formLog on every entry.
        /// </summary>
        private StringBuilder logger = new StringBuilder();

        public FormMain()
        {
            InitializeComponent();
        }

        private void bImport_Click(object sender, EventArgs e)
        {
            Importer importer = new Importer(this);
            // Each click starts a new thread, so the window stays responsive while the import
            // runs.
            Thread importThread = new Thread(new ThreadStart(importer.Import));
            importThread.Start();
        }

        public void Log(string logEntry)
        {
            LogDelegate logDelegate = new LogDelegate(LogThis);
            // BeginInvoke queues LogThis and returns without waiting, so callers on the worker
            // thread never block on the UI.
            BeginInvoke(logDelegate, new object[] { logEntry });
        }

        public void SetProgress(int percent)
        {
            ProgressDelegate progressDelegate = new ProgressDelegate(SetProgressBar);
            BeginInvoke(progressDelegate, new object[] { percent });
        }

        void LogThis(string logEntry)
        {
            logger.AppendLine(DateTime.Now.ToString() + ": " + logEntry);
            formLog.Log(logger.ToString());
            lLastEvent.Text = "Last event: " + logEntry;
        }

        void SetProgressBar(int percent)
        {
            // ProgressBar.Value throws outside Minimum to Maximum, which default to 0 and 100, the
            // range Importer sends.
            progressBar1.Value = percent;
        }

        private void bBrowse_Click(object sender, EventArgs e)
        {
            try
            {
                fbd01.SelectedPath = tbNgPath.Text;
            }
            catch (Exception ex)
            {
                Log(ex.Message);
            }

            fbd01.ShowDialog();
            // A cancelled dialog leaves SelectedPath at the value set above, so the same folder is
            // reloaded.
            tbNgPath.Text = fbd01.SelectedPath;

            LoadConfig();
        }

        private void LoadConfig()
        {
            string configPath = tbNgPath.Text + "\\config\\config.txt";

            try
            {
                using (System.IO.FileStream fs = new System.IO.FileStream(configPath, System.IO.FileMode.Open))
                using (System.IO.StreamReader reader = new System.IO.StreamReader(fs))
                {
                    while (!reader.EndOfStream)
                    {
                        string actual = reader.ReadLine();
                        // Keys match case-insensitively as prefixes, and Substring skips the key
                        // plus one separator character, so "SECreateTable" has length 13 and the
                        // value starts at index 14. A line holding only a key throws, which stops
                        // reading, but values already set are kept.
                        if (actual.ToLowerInvariant().StartsWith("SYSTEMDBPROVIDERTYPE".ToLowerInvariant()))
                        {
                            // Setting control text fires the change handlers, which copy the value
                            // into the public fields.
                            cbProvider.Text = actual.Substring("SYSTEMDBPROVIDERTYPE".Length + 1);
                        }
                        else if (actual.ToLowerInvariant().StartsWith("SYSTEMDBCONNECTIONSTRING".ToLowerInvariant()))
                        {
                            tbConnectionString.Text = actual.Substring("SYSTEMDBCONNECTIONSTRING".Length + 1);
                        }
                        else if (actual.ToLowerInvariant().StartsWith("SECreateTable".ToLowerInvariant()))
                        {
                            tbCreateSql.Text = actual.Substring("SECreateTable".Length + 1);
                        }
                        else if (actual.ToLowerInvariant().StartsWith("SESaveMessages".ToLowerInvariant()))
                        {
                            tbInsertSql.Text = actual.Substring("SESaveMessages".Length + 1);
                        }
                    }
                }
                Log("Settings are loaded from Ozeki NG.");
            }
            catch (Exception ex)
            {
                Log("Cannot load settings.");
                Log(ex.Message);
            }
        }

        private void cbProvider_TextChanged(object sender, EventArgs e)
        {
            // Wired to both TextChanged and SelectedIndexChanged, so picking from the list or
            // setting Text both update dbProvider.
            dbProvider = cbProvider.Text;
        }

        private void tbConnectionString_TextChanged(object sender, EventArgs e)
        {
            connectionString = tbConnectionString.Text;
        }

        private void tbCreateSql_TextChanged(object sender, EventArgs e)
        {
            sqlCreate = tbCreateSql.Text;
        }

        private void tbInsertSql_TextChanged(object sender, EventArgs e)
        {
            sqlInsert = tbInsertSql.Text;
        }

        private void tbNgPath_TextChanged(object sender, EventArgs e)
        {
            ngPath = tbNgPath.Text;
        }

        private void bShowHideLog_Click(object sender, EventArgs e)
        {
            formLog.Visible = !formLog.Visible;
        }
    }
}
