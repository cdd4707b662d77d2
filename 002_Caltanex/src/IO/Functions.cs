using System;
using System.Runtime.InteropServices;

namespace Caltanex.IO
{
    /// <summary>
    /// Layout is 16 bytes: vt at offset 0, then Ptr, Byte and Long sharing offset 8, so writing one
    /// field overwrites the others.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 16)]
    internal struct Variant
    {
        [DllImport("oleaut32.dll", EntryPoint = "VariantClear")]
        public extern static void Clear(ref Variant Var);
        [FieldOffset(0)]
        public short vt;
        [FieldOffset(8)]
        public IntPtr Ptr;
        [FieldOffset(8)]
        public byte Byte;
        [FieldOffset(8)]
        public long Long;

        /// <summary>
        /// Converts to a Variant structure to an object
        /// </summary>
        /// <returns>An object with the correct type and value. If the type
        /// is unknown (can't be handled) the vt will be returned as an int.</returns>
        public object ToObject()
        {
            //Result to return
            object o = null;

            //Value types: These can just be returned as they are :)
            switch ((System.Runtime.InteropServices.VarEnum)vt)
            {
                case System.Runtime.InteropServices.VarEnum.VT_I4:
                    //32-bit integer
                    o = unchecked((int)Long);
                    break;
                case System.Runtime.InteropServices.VarEnum.VT_LPSTR:
                    //ANSI string
                    o = Marshal.PtrToStringAnsi(Ptr);
                    // The string buffer is released here and the variant left empty, so a later
                    // Clear or ToObject frees nothing.
                    Marshal.FreeCoTaskMem(Ptr);
                    vt = (short)VarEnum.VT_EMPTY;
                    Long = 0;
                    break;
                case System.Runtime.InteropServices.VarEnum.VT_LPWSTR:
                    //Unicode string
                    o = Marshal.PtrToStringUni(Ptr);
                    Marshal.FreeCoTaskMem(Ptr);
                    vt = (short)VarEnum.VT_EMPTY;
                    Long = 0;
                    break;
                case System.Runtime.InteropServices.VarEnum.VT_BOOL:
                    //Boolean value
                    o = ConvertEx.ToBool(Byte);
                    break;
                case System.Runtime.InteropServices.VarEnum.VT_FILETIME:
                    //System Date
                    o = DateTime.FromFileTime(Long);
                    break;
                // Both null and empty become DBNull.Value, never null.
                case System.Runtime.InteropServices.VarEnum.VT_NULL:
                    //null
                    return DBNull.Value;
                case System.Runtime.InteropServices.VarEnum.VT_EMPTY:
                    //empty
                    return DBNull.Value;
                // Unknown types come back as the boxed VarEnum tag. A byte written by FromObject
                // therefore reads back as VarEnum.VT_UI1.
                default:
                    //unhandled type
                    return (VarEnum)vt;
            }
            return o;
        }

        /// <summary>
        /// Obj must not be null. Any type other than string, DateTime, bool or byte leaves vt at
        /// zero with an empty payload.
        /// </summary>
        public static Variant FromObject(object Obj, bool UnicodeStrs)
        {
            Variant Result = new Variant();
            if (Obj.GetType() == typeof(string))
            {
                if (UnicodeStrs)
                {
                    Result.vt = (short)VarEnum.VT_LPWSTR;
                    // The caller owns this buffer until Clear releases it.
                    Result.Ptr = Marshal.StringToCoTaskMemUni((string)Obj);
                }
                else
                {
                    Result.vt = (short)VarEnum.VT_LPSTR;
                    Result.Ptr = Marshal.StringToCoTaskMemAnsi((string)Obj);
                }
            }
            else if (Obj.GetType() == typeof(DateTime))
            {
                Result.vt = (short)VarEnum.VT_FILETIME;
                // A FILETIME counts 100-nanosecond ticks since 1601 UTC, and ToFileTime converts
                // local time to UTC first.
                Result.Long = ((DateTime)Obj).ToFileTime();
            }
            else if (Obj.GetType() == typeof(bool))
            {
                Result.vt = (short)VarEnum.VT_BOOL;
                Result.Byte = Convert.ToByte((bool)Obj);
            }
            else if (Obj.GetType() == typeof(byte))
            {
                Result.vt = (short)VarEnum.VT_UI1;
                Result.Byte = (byte)Obj;
            }
            return Result;
        }

        /// <summary>
        /// Frees any unmanaged memory used by the structure
        /// </summary>
        public void Clear()
        {
            // String variants hold memory allocated by FromObject and are freed directly, while
            // other types go through VariantClear.
            if (vt == (short)VarEnum.VT_LPWSTR || vt == (short)VarEnum.VT_LPSTR)
                Marshal.FreeCoTaskMem(Ptr);
            else
                Clear(ref this);
            // The variant is reset to empty, so a repeated Clear only passes an empty variant to
            // VariantClear.
            vt = (short)VarEnum.VT_EMPTY;
            Long = 0;
        }
    }

    class Functions
    {
        /// <summary>
        /// The platform must be Win32NT with major version 5 or higher. For example, 5.0 passes and
        /// 4.0 fails.
        /// </summary>
        public static bool IsAtLeastW2K()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT) return false;
            if (Environment.OSVersion.Version.Major < 5) return false;
            return true;
        }
    }
}
