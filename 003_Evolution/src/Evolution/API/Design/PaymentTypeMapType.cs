/*
 * Thirteen payment kinds, numbered implicitly from Visa 0 to DebitCardWithIssueNo 12.
 */
namespace Evolution.API.Design
{
    public enum PaymentTypeMapType
    {
        Visa, MasterCard, AmericanExpress, Discover, OtherCreditCard, Cheque, eCheque, Debit, Wire, Other, Cash, GiftCard,DebitCardWithIssueNo

    }
}
