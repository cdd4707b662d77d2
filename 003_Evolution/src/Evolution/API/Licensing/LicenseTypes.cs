/*
 * License kinds as flags. Each member is a distinct power of two, so members combine; for example,
 * POS | Kiosk is 6, and None is 0.
 */
using System;

namespace Evolution.API.Licensing
{
    [Flags]
    public enum LicenseTypes
    {
        None = 0,
        Enterprise = 1,
        POS = 2,
        Kiosk = 4,
        Reporting = 8,
        Pro = 16,
        Premiere = 32,
        Ecommerce = 64,
        EcommerceLite = 128,
        EcommerceMultiLingual = 256,
        MembershipManagement = 512,
        FacilityManagement = 1024,
        DonationManagement = 2048,
        EventManagement = 4096
    }
}
