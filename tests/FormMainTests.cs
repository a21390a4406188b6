/*
 * These tests drive FormMain through its private fields and methods, the same way its own handlers
 * reach them, against a gateway stub directory found above the build output. Each test instance
 * gets a fresh shown form and its own temp directory, and both are removed afterwards. Background
 * work is awaited by pumping the UI message loop until a condition holds. Parallel test execution
 * is turned off for the assembly, so only one test runs at a time.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace velveMex.Tests
{
    public class FormMainTests : IDisposable
    {
        /// <summary>
        /// Format "N" gives 32 hex digits with no hyphens, and a new name is made for every test
        /// instance.
        /// </summary>
        private readonly string tempDir = Path.Combine(Path.GetTempPath(), "velveMexTests-" + Guid.NewGuid().ToString("N"));
        private readonly FormMain form = new FormMain();

        public FormMainTests()
        {
            Directory.CreateDirectory(tempDir);
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // Deleting recursively also removes the sms.db that an import created there.
            Directory.Delete(tempDir, true);
        }

        private static string GatewayPath()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up one parent at a time from the output folder. If no ancestor has
            // stubs/gateway, dir becomes null at the root and the loop throws.
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs", "gateway")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "stubs", "gateway");
        }

        // FormMain's private members, reached as the form's own handlers reach them
        private static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        private string LogText()
        {
            // The logger's ToString yields the whole accumulated log, which the helpers below
            // measure and split.
            return Field(form, "logger").ToString();
        }

        private static void Pump(Func<bool> done)
        {
            // The 30-second cap makes a stuck condition end in a failed assertion instead of a
            // hang.
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until)
            {
                // Processes queued window messages so that updates posted to the form can land
                // while this thread waits.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // A final pass flushes messages posted just as the condition became true.
            Application.DoEvents();
        }

        private void LoadConfig(string path)
        {
            // Noting the current length lets Pump wait until LoadConfig has appended at least one
            // more character to the log.
            int logLength = LogText().Length;
            ((TextBox)Field(form, "tbNgPath")).Text = path;
            form.GetType().GetMethod("LoadConfig", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            Pump(() => LogText().Length > logLength);
        }

        private string DbPath
        {
            get { return Path.Combine(tempDir, "sms.db"); }
        }

        private void LoadGatewayWithTempDb()
        {
            // Overriding after the load swaps the config's relative "Database=sms.db" for a file
            // inside this test's temp directory.
            LoadConfig(GatewayPath());
            ((TextBox)Field(form, "tbConnectionString")).Text = "Driver=SQLite3;Database=" + DbPath;
        }

        private void Import()
        {
            Thread importThread = new Thread(new ThreadStart(new Importer(form).Import));
            importThread.Start();
            // Pumping instead of calling Join keeps the UI thread free while the importer runs on
            // its own thread.
            Pump(() => !importThread.IsAlive);
        }

        private string LastLogEntry()
        {
            // Removing empty entries stops a trailing newline from making the last element empty.
            string[] lines = LogText().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            return lines[lines.Length - 1];
        }

        private Dictionary<string, Dictionary<string, string>> ReadTables()
        {
            Dictionary<string, Dictionary<string, string>> tables = new Dictionary<string, Dictionary<string, string>>();
            using (OdbcConnection conn = new OdbcConnection("Driver=SQLite3;Database=" + DbPath))
            {
                conn.Open();
                List<string> names = new List<string>();
                // All names are read, and this reader closed, before any table is queried on the
                // same connection.
                using (OdbcCommand cmd = new OdbcCommand("SELECT name FROM sqlite_master WHERE type = 'table'", conn))
                using (OdbcDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                        names.Add(reader.GetString(0));
                foreach (string name in names)
                {
                    tables[name] = new Dictionary<string, string>();
                    using (OdbcCommand cmd = new OdbcCommand("SELECT messageid, serializedmessage FROM " + name, conn))
                    using (OdbcDataReader reader = cmd.ExecuteReader())
                        while (reader.Read())
                            tables[name].Add(reader.GetString(0), reader.GetString(1));
                }
            }
            return tables;
        }

        [Fact]
        public void ShowHideLogTogglesTheLogWindowHoldingTheEntries()
        {
            form.Log("first entry");
            Form formLog = (Form)Field(form, "formLog");
            Button showHide = (Button)Field(form, "bShowHideLog");
            TextBox logBox = (TextBox)Field(formLog, "tbLog");
            Pump(() => logBox.Text.Contains("first entry"));

            showHide.PerformClick();
            Assert.True(formLog.Visible);
            Assert.Contains("first entry", logBox.Text);

            showHide.PerformClick();
            Assert.False(formLog.Visible);

            // Close counts as a user close, so the handler hides the form instead of disposing it.
            showHide.PerformClick();
            formLog.Close();
            Pump(() => !formLog.Visible);
            Assert.False(formLog.IsDisposed);
            showHide.PerformClick();
            Assert.True(formLog.Visible);
        }

        [Fact]
        public void LoadSettingsFillsTheFieldsFromTheGatewayConfigOrLogsTheFailure()
        {
            LoadConfig(GatewayPath());

            Assert.Equal("Odbc", form.dbProvider);
            Assert.Equal("Driver=SQLite3;Database=sms.db", form.connectionString);
            Assert.Equal("CREATE TABLE $tablename (messageid VARCHAR(255), serializedmessage TEXT)", form.sqlCreate);
            Assert.Equal("INSERT INTO $tablename (messageid, serializedmessage) VALUES ('$messageid', '$serializedmessage')", form.sqlInsert);

            // The temp directory holds no gateway config, so loading fails and writes an error to
            // the log.
            LoadConfig(tempDir);
            Assert.Contains("Cannot load settings.", LogText());
        }

        [Fact]
        public void ImportCopiesEveryMessageFileIntoItsUserContainerTable()
        {
            LoadGatewayWithTempDb();

            // the gateway may hold a message file open while it writes it
            using (new FileStream(Path.Combine(GatewayPath(), "Users", "admin", "inbox", "a1.msg"), FileMode.Open, FileAccess.ReadWrite, FileShare.Read))
                Import();

            Assert.EndsWith("Import completed successfully", LastLogEntry());
            Dictionary<string, Dictionary<string, string>> tables = ReadTables();
            Assert.Equal(new[] { "admin_inbox", "admin_sent", "bob_inbox" }, tables.Keys.OrderBy(name => name));
            foreach (string containerDir in Directory.GetDirectories(Path.Combine(GatewayPath(), "Users")).SelectMany(Directory.GetDirectories))
            {
                // The table name joins the user folder and the container folder, so
                // Users/admin/inbox maps to admin_inbox.
                string table = Path.GetFileName(Path.GetDirectoryName(containerDir)) + "_" + Path.GetFileName(containerDir);
                Dictionary<string, string> expected = Directory.GetFiles(containerDir)
                    .Where(file => Path.GetFileName(file) != "smartindex.index")
                    .ToDictionary(Path.GetFileName, file => BitConverter.ToString(File.ReadAllBytes(file)).Replace("-", "").ToLowerInvariant());
                Assert.Equal(expected.OrderBy(row => row.Key), tables[table].OrderBy(row => row.Key));
            }
            // Zero bytes and high bytes must come through the hex encoding unchanged.
            Assert.Equal("000102feff7f8062696e61727900", tables["bob_inbox"]["b1.msg"]);
        }

        [Fact]
        public void ImportWithAnUnknownProviderCreatesNothing()
        {
            LoadGatewayWithTempDb();
            // Set after loading, so it replaces the "Odbc" value read from the config.
            form.dbProvider = "Postgres";

            Import();

            Assert.EndsWith("Unkown connection provider.", LastLogEntry());
            // No database file means the importer never opened a connection.
            Assert.False(File.Exists(DbPath));
        }

        [Fact]
        public void ImportRollsBackTheTablesWhenAnInsertFails()
        {
            LoadGatewayWithTempDb();
            ((TextBox)Field(form, "tbInsertSql")).Text = "INSERT INTO $tablename (nosuchcolumn) VALUES ('$messageid')";

            Import();

            Assert.DoesNotContain("Import completed successfully", LogText());
            Assert.Equal(0, ((ProgressBar)Field(form, "progressBar1")).Value);
            // An empty result shows that the table creations were undone together with the
            // inserts.
            Assert.Empty(ReadTables());
        }
    }
}
