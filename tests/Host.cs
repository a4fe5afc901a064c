/*
 * Runs the add-in inside the Explorer host on a dedicated STA thread and gives the tests helpers
 * that marshal calls onto that thread, poll for conditions, find open dialogs and controls, and
 * compare images by a pixel. Start returns at once after the first call, and the assembly
 * attribute stops xUnit from running tests in parallel, since all of them share one window and its
 * static fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Ribbon;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>The add-in as the stand-in host loads it, once a process as Outlook does, on its own UI thread.</summary>
    static class Host
    {
        public static Explorer Window;
        public static RibbonButton Sync, Options;
        public static readonly List<bool> SyncEnabled = new List<bool>();
        public static string StartTip;
        public static Color StartImage;
        public static DialogResult? Result;

        public static void Start()
        {
            // Later calls return at once, so every test class shares the first window, its ribbon
            // and its recorded start-up state.
            if (Window != null)
                return;
            var started = new ManualResetEvent(false);
            var ui = new Thread(() =>
            {
                Window = new Explorer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OutlookAddIn1.dll"));
                var buttons = Window.Ribbons[0].Tabs[0].Groups[0].Items;
                Sync = buttons[0];
                Options = buttons[1];
                // Records Enabled on each change of the sync button from the start, so both the
                // disable and the re-enable during Load are seen.
                Sync.Changed += () => SyncEnabled.Add(Sync.Enabled);
                // Reading Handle creates the window handle, so Invoke and BeginInvoke from the
                // test thread work even before Run shows the form.
                Window.Handle.ToString();
                started.Set();
                System.Windows.Forms.Application.Run(Window);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            started.WaitOne();
            // Load runs once the window is shown; waiting until the button has been disabled and
            // is enabled again lets the start-up sync finish before its tip and image are
            // captured.
            Until(() => SyncEnabled.Contains(false) && Sync.Enabled);
            StartTip = Ui(() => Sync.ScreenTip);
            StartImage = Ui(() => Pixel(Sync.Image));
        }

        public static T Ui<T>(Func<T> f) { return (T)Window.Invoke(f); }

        public static void Ui(Action a) { Window.Invoke(a); }

        public static void Click(RibbonButton button) { Window.BeginInvoke(new Action(button.PerformClick)); }

        public static void Until(Func<bool> done)
        {
            // Polls up to 300 times with 50 ms pauses, about 15 seconds, then asserts once more so
            // that a timeout fails the test.
            for (int i = 0; i < 300 && !Ui(done); i++)
                Thread.Sleep(50);
            Assert.True(Ui(done));
        }

        public static Form Dialog(string type)
        {
            Form form = null;
            // Only a visible form whose type name matches counts; the assignment inside the lambda
            // hands the match out to the caller.
            Until(() => (form = System.Windows.Forms.Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == type && f.Visible)) != null);
            return form;
        }

        public static Form ShowSending()
        {
            Result = null;
            // BeginInvoke keeps the test thread free while ShowDialog holds the UI thread in its
            // modal loop; Result is cleared first so that an earlier answer is not read.
            Window.BeginInvoke(new Action(() => Result = new OutlookAddIn1.frmSending().ShowDialog()));
            return Dialog("frmSending");
        }

        /// <summary>
        /// Searches child controls recursively and throws when none has the name.
        /// </summary>
        public static Control Find(Form form, string name) { return Ui(() => form.Controls.Find(name, true)[0]); }

        /// <summary>
        /// Images are compared by their top-left pixel only; an image that is not a Bitmap makes
        /// the cast throw.
        /// </summary>
        public static Color Pixel(Image image) { return ((Bitmap)image).GetPixel(0, 0); }

        public static Color Resource(string name)
        {
            return Pixel((Image)new ResourceManager("OutlookAddIn1.Resources", typeof(OutlookAddIn1.frmSending).Assembly).GetObject(name));
        }

        /// <summary>Counts the changes the add-in makes to a ribbon button from now on.</summary>
        public static Func<int> Changes(RibbonButton button)
        {
            int changes = 0;
            // The handler is added on the UI thread and the count is read there too, so the test
            // thread never touches it directly.
            Ui(() => button.Changed += () => changes++);
            return () => Ui(() => changes);
        }
    }
}
