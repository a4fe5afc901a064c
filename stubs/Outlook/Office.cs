// Stand-in for the Office ribbon types and the VSTO runtime, which only drive a running Outlook over COM:
// the members the add-in calls, working in this process for the host window in Explorer.cs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Microsoft.Office.Tools.Ribbon;

namespace Microsoft.Office.Core
{
    public enum RibbonControlSize { RibbonControlSizeRegular, RibbonControlSizeLarge }
}

namespace Microsoft.Office.Tools.Ribbon
{
    public class RibbonUIEventArgs : EventArgs { }
    public class RibbonControlEventArgs : EventArgs { }
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public class RibbonFactory
    {
        internal readonly List<RibbonBase> Ribbons = new List<RibbonBase>();
        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }
        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }
        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
    }

    public class RibbonBase : Component
    {
        public RibbonBase(RibbonFactory factory) { Factory = factory; factory.Ribbons.Add(this); }
        public RibbonFactory Factory { get; private set; }
        public string Name { get; set; }
        public string RibbonType { get; set; }
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
        public event RibbonUIEventHandler Load;
        /// <summary>
        /// SuspendLayout and ResumeLayout do nothing in this stub, whereas in VSTO they suspend and
        /// resume the ribbon's layout logic.
        /// </summary>
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        internal void OnLoad() { Load?.Invoke(this, new RibbonUIEventArgs()); }
    }

    /// <summary>A tab, group or control; Changed tells the host window to show it anew.</summary>
    public class RibbonComponent
    {
        string label;
        public event Action Changed;
        public string Name { get; set; }
        public string Label { get { return label; } set { label = value; OnChanged(); } }
        protected void OnChanged() { Changed?.Invoke(); }
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonTab : RibbonComponent { public List<RibbonGroup> Groups { get; } = new List<RibbonGroup>(); }

    public class RibbonGroup : RibbonComponent { public List<RibbonButton> Items { get; } = new List<RibbonButton>(); }

    public class RibbonButton : RibbonComponent
    {
        Image image;
        string screenTip;
        bool enabled = true;
        public Image Image { get { return image; } set { image = value; OnChanged(); } }
        public string ScreenTip { get { return screenTip; } set { screenTip = value; OnChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public Microsoft.Office.Core.RibbonControlSize ControlSize { get; set; }
        public bool ShowImage { get; set; }
        public event RibbonControlEventHandler Click;
        public void PerformClick() { Click?.Invoke(this, new RibbonControlEventArgs()); }
    }

    public class RibbonCollectionBase
    {
        readonly RibbonFactory factory;
        protected RibbonCollectionBase(RibbonFactory factory) { this.factory = factory; }
        protected T GetRibbon<T>() where T : RibbonBase { return factory.Ribbons.OfType<T>().FirstOrDefault(); }
        // The host has one window, so every window's ribbons are this collection's.
        protected T GetRibbonContextCollection<T>(object window) where T : RibbonCollectionBase { return (T)this; }
    }
}

namespace Microsoft.Office.Tools.Outlook
{
    public class Factory
    {
        readonly RibbonFactory ribbonFactory = new RibbonFactory();
        public RibbonFactory GetRibbonFactory() { return ribbonFactory; }
    }

    public interface IFormRegion { }

    public class FormRegionCollectionBase : System.Collections.ObjectModel.ReadOnlyCollection<IFormRegion>
    {
        public FormRegionCollectionBase(IList<IFormRegion> list) : base(list) { }
    }

    public class OutlookAddInBase
    {
        Microsoft.Office.Interop.Outlook.Application application;
        /// <summary>
        /// Both arguments are ignored here; the host application only arrives later through Start.
        /// </summary>
        public OutlookAddInBase(Factory factory, IServiceProvider serviceProvider) { }
        public event EventHandler Startup;
        protected virtual void Initialize() { }
        protected virtual void FinishInitialization() { }
        protected void OnStartup() { Startup?.Invoke(this, EventArgs.Empty); }
        /// <summary>
        /// The type and name are ignored: the cast always yields the application handed to Start,
        /// so asking for any other T fails the cast, while VSTO uses these arguments to obtain the
        /// host item.
        /// </summary>
        protected T GetHostItem<T>(Type type, string name) { return (T)(object)application; }

        internal void Start(Microsoft.Office.Interop.Outlook.Application host)
        {
            application = host;
            Initialize();
            FinishInitialization();
        }

        // Outlook hands an add-in without form regions empty lists.
        public IList<IFormRegion> GetFormRegions() { return new List<IFormRegion>(); }
        public object GetFormRegions(object window, Type type) { return Activator.CreateInstance(type, GetFormRegions()); }
    }
}
