/*
 * Declares the enumerations that the "Callator" entity model uses for templates, transactions,
 * accounting periods and appointments. Each enum carries EdmEnumType, so the entity model can map
 * a property typed with it. DataContract and EnumMember let each enum be serialized by member
 * name. Every member has an explicit number, and those numbers are the underlying values the model
 * works with, so renumbering or reordering members changes what existing values mean.
 */
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Evolution.API
{
    /// <summary>
    /// Uses int as its underlying type, unlike the byte-based enums below, so the mapped model
    /// property must be an int column.
    /// </summary>
    [DataContract]
    [EdmEnumType(NamespaceName = "Callator", Name = "ARTemplateCycles")]
    public enum ARTemplateCycles : int
    {
        [EnumMember]
        Daily = 0,
        [EnumMember]
        Weekly = 1,
        [EnumMember]
        EveryOtherWeek = 2,
        [EnumMember]
        TwiceWeekly = 3,
        [EnumMember]
        Monthly = 4,
        [EnumMember]
        EveryOtherMonth = 5,
        [EnumMember]
        Quarterly = 6,
        [EnumMember]
        TwiceAYear = 7,
        [EnumMember]
        Yearly = 8,
    }

    /// <summary>
    /// Byte-based, two members; any value outside 0 and 1 has no named member.
    /// </summary>
    [DataContract]
    [EdmEnumType(NamespaceName = "Callator", Name = "ARTemplateTypes")]
    public enum ARTemplateTypes : byte
    {
        [EnumMember]
        Order = 0,
        [EnumMember]
        Invoice = 1,
    }

    /// <summary>
    /// Byte-based, two members; any value outside 0 and 1 has no named member.
    /// </summary>
    [DataContract]
    [EdmEnumType(NamespaceName = "Callator", Name = "ARTransactionSendTypes")]
    public enum ARTransactionSendTypes : byte
    {
        [EnumMember]
        PrintInvoice = 0,
        [EnumMember]
        EmailInvoice = 1,
    }

    /// <summary>
    /// Byte-based period state with values 0 to 2.
    /// </summary>
    [DataContract]
    [EdmEnumType(NamespaceName = "Callator", Name = "AccountingPeriodStatuses")]
    public enum AccountingPeriodStatuses : byte
    {
        [EnumMember]
        Open = 0,
        [EnumMember]
        AccountantOnly = 1,
        [EnumMember]
        Locked = 2,
    }

    /// <summary>
    /// Byte-based appointment state with values 0 to 6.
    /// </summary>
    [DataContract]
    [EdmEnumType(NamespaceName = "Callator", Name = "AppointmentStatuses")]
    public enum AppointmentStatuses : byte
    {
        [EnumMember]
        Planned = 0,
        [EnumMember]
        Tentative = 1,
        [EnumMember]
        Confirmed = 2,
        [EnumMember]
        Attended = 3,
        [EnumMember]
        NoShow = 4,
        [EnumMember]
        Cancelled = 5,
        [EnumMember]
        Incomplete = 6,
    }

    /// <summary>
    /// Byte-based, values 0 to 10; shares some member names with ARTemplateCycles but numbers them
    /// differently, so values must not be cast between the two.
    /// </summary>
    [DataContract]
    [EdmEnumType(NamespaceName = "Callator", Name = "AppointmentTypes")]
    public enum AppointmentTypes : byte
    {
        [EnumMember]
        Single = 0,
        [EnumMember]
        Child = 1,
        [EnumMember]
        Daily = 2,
        [EnumMember]
        Weekly = 3,
        [EnumMember]
        Monthly = 4,
        [EnumMember]
        BiMonthly = 5,
        [EnumMember]
        SemiMonthly = 6,
        [EnumMember]
        Quarterly = 7,
        [EnumMember]
        TwiceAYear = 8,
        [EnumMember]
        Yearly = 9,
        [EnumMember]
        WeekDaily = 10,
    }
}
