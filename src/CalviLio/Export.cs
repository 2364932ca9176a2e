/*
 * Converts the folders of an Outlook PST file into mbox files, one file per folder, laid out in a
 * directory tree that follows the folder hierarchy, and collects per-folder counts for a report
 * and a CSV log. export_all opens the store and resets the shared counters in keyvar. It then
 * counts messages with getmailcount so progress totals are known, and walks the tree with
 * export_mail, which recurses through subfolders. Progress, report text and log rows all live in
 * static fields of keyvar, and the static first flag marks the root call of a walk. createCSV
 * writes the collected rows to disk, and convertsize formats file lengths for display.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Aspose.Email.Outlook.Pst;
using Aspose.Email.Outlook;
using Aspose.Email.Mail;
using Aspose.Email.Formats.Mbox;
namespace CalviLio
{
    class Export
    {
        /// <summary>
        /// Holds the open store for one export; export_all disposes it in its finally block.
        /// </summary>
        public static PersonalStorage opst;
        public static void export_all(string filepath)
        {
            opst = PersonalStorage.FromFile(filepath);
            try
            {
                IList<String> folderdata = new List<String>();
                // Clears the shared progress counters so totals from an earlier run don't carry
                // over into this one.
                keyvar.msg = "";
                keyvar.total_mails = 0;
                keyvar.total_done = 0;
                keyvar.done = false;
                keyvar.no_mails = 0;
                keyvar.mails_done = 0;
                keyvar.mail_folder = 0;

                // The report records the chosen path before the suffix. The path is then changed
                // in place, so export_mail and all later code write beneath the MailBox
                // subdirectory.
                keyvar.report = keyvar.report + keyvar.outputPath + Environment.NewLine;
                keyvar.outputPath += "\\MailBox";
                Directory.CreateDirectory(keyvar.outputPath);
                // Counts messages before any are written, so total_left starts at the full count
                // and falls by one for each exported message.
                getmailcount(opst.RootFolder);
                keyvar.total_left = keyvar.total_mails;
                // Set only after the totals are known and before any message is written.
                keyvar.done = true;
                string data = string.Format("{0},{1}", "Path: ", keyvar.outputPath);
                keyvar.data.Add(data);
                // Root call: because first is still true, the root's mbox goes straight into the
                // MailBox directory, and "Mails" only appears in the folderdata text.
                export_mail(opst.RootFolder, opst, "Mails", folderdata);
                string total_convertedmail = string.Format("{0},{1},{2}", "Total Converted Mails", "\t", keyvar.total_done);
                keyvar.data.Add(total_convertedmail);
            }
            finally
            {
                // Resets the static flag so the next export again treats its root as the top-level
                // folder, also after a failed one. Without this, a second export would put the root
                // mbox in a subdirectory.
                first = true;
                opst.Dispose();
            }
        }
        /// <summary>
        /// Adds the ContentCount of each direct subfolder, then recurses through normal and search
        /// subfolders. A folder is counted while its parent is visited, so the root's own messages
        /// are not included.
        /// </summary>
        public static void getmailcount(FolderInfo folderinfo)
        {
            foreach (FolderInfo subfolder in folderinfo.GetSubFolders())
            {
                keyvar.total_mails += subfolder.ContentCount;
            }
            if (folderinfo.HasSubFolders)
            {
                foreach (FolderInfo subfolder in folderinfo.GetSubFolders(FolderKind.Normal | FolderKind.Search))
                {
                    getmailcount(subfolder);
                }
            }
        }
        /// <summary>
        /// True until the first export_mail call of a run has chosen its directory; export_all sets
        /// it back afterwards.
        /// </summary>
        static bool first = true;
        /// <summary>
        /// Writes one folder's messages to an mbox file as keyvar.option selects, records the
        /// folder's count, then recurses. Each subfolder is passed its own full path as parentname,
        /// and that path decides its directory.
        /// </summary>
        public static void export_mail(FolderInfo folderinfo, PersonalStorage pst, string parentname, IList<string> folderdata)
        {

            // A folder with an empty name, which the root may have, is written as Root.mbox and
            // reported under that name.
            var displayName = string.IsNullOrEmpty(folderinfo.DisplayName) ? "Root" : folderinfo.DisplayName;
            var msg = string.Format("DisplayName = {0}; Parent.DisplayName = {1}", displayName, parentname);
            folderdata.Add(msg);
            string path = keyvar.outputPath;
            int mail_counter = 0;
            // mail_folder counts only this folder's messages. Recursive calls reset it, which is
            // why the report line below is added before recursing.
            keyvar.mail_folder = 0;

            if (first)
            {
                path = keyvar.outputPath;
                first = false;
            }
            else
            {
                // With outputPath "C:\Out\MailBox" and parentname "\Inbox\Work", the directory
                // becomes "C:\Out\MailBox\Inbox\Work" and the file "Work.mbox" inside it.
                path = keyvar.outputPath + "\\" + FolderRelativePath(parentname);
            }
            // Slashes are stripped from the name so it cannot add directory levels to the file
            // path.
            string filepath = path + "\\" + displayName.Replace("/", "").Replace("\\", "") + ".mbox";



            // SaveAll exports every folder, SaveEx every folder except one named Deleted Items in
            // any case, and Deleted only that folder. Any other option writes no files but still
            // reports and recurses.
            if (keyvar.option == "SaveAll")
            {
                Directory.CreateDirectory(path);
                try
                {
                    using (Stream stream = new FileStream(filepath, FileMode.Create))
                    {
                        using (MboxStorageWriter writer = new MboxrdStorageWriter(stream, true))
                        {
                            MessageInfoCollection messageinfo = folderinfo.GetContents();
                            keyvar.mail_folder = 0;
                            foreach (MessageInfo minfo in messageinfo)
                            {
                                // When keyvar.lic holds this value, at most 20 messages per folder
                                // are written. The check runs before each message, so the loop
                                // breaks once the counter has reached 20.
                                if (keyvar.lic == "ZGVtbw" && mail_counter > 19)
                                {
                                    break;
                                }
                                MapiMessage mapimessage = pst.ExtractMessage(minfo);
                                // Turns the MAPI message into a MailMessage through the
                                // interpreter for its message class, since the mbox writer takes
                                // MailMessage.
                                MailMessage mailmessage = MailMessageInterpretorFactory.Instance.GetIntepretor(mapimessage.MessageClass).Interpret(mapimessage);
                                writer.WriteMessage(mailmessage);
                                mail_counter++;
                                // total_done and total_left move together, so their sum stays
                                // equal to total_mails while messages are written.
                                keyvar.total_done++;
                                keyvar.total_left--;
                                keyvar.mail_folder++;
                            }

                        }
                        stream.Flush();
                    }
                }
                catch (Exception e)
                {
                    // A failure ends this folder's export but not the walk. Messages already
                    // written stay in the file, and the failure goes to the report and log.
                    ReportFailure(filepath, e);
                }

            }
            else if (keyvar.option == "SaveEx")
            {

                if (!displayName.ToUpper().Equals("DELETED ITEMS"))
                {
                    Directory.CreateDirectory(path);

                    try
                    {
                        using (Stream stream = new FileStream(filepath, FileMode.Create))
                        {
                            using (MboxStorageWriter writer = new MboxrdStorageWriter(stream, true))
                            {
                                MessageInfoCollection messageinfo = folderinfo.GetContents();
                                foreach (MessageInfo minfo in messageinfo)
                                {
                                    if (keyvar.lic == "ZGVtbw" && mail_counter > 19)
                                    {
                                        break;
                                    }
                                    MapiMessage mapimessage = pst.ExtractMessage(minfo);
                                    MailMessage mailmessage = MailMessageInterpretorFactory.Instance.GetIntepretor(mapimessage.MessageClass).Interpret(mapimessage);
                                    writer.WriteMessage(mailmessage);
                                    mail_counter++;
                                    keyvar.total_done++;
                                    keyvar.total_left--;
                                    keyvar.mail_folder++;
                                }

                            }
                            stream.Flush();
                        }
                    }
                    catch (Exception e)
                    {
                        ReportFailure(filepath, e);
                    }
                }

            }
            else if (keyvar.option == "Deleted")
            {
                if (displayName.ToUpper().Equals("DELETED ITEMS"))
                {
                    Directory.CreateDirectory(path);

                    try
                    {
                        using (Stream stream = new FileStream(filepath, FileMode.Create))
                        {
                            using (MboxStorageWriter writer = new MboxrdStorageWriter(stream, true))
                            {
                                MessageInfoCollection messageinfo = folderinfo.GetContents();
                                mail_counter = 0;
                                foreach (MessageInfo minfo in messageinfo)
                                {
                                    if (keyvar.lic == "ZGVtbw" && mail_counter > 19)
                                    {
                                        break;
                                    }
                                    MapiMessage mapimessage = pst.ExtractMessage(minfo);
                                    MailMessage mailmessage = MailMessageInterpretorFactory.Instance.GetIntepretor(mapimessage.MessageClass).Interpret(mapimessage);
                                    writer.WriteMessage(mailmessage);
                                    mail_counter++;
                                    keyvar.total_done++;
                                    keyvar.total_left--;
                                    keyvar.mail_folder++;
                                }

                            }
                            stream.Flush();
                        }
                    }
                    catch (Exception e)
                    {
                        ReportFailure(filepath, e);
                    }
                }

            }

            try
            {
                // Deletes every zero-length mbox in this directory, such as one created for a
                // folder with no messages. If the folder was skipped and its directory never
                // created, GetFiles throws and the empty catch lets the walk continue.
                foreach (string file in Directory.GetFiles(path, "*.mbox"))
                {
                    FileInfo fi = new FileInfo(file);
                    if (fi.Length == 0)
                    {
                        File.Delete(file);
                    }
                }
            }
            catch (Exception e)
            {

            }
            string list = "";
            if (folderinfo.HasSubFolders)
            {
                // Parent folders are listed by full path before their subfolders, and leaf folders
                // by a tab and display name, so the report reads as an indented tree.
                list = string.Format("{0},{1},{2}", folderinfo.RetrieveFullPath(), "\t", keyvar.mail_folder);
                keyvar.data.Add(list);
                keyvar.report = keyvar.report + folderinfo.RetrieveFullPath() + " : " + keyvar.mail_folder + Environment.NewLine;
                foreach (FolderInfo subfolder in folderinfo.GetSubFolders(FolderKind.Normal | FolderKind.Search))
                {

                    export_mail(subfolder, pst, subfolder.RetrieveFullPath(), folderdata);
                }
            }
            else
            {
                list = string.Format("{0},{1},{2}", "\t", folderinfo.DisplayName, keyvar.mail_folder);
                keyvar.data.Add(list);
                keyvar.report = keyvar.report + "\t" + folderinfo.DisplayName + " : " + keyvar.mail_folder + Environment.NewLine;
            }
        }
        /// <summary>
        /// Records a folder whose mbox file could not be written, in the report box and in the log.
        /// </summary>
        private static void ReportFailure(string filepath, Exception e)
        {
            keyvar.report = keyvar.report + "Failed " + filepath + " : " + e.Message + Environment.NewLine;
            keyvar.data.Add(string.Format("{0},{1},{2}", "Failed", filepath, e.Message));
        }
        /// <summary>
        /// Splits on both slash kinds and drops segments that are empty or only spaces and dots, so
        /// a doubled separator or a ".." segment adds no directory level. For example, "\Inbox\
        /// ..\Work" splits into "", "Inbox", " ..", "Work" and becomes "Inbox\Work".
        /// </summary>
        private static string FolderRelativePath(string fullPath)
        {
            List<string> parts = new List<string>();
            foreach (string part in fullPath.Split('\\', '/'))
            {
                if (part.Trim(' ', '.').Length == 0)
                {
                    continue;
                }
                parts.Add(part);
            }
            return string.Join("\\", parts);
        }
        /// <summary>
        /// Appends the rows gathered in keyvar.data to keyvar.sb in collection order, one
        /// AppendLine per row; the first row takes its own branch.
        /// </summary>
        static void createlog()
        {
            string delimiter = ",";
            Int32 rowcount = keyvar.data.Count;
            bool first = true;
            for (int i = 0; i < rowcount; i++)
            {
                if (first == false)
                {
                    keyvar.sb.AppendLine(string.Join(delimiter, keyvar.data[i]));
                }
                else
                {
                    keyvar.sb.AppendLine(keyvar.data[i]);
                    first = false;
                }

            }
        }
        public static void createCSV()
        {
            // The log goes into keyvar.csvpath under a fixed name, and File.WriteAllText replaces
            // any log already there.
            string filepath = keyvar.csvpath + "\\" + "CyvaRa Conversion Log.csv";
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.AppendLine("www.mailconverter.example");
            // Date and time are joined by a comma so they land in two cells of the header row.
            stringBuilder.AppendLine(string.Format("{0},{1}", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString()));
            stringBuilder.AppendLine("Mail Conversion Log");
            // Must run before keyvar.sb is read on the next line, since it fills that builder.
            createlog();
            stringBuilder.AppendLine(keyvar.sb.ToString());


            File.WriteAllText(filepath, stringBuilder.ToString());


            MessageBox.Show("Report Saved at " + keyvar.csvpath, "CyvaRa PST TO MBOX", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Picks the unit by thresholds of 1024, 1048576 and 1073741824 bytes; for example, 1536
        /// bytes gives "1.50KB" and 5242880 gives "5.00MB". The ".00" format has no integer digit,
        /// so a value below one, such as 0 bytes, prints as ".00Bytes".
        /// </summary>
        public static string convertsize(FileInfo fileinfo)
        {
            double len = fileinfo.Length;
            string size = "";
            double divider = 1048576;
            if (len < 1024)
            {
                size = len.ToString(".00") + "Bytes";
            }

            else if (len < divider)
            {
                size = (len / 1024).ToString(".00") + "KB";
            }
            else if (len >= divider)
            {
                if (len < divider * 1024)
                {
                    size = (len / divider).ToString(".00") + "MB";
                }
                else
                {
                    size = (len / (divider * 1024)).ToString(".00") + "GB";
                }
            }
            return size;
        }
    }
}
