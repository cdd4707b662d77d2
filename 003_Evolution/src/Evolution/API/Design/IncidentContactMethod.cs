namespace Evolution.API.Design
{
    /// <summary>
    /// The Incident contact method.
    /// </summary>
    public enum IncidentContactMethod
    {
        /// <summary>
        /// Values are explicit, and NotApplicable is 0, which is the default value.
        /// </summary>
        NotApplicable=0,
        Phone=1,
        Fax=2,
        Email=3,
        Mail=4,
        Other=5,
        InPerson=6,
        Website=7
    }
}
