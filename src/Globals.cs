/*
 * Gives program-wide access to the add-in instance, the Office Tools factory and the ribbon and
 * form-region collections built from them. The add-in and the factory are each stored once. The
 * two collections are created on first read and then cached in static fields. Ribbons needs
 * Factory set first, and FormRegions needs ThisAddIn set first, because each getter uses that
 * field to build its collection. The form-region classes wrap a list of regions and add typed
 * per-window lookups that go through the add-in.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Outlook;

namespace OutlookAddIn1
{
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Tools.Office.ProgrammingModel.dll", "16.0.0.0")]
    internal sealed partial class Globals
    {
        
        /// <summary>
        /// The private constructor keeps the class static in use: it is reached only through its
        /// static members.
        /// </summary>
        private Globals()
        {
        }
        
        internal static ThisAddIn ThisAddIn
        {
            get
            {
                return Globals._ThisAddIn;
            }
            set
            {
                // Write-once rule: once a non-null add-in is stored, any later assignment throws,
                // even one with the same object. Assigning null while the field is still null
                // leaves it open for a later assignment.
                if ((Globals._ThisAddIn == null))
                {
                    Globals._ThisAddIn = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
 
        internal static Microsoft.Office.Tools.Outlook.Factory Factory
        {
            get
            {
                return Globals._factory;
            }
            set
            {
                // This follows the same write-once rule as ThisAddIn, so the factory the ribbons
                // were built from cannot be swapped afterwards.
                if ((Globals._factory == null))
                {
                    Globals._factory = value;
                }
                else
                {
                    throw new System.NotSupportedException();
                }
            }
        }
        private static Microsoft.Office.Tools.Outlook.Factory _factory;
        /// <summary>
        /// Both collection caches are filled on first access and never reset, so later reads return
        /// the same instance.
        /// </summary>
        private static ThisRibbonCollection _ThisRibbonCollection;
        private static ThisFormRegionCollection _ThisFormRegionCollection;
 
        internal static ThisRibbonCollection Ribbons
        {
            get
            {
                if ((Globals._ThisRibbonCollection == null))
                {
                    // The collection is built from the factory's ribbon factory. If Factory has
                    // not been assigned yet, this line throws a NullReferenceException.
                    Globals._ThisRibbonCollection = new ThisRibbonCollection(Globals._factory.GetRibbonFactory());
                }
                return Globals._ThisRibbonCollection;
            }
        }

        internal static ThisFormRegionCollection FormRegions
        {
            get
            {
                if ((Globals._ThisFormRegionCollection == null))
                {
                    // The form-region list comes from the add-in, so ThisAddIn must already be set
                    // when FormRegions is first read.
                    Globals._ThisFormRegionCollection = new ThisFormRegionCollection(Globals.ThisAddIn.GetFormRegions());
                }
                return Globals._ThisFormRegionCollection;
            }
        }
    }
    
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class ThisFormRegionCollection : Microsoft.Office.Tools.Outlook.FormRegionCollectionBase
    {
        
        public ThisFormRegionCollection(System.Collections.Generic.IList<Microsoft.Office.Tools.Outlook.IFormRegion> list) : 
                base(list)
        {
        }

        internal OutlookAddIn1.WindowFormRegionCollection this[Microsoft.Office.Interop.Outlook.Explorer explorer]
        {
            get
            {
                // Passes the target collection type so the add-in can build the regions for this
                // Explorer as a WindowFormRegionCollection, which is then cast.
                return ((OutlookAddIn1.WindowFormRegionCollection)(Globals.ThisAddIn.GetFormRegions(explorer, typeof(OutlookAddIn1.WindowFormRegionCollection))));
            }
        }

        internal OutlookAddIn1.WindowFormRegionCollection this[Microsoft.Office.Interop.Outlook.Inspector inspector]
        {
            get
            {
                // This is the same lookup as the Explorer indexer, keyed by an Inspector window.
                return ((OutlookAddIn1.WindowFormRegionCollection)(Globals.ThisAddIn.GetFormRegions(inspector, typeof(OutlookAddIn1.WindowFormRegionCollection))));
            }
        }
    }
    
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class WindowFormRegionCollection : Microsoft.Office.Tools.Outlook.FormRegionCollectionBase
    {
        
        /// <summary>
        /// Only passes the list to the base class; it exists so the per-window indexers have a
        /// named type to return.
        /// </summary>
        public WindowFormRegionCollection(System.Collections.Generic.IList<Microsoft.Office.Tools.Outlook.IFormRegion> list) : 
                base(list)
        {
        }
    }
}
