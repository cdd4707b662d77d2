/*
 * Holds one native property description (a Unicode name pointer, an integer id and a 16-bit
 * variant type code, in that field order for marshalling) and exposes the type and a display name
 * read-only.
 */
using System;
using System.Runtime.InteropServices;

namespace Caltanex.IO
{
    /// <summary>
    /// Properties
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    [ComVisibleAttribute(false)]
    public struct StatPropStg
    {
        [MarshalAs(UnmanagedType.LPWStr)]
        internal String PropName;
        internal Int32 PropID;
        internal Int16 VariantType;

        public VarEnum Type
        {
            get
            {
                return (VarEnum)VariantType;
            }
        }

        public string Name
        {
            get
            {
                if (PropName == null)
                    return "#" + PropID;
                else
                    return PropName;
            }
        }
        public override bool Equals(object objA)
        {
            if (objA == null)
                return false;
            return objA.GetHashCode() == this.GetHashCode();
        }
        public override int GetHashCode()
        {
            // An unnamed property hashes as "#" plus its id, so id 5 gives "#5"; upper-casing
            // makes names that differ only in letter case hash alike, and Equals compares these
            // hashes.
            return (PropName == null ? "#" + PropID : PropName).ToUpper().GetHashCode();
        }
    }
}
