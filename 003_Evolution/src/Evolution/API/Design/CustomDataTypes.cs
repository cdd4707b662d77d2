/*
 * Custom field data kinds, numbered implicitly from String 0 to Currency 6.
 */
namespace Evolution.API.Design
{
    public enum CustomDataTypes
    {
        String,
        Date,
        DateTime,
        YesNo,
        Percent,
        EnumeratedList,
        Currency
    }
}
