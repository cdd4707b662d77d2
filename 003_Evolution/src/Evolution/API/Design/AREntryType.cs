using System.Collections.Generic;

namespace Evolution.API.Design
{
    /// <summary>
    /// References the entry type for AR Objects.
    /// </summary>
    public enum AREntryType
    {
        /// <summary>
        /// Values are implicit, starting at 0, so reordering the members renumbers them.
        /// </summary>
        LineByLine,
        List
    }
}
