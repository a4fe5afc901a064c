/*
 * Gives typed access to the add-in's ribbons. The Ribbon1 property returns the Ribbon1 instance
 * held by the base collection. The two indexers return the ribbon collection tied to one Inspector
 * or Explorer window. Globals.Ribbons creates one of these from the factory and caches it.
 */
using System.Diagnostics;
using Microsoft.Office.Tools.Ribbon;
using Office = Microsoft.Office.Core;

namespace OutlookAddIn1
{
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "16.0.0.0")]
    internal sealed class ThisRibbonCollection : Microsoft.Office.Tools.Ribbon.RibbonCollectionBase
    {
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal Ribbon1 Ribbon1
        {
            get
            {
                return this.GetRibbon<Ribbon1>();
            }
        }

        internal ThisRibbonCollection(Microsoft.Office.Tools.Ribbon.RibbonFactory factory) :
                base(factory)
        {
        }

        internal ThisRibbonCollection this[Microsoft.Office.Interop.Outlook.Inspector inspector]
        {
            get
            {
                // This scopes the lookup to ribbons shown in the given Inspector window rather
                // than all of the add-in's ribbons.
                return this.GetRibbonContextCollection<ThisRibbonCollection>(inspector);
            }
        }

        internal ThisRibbonCollection this[Microsoft.Office.Interop.Outlook.Explorer explorer]
        {
            get
            {
                return this.GetRibbonContextCollection<ThisRibbonCollection>(explorer);
            }
        }
    }
}
