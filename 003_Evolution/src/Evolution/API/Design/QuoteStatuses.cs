namespace Evolution.API.Design
{
    /// <summary>
    /// Values are implicit: Pending is 0 and Draft is 4.
    /// </summary>
    public enum QuoteStatuses
    {
        Pending,Accepted,Declined,PartiallyAccepted,Draft
    }
}
