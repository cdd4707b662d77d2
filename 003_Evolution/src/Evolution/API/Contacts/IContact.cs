/*
 * Contract for a contact record. Name, Address, credentials, phones, emails and personal details
 * can be set, while the name parts, Individual, ContactType, PriceList, DataContext and ContactID
 * are read-only. Nullable members such as BirthDay, Anniversary, WebAccessTypeID and FamilyStatus
 * may hold no value.
 */
using System;
using System.Linq.Expressions;

namespace Evolution.API.Contacts
{
    public interface IContact
    {
        Guid ID { get; set; }
        Boolean Individual { get; }
        String Name { get; set; }
        /// <summary>
        /// These name parts have no setter, so through this interface a name changes only via Name.
        /// </summary>
        String FirstName { get; }
        String LastName { get; }
        String MiddleInitial { get; }
        String Suffix { get; }
        String Salutation { get; }
        String Address { get; set; }
        String UserName { get; set; }
        String Password { get; set; }
        Guid? WebAccessTypeID { get; }
        String Phone1 { get; set; }
        String Phone1Ext { get; set; }
        String HomePhone1 { get; set; }
        String Email { get; set; }
        String HomeEmail { get; set; }
        String Cell { get; set; }
        String Fax1 { get; set; }
        String Sex { get; set; }
        DateTime? BirthDay { get; set; }
        DateTime? Anniversary { get; set; }
        String Spouse { get; set; }
        Role Role { get; set; }
        String Note { get; set; }
        FamilyStatuses? FamilyStatus { get; set; }
        ContactTypes ContactType { get; }
        PriceList PriceList { get; }
        CallatorContainer DataContext { get; }
        Guid ContactID { get; }
    }
}
