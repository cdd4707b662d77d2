using System;
using System.Runtime.InteropServices;

namespace Caltanex.IO
{
    /// <summary>
    /// Enumerates the properties of a property set (IPropertyStorage.Enum). Bound by vtable slot,
    /// so the order of the methods must match the native interface.
    /// </summary>
    [ComImport()]
    [Guid("00000139-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IEnumSTATPROPSTG
    {
        //STDMETHOD(Next)(ULONG celt, STATPROPSTG *rgelt, ULONG *pceltFetched) PURE;
        [PreserveSig()]
        int Next([In()] Int32 celt, out StatPropStg rgelt, out Int32 pceltFetched);
        //STDMETHOD(Skip)(ULONG celt) PURE;
        [PreserveSig()]
        int Skip([In()] Int32 celt);
        //STDMETHOD(Reset)() PURE;
        void Reset();
        //STDMETHOD(Clone)(IEnumSTATPROPSTG **ppenum) PURE;
        [return: MarshalAs(UnmanagedType.Interface)]
        IEnumSTATPROPSTG Clone();
    }
}
