// Stand-in for Outlook itself as it hosts an add-in: loads the add-in assembly, starts it as the VSTO runtime
// does, and shows its ribbon tabs in this window. Start: mono Outlook.exe <path of the add-in dll>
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
    public class Application { }

    public class Inspector { }

    public class Explorer : Form
    {
        public readonly List<RibbonBase> Ribbons;

        public Explorer(string addInPath)
        {
            if (Environment.GetEnvironmentVariable("LOCALAPPDATA") == null)
                Environment.SetEnvironmentVariable("LOCALAPPDATA", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
            Directory.CreateDirectory(Environment.ExpandEnvironmentVariables("%LOCALAPPDATA%/Microsoft/Outlook"));

            var addInAssembly = Assembly.LoadFrom(addInPath);
            var factory = new Factory();
            var addIn = addInAssembly.GetTypes().First(t => t.IsSubclassOf(typeof(OutlookAddInBase)));
            ((OutlookAddInBase)Activator.CreateInstance(addIn, factory, null)).Start(new Application());
            foreach (var ribbon in addInAssembly.GetTypes().Where(t => t.IsSubclassOf(typeof(RibbonBase))))
                Activator.CreateInstance(ribbon);
            Ribbons = factory.GetRibbonFactory().Ribbons;

            Text = "Outlook";
            Width = 600;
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
            Controls.Add(tabs);
            Shown += (s, e) => LoadRibbons();
        }

        /// <summary>Raises each ribbon's Load, as Outlook does once the window shows.</summary>
        public void LoadRibbons()
        {
            foreach (var ribbon in Ribbons)
                ribbon.OnLoad();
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
