using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace OutlookAddIn1
{
    public partial class ThisAddIn
    {
        // The options form is created once at startup; the ribbon and frmSending read its fields.
        internal static frmOptions frmOptions;

        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            frmOptions = new frmOptions();
            Application.ItemSend += new Outlook.ApplicationEvents_11_ItemSendEventHandler(Application_ItemSend);
        }

        // A mail to a listed address asks whether it is sensitive: Yes marks it confidential, No normal,
        // and Cancel stops the send. With no list synced yet every mail goes out.
        private void Application_ItemSend(object Item, ref bool Cancel)
        {
            string list = System.Environment.ExpandEnvironmentVariables("%LOCALAPPDATA%") + "/Microsoft/Outlook/" + "outlooksecurity.txt";
            Outlook.MailItem mail = Item as Outlook.MailItem;
            if (mail == null || !File.Exists(list))
                return;
            string[] hashes = File.ReadAllLines(list);
            foreach (Outlook.Recipient recipient in mail.Recipients)
            {
                if (Array.IndexOf(hashes, GetHash(recipient.Address)) >= 0)
                {
                    DialogResult answer = new frmSending().ShowDialog();
                    if (answer == DialogResult.Yes)
                        mail.Sensitivity = Outlook.OlSensitivity.olConfidential;
                    else if (answer == DialogResult.No)
                        mail.Sensitivity = Outlook.OlSensitivity.olNormal;
                    else
                        Cancel = true;
                    return;
                }
            }
        }

        // The hash of an address as syncDB stores it: SHA-256 of the lower-cased address, in hex.
        internal static string GetHash(string email)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(email.ToLowerInvariant()))).Replace("-", "");
            }
        }

        private void InternalStartup()
        {
            this.Startup += new System.EventHandler(ThisAddIn_Startup);
        }
    }
}
