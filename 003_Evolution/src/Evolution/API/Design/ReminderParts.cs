/*
 * Date is 1 and Time is 2, so default value 0 matches no member.
 */
namespace Evolution.API.Design
{
    public enum ReminderParts
    {
        Date = 1, Time = 2
    }
}
