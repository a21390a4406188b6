using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace velveMex.Tests
{
    public class FormMainTests
    {
        // FormMain's private members, reached as the form's own handlers reach them
        internal static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        internal static void Pump(Func<bool> done)
        {
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
        }

        [Fact]
        public void ShowHideLogTogglesTheLogWindowHoldingTheEntries()
        {
            using (FormMain form = new FormMain())
            {
                form.Show();
                form.Log("first entry");
                Form formLog = (Form)Field(form, "formLog");
                Button showHide = (Button)Field(form, "button1");
                TextBox logBox = (TextBox)Field(formLog, "tbLog");
                Pump(() => logBox.Text.Contains("first entry"));

                showHide.PerformClick();
                Assert.True(formLog.Visible);
                Assert.Contains("first entry", logBox.Text);

                showHide.PerformClick();
                Assert.False(formLog.Visible);

                showHide.PerformClick();
                formLog.Close();
                Pump(() => !formLog.Visible);
                Assert.False(formLog.IsDisposed);
                showHide.PerformClick();
                Assert.True(formLog.Visible);
            }
        }
    }
}
