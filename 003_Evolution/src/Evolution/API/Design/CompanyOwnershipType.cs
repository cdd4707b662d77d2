namespace Evolution.API.Design
{
    /// <summary>
    /// The company ownership type.
    /// </summary>
    public enum CompanyOwnershipType
    {
        /// <summary>
        /// No ownership type has been selected.
        /// </summary>
        NotSet = 0,
        /// <summary>
        /// Values are explicit. Zero is reserved for NotSet.
        /// </summary>
        Proprietorship = 1,
        Corporation = 2,
        MultiNational = 3,
        Partnership = 4
    }
}
