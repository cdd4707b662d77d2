/*
 * Sequential layout lets the marshaller copy the native structure field by field, so these fields
 * must keep this order and these sizes.
 */
using System;
using System.Runtime.InteropServices;

namespace Caltanex.IO
{
    /// <summary>
    /// STATPROPSETSTG: what IPropertyStorage.Stat returns about a property set.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    [ComVisibleAttribute(false)]
    public struct StatPropSetStg
    {
        public Guid fmtid;
        public Guid clsid;
        public Int32 grfFlags;
        /// <summary>
        /// Modification, creation and access times of the property set, in the native order.
        /// </summary>
        public Caltanex.WindowsInstaller.FILETIME mtime;
        public Caltanex.WindowsInstaller.FILETIME ctime;
        public Caltanex.WindowsInstaller.FILETIME atime;
        public Int32 dwOSVersion;
    }
}
