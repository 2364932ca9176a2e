using System;
using System.IO;
using System.Linq;
using Xunit;

namespace CalviLio.Tests
{
    public class ExportTests
    {
        private const string Top = "Top of Personal Folders";

        private static string ExportTo(string option, string blocked = null)
        {
            string folder = Ui.NewFolder();
            string pst = Ui.MakePst(folder);
            if (blocked != null)
            {
                // A directory where the folder's .mbox file goes: the file cannot be written.
                Directory.CreateDirectory(Path.Combine(folder, "out", "MailBox", Top, blocked));
            }
            keyvar.option = option;
            keyvar.outputPath = Path.Combine(folder, "out");
            keyvar.report = "";
            keyvar.data.Clear();
            Export.export_all(pst);
            return Path.Combine(folder, "out", "MailBox");
        }

        [Fact]
        public void DemoExportCapsEachFolderAtTwentyAndReportsEveryFolder()
        {
            string mailbox = ExportTo("SaveAll");

            Assert.Equal(20, Ui.MessagesIn(Path.Combine(mailbox, Top, "Inbox", "Inbox.mbox")));
            Assert.Equal(23, keyvar.total_done);
            string header = Path.GetDirectoryName(mailbox);
            Assert.Equal(header + "\n : 0\n\\" + Top + " : 0\n\tDeleted Items : 2\n\\" + Top + "\\Inbox : 20\n\tArchive : 1\n", keyvar.report);
            Assert.Equal(new[]
            {
                "Path: ," + header + "\\MailBox",
                ",\t,0",
                "\\" + Top + ",\t,0",
                "\t,Deleted Items,2",
                "\\" + Top + "\\Inbox,\t,20",
                "\t,Archive,1",
                "Total Converted Mails,\t,23",
            }, keyvar.data);
        }

        [Theory]
        [InlineData("SaveAll", "Deleted Items/Deleted Items.mbox|Inbox/Archive/Archive.mbox|Inbox/Inbox.mbox")]
        [InlineData("SaveEx", "Inbox/Archive/Archive.mbox|Inbox/Inbox.mbox")]
        [InlineData("Deleted", "Deleted Items/Deleted Items.mbox")]
        public void EachOptionWritesOnlyItsFoldersAndNoEmptyFiles(string option, string expected)
        {
            string mailbox = ExportTo(option);

            string[] written = Directory.GetFiles(mailbox, "*", SearchOption.AllDirectories)
                .Select(file => file.Substring(mailbox.Length + Top.Length + 2))
                .OrderBy(file => file).ToArray();
            Assert.Equal(expected.Split('|'), written);
        }

        [Theory]
        [InlineData("SaveAll", "Inbox/Inbox.mbox")]
        [InlineData("SaveEx", "Inbox/Inbox.mbox")]
        [InlineData("Deleted", "Deleted Items/Deleted Items.mbox")]
        public void AFolderThatCannotBeWrittenIsReportedAsFailed(string option, string blocked)
        {
            ExportTo(option, blocked);

            string file = Path.GetFileName(blocked);
            Assert.Contains(keyvar.data, row => row.StartsWith("Failed,") && row.Contains(file));
            Assert.Contains(keyvar.report.Split('\n'), line => line.StartsWith("Failed ") && line.Contains(file));
        }

        [Fact]
        public void AFailedExportReleasesTheStoreAndTheNextExportStartsAtTheTop()
        {
            string folder = Ui.NewFolder();
            string pst = Ui.MakePst(folder);
            keyvar.option = "SaveAll";
            keyvar.outputPath = Path.Combine(folder, "out");
            // A file where the top folder's directory goes.
            Directory.CreateDirectory(Path.Combine(folder, "out", "MailBox"));
            File.WriteAllText(Path.Combine(folder, "out", "MailBox", Top), "");

            Assert.ThrowsAny<Exception>(() => Export.export_all(pst));
            File.Open(pst, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            string mailbox = ExportTo("SaveAll");
            Assert.Equal(new[] { Path.Combine(mailbox, Top) }, Directory.GetDirectories(mailbox));
        }

        [Fact]
        public void CreateCsvWritesTheLogRowsToTheChosenFolder()
        {
            keyvar.csvpath = Ui.NewFolder();
            keyvar.data.Clear();
            keyvar.sb.Clear();
            keyvar.data.Add("\t,Inbox,20");

            Assert.Equal(new[] { "CyvaRa PST TO MBOX: Report Saved at " + keyvar.csvpath }, Ui.Run(Export.createCSV));
            string[] log = File.ReadAllLines(Path.Combine(keyvar.csvpath, "CyvaRa Conversion Log.csv"));
            Assert.Equal("www.mailconverter.example", log[0]);
            Assert.Equal(new[] { "Mail Conversion Log", "\t,Inbox,20" }, log.Skip(2).Take(2));
        }

        [Theory]
        [InlineData(512, "512.00Bytes")]
        [InlineData(1536, "1.50KB")]
        [InlineData(3145728, "3.00MB")]
        [InlineData(2147483648, "2.00GB")]
        public void ConvertsizeTakesTheUnitThatFits(long length, string expected)
        {
            string file = Path.Combine(Ui.NewFolder(), "sized");
            using (FileStream stream = File.Create(file))
            {
                stream.SetLength(length);
            }
            string size = Export.convertsize(new FileInfo(file));
            File.Delete(file);
            Assert.Equal(expected, size);
        }
    }
}
