namespace Evolution.API
{
    /// <summary>
    /// Condition of returned stock, stored in the byte Quality columns of credit memo lines and
    /// inventory items. New stock carries 0 and a new return line starts at Good (1). Returns
    /// below Missing go back into stock, except Damaged ones, which are written off to the
    /// division's damaged goods account.
    /// </summary>
    public enum QualityCode : byte
    {
        New = 0,
        Good = 1,
        OpenBox = 2,
        Damaged = 3,
        Missing = 4,
    }
}
