namespace Evolution.API.Design
{
    /// <summary>
    /// Numbering starts at 1, so default(CardTypes), which is 0, matches no named card.
    /// </summary>
    public enum CardTypes
    {
        /// <summary>
        /// Visa Credit/Debit Card Type.
        /// </summary>
        Visa = 1,
        /// <summary>
        /// MasterCard Credit/Debit Card Type.
        /// </summary>
        MasterCard = 2,
        /// <summary>
        /// American Express Credit/Debit Card Type.
        /// </summary>
        Amex = 3,
        /// <summary>
        /// Discover Credit/Debit Card Type.
        /// </summary>
        Discover = 4
    }
}
