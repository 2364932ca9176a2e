using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Activation;
using Xunit;

namespace CalviLio.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartAsksForActivationThenOpensTheMainWindow()
        {
            var seen = Ui.Run(() => typeof(FrmMain).Assembly.EntryPoint.Invoke(null, null), form =>
            {
                if (form is FrmActivation)
                {
                    Ui.Click(form, "BtnActLater");
                }
                else
                {
                    form.Close();
                }
                return form.Text;
            });

            Assert.Equal(new[] { "Activation Request", "CyvaRa PST TO MBOX" }, seen);
        }

        /// <summary>
        /// Fills in the main window as a user does, picks option, clicks Convert and waits until
        /// Convert can be clicked again. Gives back the report box's text; seen, the message boxes.
        /// </summary>
        private static string Convert(string pst, string folder, string option, out List<string> seen)
        {
            string report = null;
            seen = Ui.Run(() =>
            {
                FrmMain form = new FrmMain();
                form.Show();
                form.Controls["txtPst"].Text = pst;
                form.Controls["txtOutput"].Text = folder;
                ((RadioButton)form.Controls[option]).PerformClick();
                Ui.Click(form, "btnConvert");
                Stopwatch clock = Stopwatch.StartNew();
                while (!form.Controls["btnConvert"].Enabled && clock.Elapsed.TotalSeconds < 30)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                report = form.Controls["txtReport"].Text;
                form.Close();
            });
            return report;
        }

        [Fact]
        public void ConvertWritesTheChosenFoldersAndShowsTheReport()
        {
            string folder = Ui.NewFolder();
            string pst = Ui.MakePst(folder);
            List<string> seen;
            string report = Convert(pst, folder, "rbExDeleted", out seen);

            string top = Path.Combine(folder, "MailBox", "Top of Personal Folders");
            Assert.Equal(20, Ui.MessagesIn(Path.Combine(top, "Inbox", "Inbox.mbox")));
            Assert.False(Directory.Exists(Path.Combine(top, "Deleted Items")));
            Assert.Contains("\\Top of Personal Folders\\Inbox : 20", report);
            Assert.Contains("\tDeleted Items : 0", report);
        }

        [Fact]
        public void ConvertOfAFileThatIsNoStoreSaysWhy()
        {
            string folder = Ui.NewFolder();
            string pst = Path.Combine(folder, "mail.pst");
            File.WriteAllText(pst, "no mailbox");
            List<string> seen;
            Convert(pst, folder, "rbAll", out seen);

            Assert.Single(seen);
            Assert.StartsWith("CyvaRa PST TO MBOX: ", seen[0]);
        }

        [Fact]
        public void ConvertWithABlankFieldOnlySaysSo()
        {
            keyvar.report = "earlier";
            var seen = Ui.Run(() =>
            {
                FrmMain form = new FrmMain();
                form.Show();
                Ui.Click(form, "btnConvert");
                form.Close();
            });

            Assert.Equal(new[] { "CyvaRa PST TO MBOX: Please select the PST file and the output folder" }, seen);
            Assert.Equal("earlier", keyvar.report);
        }
    }
}
