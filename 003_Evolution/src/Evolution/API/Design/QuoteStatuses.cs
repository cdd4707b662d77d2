namespace Evolution.API.Design
{
    /// <summary>
    /// Values are implicit: Pending is 0, Draft is 4 and Transferred is 5.
    /// </summary>
    public enum QuoteStatuses
    {
        Pending,Accepted,Declined,PartiallyAccepted,Draft,Transferred
    }
}
