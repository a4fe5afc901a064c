using System;
using System.Security.Cryptography;
using System.Text;

namespace OutlookAddIn1
{
    public partial class ThisAddIn
    {
        // The options form is created once at startup; the ribbon and frmSending read its fields.
        internal static frmOptions frmOptions;

        private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            frmOptions = new frmOptions();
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
