/*
 * Gives the add-in one shared Computer object and typed access to the bitmaps stored in the
 * embedded Resources table, which the ribbon and tests read by name.
 */
using System.Drawing;
using System.Resources;

namespace OutlookAddIn1.My
{
    internal static class MyProject
    {
        internal static readonly Microsoft.VisualBasic.Devices.Computer Computer = new Microsoft.VisualBasic.Devices.Computer();
    }
}

namespace OutlookAddIn1.My.Resources
{
    // The images of Resources.resx.
    internal static class Resources
    {
        /// <summary>
        /// Finds the resource set named OutlookAddIn1.Resources in this assembly, the same base
        /// name that Host.Resource in the tests uses.
        /// </summary>
        private static readonly ResourceManager resourceMan = new ResourceManager("OutlookAddIn1.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// Each property looks its entry up on every read; a name with no entry gives null, and an
        /// entry that is not a Bitmap makes the cast throw.
        /// </summary>
        internal static Bitmap options_big { get { return (Bitmap)resourceMan.GetObject("options_big"); } }
        internal static Bitmap sync_database_big { get { return (Bitmap)resourceMan.GetObject("sync_database_big"); } }
        internal static Bitmap sync_database_big_success { get { return (Bitmap)resourceMan.GetObject("sync_database_big_success"); } }
        internal static Bitmap sync_database_big_error { get { return (Bitmap)resourceMan.GetObject("sync_database_big_error"); } }
        internal static Bitmap continue_sending { get { return (Bitmap)resourceMan.GetObject("continue_sending"); } }
    }
}
