/*
 * Gender choices; NotSpecified is 0 and carries the display Description "Not Specified".
 */
using System.ComponentModel;

namespace Evolution.API.Design
{
    public enum Gender
    {
        [Description("Not Specified")]
        NotSpecified,
        Male,
        Female
    }
}
