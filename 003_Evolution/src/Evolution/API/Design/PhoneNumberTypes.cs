namespace Evolution.API.Design
{
    /// <summary>
    /// Member names are kept in upper case. Values are implicit from 0, so the order fixes the
    /// numbers.
    /// </summary>
    public enum PhoneNumberTypes
    {
        /// <summary>
        /// Preferred
        /// </summary>
        PREF,
        /// <summary>
        /// Work
        /// </summary>
        WORK,
        /// <summary>
        /// Home
        /// </summary>
        HOME,
        /// <summary>
        /// Voice
        /// </summary>
        VOICE,
        /// <summary>
        /// Facsimile
        /// </summary>
        FAX,
        /// <summary>
        /// Messaging Card
        /// </summary>
        MSG,
        /// <summary>
        /// Cellular
        /// </summary>
        CELL,
        /// <summary>
        /// Pager
        /// </summary>
        PAGER,
        /// <summary>
        /// Bulletin Board System
        /// </summary>
        BBS,
        /// <summary>
        /// Modem
        /// </summary>
        MODEM,
        /// <summary>
        /// Car
        /// </summary>
        CAR
    }
}
