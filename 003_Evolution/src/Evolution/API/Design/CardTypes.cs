namespace Evolution.API.Design
{
    /// <summary>
    /// Named cards start at 1; default(CardTypes), which is 0, is MissingOrUnknown.
    /// </summary>
    public enum CardTypes
    {
        /// <summary>
        /// The card type is not known.
        /// </summary>
        MissingOrUnknown = 0,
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
        Discover = 4,
        /// <summary>
        /// Switch/Solo Debit Card Type.
        /// </summary>
        SwitchSolo = 5,
        /// <summary>
        /// Diners Club Credit Card Type.
        /// </summary>
        DinersClub = 6
    }
}
