/*
 * xUnit tests that drive the add-in through the shared Host: the ribbon it builds and its sync on
 * load, the sync button and timer under the refused licence, saving options, and the sending
 * dialog. Each constructor calls Host.Start, which loads the add-in only once per process, so all
 * tests share one window and whatever state earlier tests left in it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class AddInTests
    {
        public AddInTests()
        {
            Host.Start();
        }

        [Fact]
        public void StartShowsTheRibbonAndSyncsOnLoad()
        {
            var tab = Host.Window.Ribbons[0].Tabs[0];
            Assert.Equal("RALNEZO Add-ins", tab.Label);
            Assert.Equal("Mail Security", tab.Groups[0].Label);
            Assert.Equal(new[] { "Sync Database", "Options" }, tab.Groups[0].Items.Select(b => b.Label));
            // Load disabled the button while it synced; with no database set it ends on the error image.
            Assert.Contains(false, Host.SyncEnabled);
            // StartImage is the top-left pixel of the button image, so the check compares one
            // pixel with the same pixel of the resource rather than comparing image objects.
            Assert.Equal(Host.Resource("sync_database_big_error"), Host.StartImage);
            Assert.Equal("", Host.StartTip);
        }

        [Fact]
        public void SyncButtonWithRefusedLicenceShowsTheMessageAndStartsNoSync()
        {
            // The counter is attached before the click, so any label, image, tip or enabled change
            // made afterwards is counted; zero shows the button was left as it was.
            var changes = Host.Changes(Host.Sync);
            Host.Click(Host.Sync);
            var box = Host.Dialog("MessageBoxForm");
            // msgbox_text is a private field read by reflection; the test needs only that it
            // contains the phrase.
            Assert.Contains("License expired", (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
            Host.Ui(box.Close);
            Assert.Equal(0, changes());
        }

        [Fact]
        public void TimerTickWithRefusedLicenceStartsNoSync()
        {
            var ribbon = Host.Window.Ribbons[0];
            var timer = ribbon.GetType().GetField("_Timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ribbon);
            var changes = Host.Changes(Host.Sync);
            // OnTick is protected on the WinForms Timer, so reflection raises one tick on the UI
            // thread without waiting for the interval.
            Host.Ui(() => typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(timer, new object[] { EventArgs.Empty }));
            Assert.Equal(0, changes());
        }

        [Fact]
        public void OptionsSavesWhatFrmSendingShowsNext()
        {
            Host.Click(Host.Options);
            var options = Host.Dialog("frmOptions");
            Host.Ui(() => Host.Find(options, "txtSensitive").Text = "Holds customer data");
            Host.Ui(((Button)Host.Find(options, "btnOK")).PerformClick);
            Assert.False(Host.Ui(() => options.Visible));
            // Saved settings land in a user.config under local application data; Single fails
            // unless exactly one such file exists.
            var saved = Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories);
            Assert.Contains("Holds customer data", File.ReadAllText(saved.Single()));

            // A new frmSending is built after the save, so it must show the text that was just
            // entered.
            var sending = Host.ShowSending();
            Assert.Equal("Holds customer data", Host.Ui(() => Host.Find(sending, "rdSensitive").Text));
            Host.Ui(sending.Close);
        }

        [Fact]
        public void ContinueWithRefusedLicenceCancels()
        {
            var sending = Host.ShowSending();
            Assert.Equal("License expired.", Host.Ui(() => Host.Find(sending, "txtLicense").Text));
            Host.Ui(() => ((RadioButton)Host.Find(sending, "rdSensitive")).Checked = true);
            Host.Ui(((Button)Host.Find(sending, "btnContinue")).PerformClick);
            // ShowDialog runs on the UI thread through BeginInvoke, so the result is polled until
            // the dialog has closed and set it.
            Host.Until(() => Host.Result != null);
            Assert.Equal(DialogResult.Cancel, Host.Result);
        }
    }
}
