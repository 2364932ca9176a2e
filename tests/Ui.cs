using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The program's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalviLio.Tests
{
    static class Ui
    {
        /// <summary>
        /// Runs action on an STA thread, as the program runs its forms. Meanwhile a timer hands
        /// each form that opens to handle once (by default a message box is read and closed), and
        /// what handle gives back for it is returned in order.
        /// </summary>
        public static List<string> Run(Action action, Func<Form, string> handle = null)
        {
            List<string> seen = new List<string>();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                List<Form> handled = new List<Form>();
                using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
                {
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().Except(handled).ToList())
                        {
                            string line = (handle ?? Message)(form);
                            if (line != null)
                            {
                                handled.Add(form);
                                seen.Add(line);
                            }
                        }
                    };
                    timer.Start();
                    try { action(); } catch (Exception e) { error = e; }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromMinutes(2)), "a form was left open");
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
            return seen;
        }

        /// <summary>A message box, as "caption: text"; it is closed. Other forms give null.</summary>
        public static string Message(Form form)
        {
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text == null)
            {
                return null;
            }
            form.Close();
            return form.Text + ": " + text.GetValue(form);
        }

        public static void Click(Form form, string button)
        {
            ((Button)form.Controls[button]).PerformClick();
        }

        public static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "calvilio-" + Guid.NewGuid())).FullName;
        }

        /// <summary>
        /// A stand-in .pst: Inbox holds 25 messages and its subfolder Archive one; Deleted Items 2.
        /// </summary>
        public static string MakePst(string folder)
        {
            string path = Path.Combine(folder, "mail.pst");
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                AddMessages(zip, "Top of Personal Folders/Inbox/", 25);
                AddMessages(zip, "Top of Personal Folders/Inbox/Archive/", 1);
                AddMessages(zip, "Top of Personal Folders/Deleted Items/", 2);
            }
            return path;
        }

        private static void AddMessages(ZipArchive zip, string folder, int count)
        {
            for (int i = 1; i <= count; i++)
            {
                using (StreamWriter writer = new StreamWriter(zip.CreateEntry(folder + i.ToString("00") + ".eml").Open(), Encoding.ASCII))
                {
                    writer.Write("From: Alice <alice@example.com>\r\nDate: Thu, 01 Jan 2026 09:00:00 +0000\r\nSubject: " + i + "\r\n\r\nFrom the body\r\n");
                }
            }
        }

        public static int MessagesIn(string mbox)
        {
            return File.ReadAllLines(mbox).Count(line => line.StartsWith("From "));
        }
    }
}
