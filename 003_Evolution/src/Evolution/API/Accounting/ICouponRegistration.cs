/*
 * Ties an entity to a Coupon through CouponID and records when it was applied in AppliedOn.
 */
using System;

namespace Evolution.API.Accounting
{
    public interface ICouponRegistration : System.Data.Objects.DataClasses.IEntityWithRelationships
    {
        Guid CouponID { get; set; }
        Coupon Coupon { get; set; }
        DateTime AppliedOn { get; set; }
    }
}
