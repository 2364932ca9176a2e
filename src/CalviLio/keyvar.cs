using System.Collections.Generic;
using System.Text;

namespace CalviLio
{
    /// <summary>
    /// The conversion state that Export, the main window and the activation dialog share.
    /// </summary>
    static class keyvar
    {
        public static string msg;
        public static int total_mails;
        public static int total_done;
        public static int total_left;
        public static int mails_done;
        public static int no_mails;
        public static int mail_folder;
        public static bool done;
        public static string report = "";
        public static string outputPath;
        public static string option = "SaveAll";
        // Only a valid activation changes this from the demo value.
        public static string lic = "ZGVtbw";
        public static string csvpath;
        public static List<string> data = new List<string>();
        public static StringBuilder sb = new StringBuilder();
    }
}
