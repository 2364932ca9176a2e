// Stand-in for the Aspose.Email PST reader, which needs a paid licence. It reads a stand-in .pst:
// a zip archive in which each directory is a mail folder and each .eml entry one message (RFC 822
// text) of the folder that holds it.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Aspose.Email.Outlook;

namespace Aspose.Email.Outlook.Pst
{
    public class PersonalStorage : IDisposable
    {
        // Latin-1 keeps every byte of a message as it is, in and out.
        internal static readonly Encoding Latin1 = Encoding.GetEncoding("iso-8859-1");
        private readonly ZipArchive archive;

        private PersonalStorage(string path)
        {
            archive = new ZipArchive(File.OpenRead(path));
            RootFolder = new FolderInfo(this, "");
        }

        public static PersonalStorage FromFile(string path)
        {
            return new PersonalStorage(path);
        }

        public FolderInfo RootFolder { get; private set; }

        internal IEnumerable<ZipArchiveEntry> Entries
        {
            get { return archive.Entries; }
        }

        public MapiMessage ExtractMessage(MessageInfo info)
        {
            using (StreamReader reader = new StreamReader(info.Entry.Open(), Latin1))
            {
                return new MapiMessage("IPM.Note", reader.ReadToEnd());
            }
        }

        public void Dispose()
        {
            archive.Dispose();
        }
    }

    [Flags]
    public enum FolderKind
    {
        Normal = 1,
        Search = 2
    }

    public class FolderInfo
    {
        private readonly PersonalStorage pst;
        // The folder's directory in the archive: "" for the root, else "Top/Inbox/".
        private readonly string path;

        internal FolderInfo(PersonalStorage pst, string path)
        {
            this.pst = pst;
            this.path = path;
        }

        public string DisplayName
        {
            get { return path.TrimEnd('/').Split('/').Last(); }
        }

        public bool HasSubFolders
        {
            get { return GetSubFolders().Count > 0; }
        }

        public int ContentCount
        {
            get { return GetContents().Count; }
        }

        public string RetrieveFullPath()
        {
            return path.Length == 0 ? "" : "\\" + path.TrimEnd('/').Replace('/', '\\');
        }

        public IList<FolderInfo> GetSubFolders()
        {
            return Below()
                .Select(Relative)
                .Where(rest => rest.Contains('/'))
                .Select(rest => rest.Substring(0, rest.IndexOf('/')))
                .Distinct()
                .OrderBy(name => name, StringComparer.Ordinal)
                .Select(name => new FolderInfo(pst, path + name + "/"))
                .ToList();
        }

        // Every folder of a stand-in .pst is a Normal one.
        public IList<FolderInfo> GetSubFolders(FolderKind kind)
        {
            return (kind & FolderKind.Normal) != 0 ? GetSubFolders() : new List<FolderInfo>();
        }

        public MessageInfoCollection GetContents()
        {
            MessageInfoCollection contents = new MessageInfoCollection();
            contents.AddRange(Below()
                .Where(entry => IsMessage(Relative(entry)))
                .OrderBy(entry => entry.FullName, StringComparer.Ordinal)
                .Select(entry => new MessageInfo(entry)));
            return contents;
        }

        private static bool IsMessage(string rest)
        {
            return !rest.Contains('/') && rest.EndsWith(".eml", StringComparison.OrdinalIgnoreCase);
        }

        // The archive's entries under this folder.
        private IEnumerable<ZipArchiveEntry> Below()
        {
            return pst.Entries.Where(entry => entry.FullName.StartsWith(path, StringComparison.Ordinal));
        }

        // An entry's name relative to this folder.
        private string Relative(ZipArchiveEntry entry)
        {
            return entry.FullName.Substring(path.Length);
        }
    }

    public class MessageInfo
    {
        internal MessageInfo(ZipArchiveEntry entry)
        {
            Entry = entry;
        }

        internal ZipArchiveEntry Entry { get; private set; }
    }

    public class MessageInfoCollection : List<MessageInfo>
    {
    }
}
