using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace RC
{
    /// <summary>
    /// The mail settings FrmSystemSet keeps in the XML file EmailCFGName names: the server
    /// settings (EmailCFG), the recipients (EmailAddress/Address, attribute check) and the
    /// System flags. They are read from the file the first time they are used after
    /// EmailCFGName is set; the file is created with defaults when it is missing.
    /// </summary>
    public partial class Communal
    {
        /// <summary>
        /// The mail server settings as FrmSystemSet shows and saves them; pwd in plain text.
        /// </summary>
        public class EmailCFG
        {
            public string smtp = string.Empty;
            public string sende = string.Empty;
            public string pwd = string.Empty;
            public string topic = string.Empty;
            public bool chkPdf;
            public bool chkExcel;
        }

        public static string EmailCFGName = Application.StartupPath + "\\EmailConfiguation.xml";

        /// <summary>
        /// XOR key of the stored mail password (DataElt.TextEncrypt). Its characters lie above
        /// U+00FF, so any ASCII password stays a printable text in the XML file.
        /// </summary>
        public static string secretKey = "\u0152\u0163\u0145\u016d\u0141\u0169\u014c";

        public static EmailAdd emailAddList;

        private static EmailCFG emailCFG;

        private static bool clock;

        private static string emailCFGRead;

        public static EmailCFG emailParameter
        {
            get
            {
                readEmailCFG();
                return emailCFG;
            }
        }

        /// <summary>
        /// Whether the logger clock is set from the computer's (System/refreshClock).
        /// </summary>
        public static bool refreshClock
        {
            get
            {
                readEmailCFG();
                return clock;
            }
            set
            {
                readEmailCFG();
                clock = value;
            }
        }

        /// <summary>
        /// Writes the mail settings file with empty server settings, no recipient and both flags
        /// off.
        /// </summary>
        public static void CreateXML(string path)
        {
            XmlDocument mydoc = new XmlDocument();
            mydoc.AppendChild(mydoc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = mydoc.CreateElement("Configuation");
            mydoc.AppendChild(root);
            XmlElement system = mydoc.CreateElement("System");
            root.AppendChild(system);
            foreach (string name in new string[] { "refreshClock", "autoUpLoad" })
            {
                system.AppendChild(mydoc.CreateElement(name)).InnerText = "false";
            }
            root.AppendChild(mydoc.CreateElement("EmailAddress"));
            XmlElement cfg = mydoc.CreateElement("EmailCFG");
            root.AppendChild(cfg);
            foreach (string name in new string[] { "smtp", "sendAddress", "password", "topic", "pdf", "excel" })
            {
                cfg.AppendChild(mydoc.CreateElement(name)).InnerText = (name == "pdf" || name == "excel") ? "false" : string.Empty;
            }
            mydoc.Save(path);
        }

        /// <summary>
        /// Fills emailParameter, refreshClock, autoupload and EAlist from the file, once for each
        /// file name. An unreadable file leaves empty settings.
        /// </summary>
        private static void readEmailCFG()
        {
            if (emailCFG != null && emailCFGRead == EmailCFGName)
            {
                return;
            }
            emailCFG = new EmailCFG();
            emailCFGRead = EmailCFGName;
            clock = false;
            EAlist.Clear();
            try
            {
                if (!File.Exists(EmailCFGName))
                {
                    CreateXML(EmailCFGName);
                }
                XmlDocument mydoc = new XmlDocument();
                mydoc.XmlResolver = null;
                mydoc.Load(EmailCFGName);
                clock = mydoc.SelectSingleNode("//System/refreshClock").InnerText.Trim().ToLower() == "true";
                autoupload = mydoc.SelectSingleNode("//System/autoUpLoad").InnerText.Trim().ToLower() == "true";
                emailCFG.smtp = mydoc.SelectSingleNode("//EmailCFG/smtp").InnerText;
                emailCFG.sende = mydoc.SelectSingleNode("//EmailCFG/sendAddress").InnerText;
                emailCFG.pwd = DataElt.TextDecrypt(mydoc.SelectSingleNode("//EmailCFG/password").InnerText.ToCharArray(), secretKey);
                emailCFG.topic = mydoc.SelectSingleNode("//EmailCFG/topic").InnerText;
                emailCFG.chkPdf = mydoc.SelectSingleNode("//EmailCFG/pdf").InnerText.Trim().ToLower() == "true";
                emailCFG.chkExcel = mydoc.SelectSingleNode("//EmailCFG/excel").InnerText.Trim().ToLower() == "true";
                foreach (XmlElement address in mydoc.SelectNodes("//EmailAddress/Address"))
                {
                    EmailAdd emailAdd;
                    emailAdd.email = address.InnerText;
                    emailAdd.chk = address.GetAttribute("check") == "true";
                    EAlist.Add(emailAdd);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
