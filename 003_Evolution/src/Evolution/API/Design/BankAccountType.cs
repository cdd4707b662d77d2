namespace Evolution.API.Design
{
    /// <summary>
    /// The bank account type.
    /// </summary>
    public enum BankAccountType
    {
        /// <summary>
        /// Explicit values keep each number fixed even if the members are reordered.
        /// </summary>
        PersonalChecking = 0,
        PersonalSavings = 1,
        BusinessChecking = 2,
        BusinessSavings = 3
    }
}
