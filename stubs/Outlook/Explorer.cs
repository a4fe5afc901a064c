// Stand-in for Outlook itself as it hosts an add-in: loads the add-in assembly, starts it as the VSTO runtime
// does, and shows its ribbon tabs in this window, with a compose line whose Send raises ItemSend.
// Start: mono Outlook.exe <path of the add-in dll>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Office.Tools.Outlook;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Interop.Outlook
{
    public delegate void ApplicationEvents_11_ItemSendEventHandler(object Item, ref bool Cancel);

    public enum OlSensitivity { olNormal = 0, olPersonal = 1, olPrivate = 2, olConfidential = 3 }

    /// <summary>
    /// Address can be set here so the host window can fill in recipients, whereas in Outlook's
    /// object model Recipient.Address is read-only.
    /// </summary>
    public class Recipient { public string Address { get; set; } }

    public class MailItem
    {
        /// <summary>
        /// This is a plain list, unlike Outlook, where Recipients is a collection whose Add takes a
        /// name and resolves it to a recipient.
        /// </summary>
        public List<Recipient> Recipients { get; } = new List<Recipient>();
        public string Subject { get; set; }
        public OlSensitivity Sensitivity { get; set; }
    }

    public class Application
    {
        public event ApplicationEvents_11_ItemSendEventHandler ItemSend;

        // A mail goes out unless an ItemSend handler cancels it.
        internal bool Send(MailItem mail)
        {
            bool cancel = false;
            ItemSend?.Invoke(mail, ref cancel);
            return !cancel;
        }
    }

    public class Inspector { }

    /// <summary>
    /// Explorer here is a WinForms window that draws the ribbon and the compose line itself; in
    /// Outlook, Explorer is an interface to a window that Outlook draws.
    /// </summary>
    public class Explorer : Form
    {
        public readonly List<RibbonBase> Ribbons;
        public readonly TextBox To = new TextBox { Width = 200 }, Subject = new TextBox { Width = 120 };
        public readonly ListBox Sent = new ListBox { Dock = DockStyle.Fill };
        public readonly Label Status = new Label { AutoSize = true };
        readonly Application application = new Application();

        public Explorer(string addInPath)
        {
            if (Environment.GetEnvironmentVariable("LOCALAPPDATA") == null)
                Environment.SetEnvironmentVariable("LOCALAPPDATA", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            Directory.CreateDirectory(Environment.ExpandEnvironmentVariables("%LOCALAPPDATA%/Microsoft/Outlook"));

            var addInAssembly = Assembly.LoadFrom(addInPath);
            var factory = new Factory();
            var addIn = addInAssembly.GetTypes().First(t => t.IsSubclassOf(typeof(OutlookAddInBase)));
            ((OutlookAddInBase)Activator.CreateInstance(addIn, factory, null)).Start(application);
            foreach (var ribbon in addInAssembly.GetTypes().Where(t => t.IsSubclassOf(typeof(RibbonBase))))
                Activator.CreateInstance(ribbon);
            Ribbons = factory.GetRibbonFactory().Ribbons;

            Text = "Outlook";
            Width = 700;
            var tabs = new TabControl { Dock = DockStyle.Top, Height = 130 };
            foreach (var tab in Ribbons.SelectMany(r => r.Tabs))
            {
                var page = new TabPage(tab.Label);
                var groups = new FlowLayoutPanel { Dock = DockStyle.Fill };
                foreach (var group in tab.Groups)
                {
                    var box = new GroupBox { Text = group.Label, AutoSize = true };
                    var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
                    foreach (var button in group.Items)
                        buttons.Controls.Add(Show(button));
                    box.Controls.Add(buttons);
                    groups.Controls.Add(box);
                }
                page.Controls.Add(groups);
                tabs.TabPages.Add(page);
            }
            var send = new Button { Text = "Send", AutoSize = true };
            send.Click += (s, e) => Send();
            var compose = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            compose.Controls.AddRange(new Control[] { new Label { Text = "To", AutoSize = true }, To, new Label { Text = "Subject", AutoSize = true }, Subject, send, Status });
            Controls.AddRange(new Control[] { Sent, compose, tabs });
            Shown += (s, e) => LoadRibbons();
        }

        /// <summary>Raises each ribbon's Load, as Outlook does once the window shows.</summary>
        public void LoadRibbons()
        {
            foreach (var ribbon in Ribbons)
                ribbon.OnLoad();
        }

        /// <summary>Sends the mail of the compose line to its ';'-separated addresses.</summary>
        public void Send()
        {
            var mail = new MailItem { Subject = Subject.Text };
            foreach (var address in To.Text.Split(';').Select(a => a.Trim()).Where(a => a != ""))
                mail.Recipients.Add(new Recipient { Address = address });
            if (application.Send(mail))
            {
                Sent.Items.Add(To.Text + " | " + mail.Subject + " | " + mail.Sensitivity);
                Status.Text = "Sent.";
            }
            else
                Status.Text = "Send cancelled.";
        }

        Button Show(RibbonButton button)
        {
            var view = new Button { AutoSize = true, Height = 70, TextImageRelation = TextImageRelation.ImageAboveText };
            var tip = new ToolTip();
            Action update = () =>
            {
                view.Text = button.Label;
                view.Image = button.ShowImage ? button.Image : null;
                view.Enabled = button.Enabled;
                tip.SetToolTip(view, button.ScreenTip);
            };
            update();
            button.Changed += update;
            view.Click += (s, e) => button.PerformClick();
            return view;
        }

        [STAThread]
        static void Main(string[] args)
        {
            System.Windows.Forms.Application.Run(new Explorer(args[0]));
        }
    }
}
