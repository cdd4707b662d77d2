/*
 * Describes a license for data-contract serialization: one int setting for each product or module,
 * plus a list of per-machine entries that hold a machine key, a machine name and a license type.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using System.Runtime.Serialization.Json;

namespace Evolution.API.Licensing
{
    [Serializable]
    [DataContract]
    public class License
    {
        [DataMember]
        public int Enterprise { get; set; }
        [DataMember]
        public int POS { get; set; }
        [DataMember]
        public int Reporting { get; set; }
        [DataMember]
        public int Pro { get; set; }
        [DataMember]
        public int Premiere { get; set; }
        [DataMember]
        public int Ecommerce { get; set; }
        [DataMember]
        public int EcommerceLite { get; set; }
        [DataMember]
        public int EcommerceMultiLingual { get; set; }
        [DataMember]
        public int Kiosk { get; set; }

        [DataMember]
        public int MembershipManagement { get; set; }

        [DataMember]
        public int FacilityManagement { get; set; }

        [DataMember]
        public int DonationManagement { get; set; }

        [DataMember]
        public int EventManagement { get; set; }

        List<LicenseDetails> _Details = null;
        [DataMember]
        public List<LicenseDetails> Details
        {
            get
            {
                // The list is created on first read, so callers never get null and can add entries
                // directly. Since there is no setter, the list can only be filled through this
                // getter.
                if (_Details == null) _Details = new List<LicenseDetails>();
                return _Details;
            }
        }
    }

    [DataContract]
    public class LicenseDetails
    {
        [DataMember]
        public string MachineKey { get; set; }
        [DataMember]
        public LicenseTypes LicenseType { get; set; }
        [DataMember]
        public String MachineName { get; set; }
    }
}
