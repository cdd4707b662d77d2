namespace Evolution.API.Design
{
    /// <summary>
    /// General Ledger Account cllasifications.
    /// </summary>
    public enum GLAccountTypes
    {
        /// <summary>
        /// Things the company owns.
        /// </summary>
        Asset,
        /// <summary>
        /// Things the company owes.
        /// </summary>
        Liability,
        /// <summary>
        /// The Companies worth.
        /// </summary>
        Capital,
        /// <summary>
        /// Cash coming in.
        /// </summary>
        Income,
        /// <summary>
        /// Cash going out.
        /// </summary>
        Expense,
        /// <summary>
        /// Not specified.
        /// </summary>
        Other
    }
}
