/*
 * Checks what becomes of mail from the host's compose line: a listed recipient brings up the
 * sending dialog and, with the licence refused, the mail is not sent, while an unlisted one goes
 * out without a dialog. The constructor makes sure one fixed address is in the synced list before
 * each test.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>Mails sent from the host's compose line after a sync from the SQL Server stand-in.</summary>
    public class SendTests
    {
        public SendTests()
        {
            Host.Start();
            SyncTests.Listed("carol@example.com");
        }

        static int Send(string to, string subject)
        {
            // The count of sent lines is taken before sending, so the tests can tell whether this
            // mail was added.
            var sent = Host.Ui(() => Host.Window.Sent.Items.Count);
            Host.Ui(() => Host.Window.To.Text = to);
            Host.Ui(() => Host.Window.Subject.Text = subject);
            Host.Ui(() => Host.Window.Status.Text = "");
            // BeginInvoke rather than Invoke, because Send can block in frmSending's modal dialog
            // until the test answers it.
            Host.Window.BeginInvoke(new Action(Host.Window.Send));
            return sent;
        }

        [Fact]
        public void ListedRecipientIsAskedAndWithTheRefusedLicenceNotSent()
        {
            // Mixed case plus a second, unlisted address: the hash of the lower-cased address
            // still matches, and one match is enough to bring up the dialog.
            var sent = Send("dave@example.org; Carol@Example.com", "Figures");
            var sending = Host.Dialog("frmSending");
            Assert.Equal("License expired.", Host.Ui(() => Host.Find(sending, "txtLicense").Text));
            Host.Ui(((Button)Host.Find(sending, "btnContinue")).PerformClick);
            Host.Until(() => Host.Window.Status.Text == "Send cancelled.");
            Assert.Equal(sent, Host.Ui(() => Host.Window.Sent.Items.Count));
        }

        [Fact]
        public void UnlistedRecipientIsSentWithoutAsking()
        {
            var sent = Send("dave@example.org", "Lunch");
            Host.Until(() => Host.Window.Sent.Items.Count == sent + 1);
            // Sensitivity keeps its default, olNormal, because no dialog was shown to change it.
            Assert.Equal("dave@example.org | Lunch | olNormal", Host.Ui(() => Host.Window.Sent.Items[sent]));
        }
    }
}
