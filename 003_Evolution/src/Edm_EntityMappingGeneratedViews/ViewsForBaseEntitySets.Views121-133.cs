/*
 * Supplies Entity Framework mapping views as text, one per store-side entity set. Each of the
 * thirteen methods returns a pair: the key names a set in the store container, and the value is an
 * Entity SQL query that builds rows of that store type from exactly one conceptual entity set,
 * with no join or filter. Each query works in two steps. An inner SELECT reads the conceptual
 * columns and gives each a prefixed alias, and the outer SELECT VALUE passes those aliases by
 * position to the store type's constructor. The methods share no state and return fixed strings,
 * so the order in which they are called does not matter. They carry no access modifier, so C#
 * makes them private to this partial class, which derives from EntityViewContainer in
 * System.Data.Mapping.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Mapping;
    
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
        /// <summary>
        /// Builds store attendee rows from the conceptual AppointmentGuests set. ContactPersonID is
        /// renamed MemberStaffID, and From and To are renamed DateFrom and DateTo. From is written
        /// as [From] because FROM is an Entity SQL keyword. Without the brackets the inner SELECT
        /// would not parse.
        /// </summary>
        KeyValuePair<string, string> GetView121()
        {
            // The key names the store-side entity set this view fills, and the value is an Entity
            // SQL query over the conceptual container. The arguments of the type constructor are
            // positional, so they must stay in the same order as the properties of
            // Callator.Store.AppointmentMemberStaffAttendees. Reordering them fills the wrong
            // columns without any error if the types happen to match.
            return new KeyValuePair<string, string>(
                "CallatorStoreContainer.AppointmentMemberStaffAttendees",
                @"
    SELECT VALUE -- Constructing AppointmentMemberStaffAttendees
        [Callator.Store.AppointmentMemberStaffAttendees](T1.AppointmentMemberStaffAttendees_ID, T1.AppointmentMemberStaffAttendees_Modified, T1.AppointmentMemberStaffAttendees_ModifiedByID, T1.AppointmentMemberStaffAttendees_AppointmentID, T1.AppointmentMemberStaffAttendees_MemberStaffID, T1.AppointmentMemberStaffAttendees_Confirmed, T1.AppointmentMemberStaffAttendees_Notify, T1.AppointmentMemberStaffAttendees_DateFrom, T1.AppointmentMemberStaffAttendees_DateTo, T1.AppointmentMemberStaffAttendees_Attendance)
    FROM (
        SELECT 
            T.ID AS AppointmentMemberStaffAttendees_ID, 
            T.Modified AS AppointmentMemberStaffAttendees_Modified, 
            T.ModifiedByID AS AppointmentMemberStaffAttendees_ModifiedByID, 
            T.AppointmentID AS AppointmentMemberStaffAttendees_AppointmentID, 
            T.ContactPersonID AS AppointmentMemberStaffAttendees_MemberStaffID, 
            T.Confirmed AS AppointmentMemberStaffAttendees_Confirmed, 
            T.Notify AS AppointmentMemberStaffAttendees_Notify, 
            T.[From] AS AppointmentMemberStaffAttendees_DateFrom, 
            T.To AS AppointmentMemberStaffAttendees_DateTo, 
            T.Attendance AS AppointmentMemberStaffAttendees_Attendance, 
            True AS _from0
        FROM CallatorContainer.AppointmentGuests AS T
    ) AS T1");
        }
        /// <summary>
        /// Maps the conceptual Appointments set onto the store Appointments type through 25
        /// positional constructor arguments. Three columns are renamed: From to DateFrom, To to
        /// DateTo, and ItemID to ProjectID. Type and Status are each wrapped in CAST to Edm.Byte,
        /// so the argument handed to the constructor has that type and not the conceptual
        /// property's own type. Removing a cast changes the argument type the constructor receives.
        /// </summary>
        KeyValuePair<string, string> GetView122()
        {
            // The verbatim literal is split with + in the middle of the alias
            // Appointments_MinutesDate, as "Appoin" followed by "tments_MinutesDate". The two
            // pieces join into one word only because nothing stands between them. Adding a space
            // or line break at the seam cuts the alias in two, and then the outer SELECT can no
            // longer find T1.Appointments_MinutesDate.
            return new KeyValuePair<string, string>(
                "CallatorStoreContainer.Appointments",
                @"
    SELECT VALUE -- Constructing Appointments
        [Callator.Store.Appointments](T1.Appointments_ID, T1.Appointments_Modified, T1.Appointments_ModifiedByID, T1.Appointments_Booked, T1.Appointments_DateFrom, T1.Appointments_Location, T1.Appointments_Subject, T1.Appointments_Notes, T1.Appointments_Reminder, T1.Appointments_ShowAs, T1.Appointments_CategoryID, T1.Appointments_TaskID, T1.Appointments_ProjectID, T1.Appointments_Confirmed, T1.Appointments_DateTo, T1.Appointments_Minutes, T1.Appointments_MinutesDate, T1.Appointments_MinutesTakenByID, T1.Appointments_Type, T1.Appointments_ParentAppointmentID, T1.Appointments_NumRepeats, T1.Appointments_Status, T1.Appointments_OrganizerID, T1.Appointments_RefID, T1.Appointments_AllDay)
    FROM (
        SELECT 
            T.ID AS Appointments_ID, 
            T.Modified AS Appointments_Modified, 
            T.ModifiedByID AS Appointments_ModifiedByID, 
            T.Booked AS Appointments_Booked, 
            T.[From] AS Appointments_DateFrom, 
            T.Location AS Appointments_Location, 
            T.Subject AS Appointments_Subject, 
            T.Notes AS Appointments_Notes, 
            T.Reminder AS Appointments_Reminder, 
            T.ShowAs AS Appointments_ShowAs, 
            T.CategoryID AS Appointments_CategoryID, 
            T.TaskID AS Appointments_TaskID, 
            T.ItemID AS Appointments_ProjectID, 
            T.Confirmed AS Appointments_Confirmed, 
            T.To AS Appointments_DateTo, 
            T.Minutes AS Appointments_Minutes, 
            T.MinutesDate AS Appoin" +
                    @"tments_MinutesDate, 
            T.MinutesTakenByID AS Appointments_MinutesTakenByID, 
            CAST(T.Type AS [Edm.Byte]) AS Appointments_Type, 
            T.ParentAppointmentID AS Appointments_ParentAppointmentID, 
            T.NumRepeats AS Appointments_NumRepeats, 
            CAST(T.Status AS [Edm.Byte]) AS Appointments_Status, 
            T.OrganizerID AS Appointments_OrganizerID, 
            T.RefID AS Appointments_RefID, 
            T.AllDay AS Appointments_AllDay, 
            True AS _from0
        FROM CallatorContainer.Appointments AS T
    ) AS T1");
        }
        /// <summary>
        /// Fills the store UserHolidays set from the conceptual ScheduleHolidays set. ScheduleID is
        /// renamed UserStreamID, and the other eight columns keep their names behind the
        /// UserHolidays_ prefix.
        /// </summary>
        KeyValuePair<string, string> GetView123()
        {
            // The constructor takes TimeTo before TimeFrom. Because the arguments are positional,
            // putting these two into From-then-To order would store each time in the other's
            // column without any error, since both have the same kind of value.
            return new KeyValuePair<string, string>(
                "CallatorStoreContainer.UserHolidays",
                @"
    SELECT VALUE -- Constructing UserHolidays
        [Callator.Store.UserHolidays](T1.UserHolidays_ID, T1.UserHolidays_Modified, T1.UserHolidays_ModifiedByID, T1.UserHolidays_UserStreamID, T1.UserHolidays_FromDate, T1.UserHolidays_ToDate, T1.UserHolidays_Description, T1.UserHolidays_TimeTo, T1.UserHolidays_TimeFrom)
    FROM (
        SELECT 
            T.ID AS UserHolidays_ID, 
            T.Modified AS UserHolidays_Modified, 
            T.ModifiedByID AS UserHolidays_ModifiedByID, 
            T.ScheduleID AS UserHolidays_UserStreamID, 
            T.FromDate AS UserHolidays_FromDate, 
            T.ToDate AS UserHolidays_ToDate, 
            T.Description AS UserHolidays_Description, 
            T.TimeTo AS UserHolidays_TimeTo, 
            T.TimeFrom AS UserHolidays_TimeFrom, 
            True AS _from0
        FROM CallatorContainer.ScheduleHolidays AS T
    ) AS T1");
        }
        /// <summary>
        /// No CAST appears in this query, unlike the Appointments view. Each conceptual property is
        /// therefore passed to the constructor with its own type, and the constructor must accept
        /// that type as it stands.
        /// </summary>
        KeyValuePair<string, string> GetView124()
        {
            // Same shape as the holiday view, but sourced from ScheduleSpecialDays. ScheduleID
            // again maps to UserStreamID, and the constructor order must follow the properties of
            // Callator.Store.UserSpecialDays.
            return new KeyValuePair<string, string>(
                "CallatorStoreContainer.UserSpecialDays",
                @"
    SELECT VALUE -- Constructing UserSpecialDays
        [Callator.Store.UserSpecialDays](T1.UserSpecialDays_ID, T1.UserSpecialDays_Modified, T1.UserSpecialDays_ModifiedByID, T1.UserSpecialDays_UserStreamID, T1.UserSpecialDays_FromDate, T1.UserSpecialDays_ToDate, T1.UserSpecialDays_Description, T1.UserSpecialDays_TimeTo, T1.UserSpecialDays_TimeFrom)
    FROM (
        SELECT 
            T.ID AS UserSpecialDays_ID, 
            T.Modified AS UserSpecialDays_Modified, 
            T.ModifiedByID AS UserSpecialDays_ModifiedByID, 
            T.ScheduleID AS UserSpecialDays_UserStreamID, 
            T.FromDate AS UserSpecialDays_FromDate, 
            T.ToDate AS UserSpecialDays_ToDate, 
            T.Description AS UserSpecialDays_Description, 
            T.TimeTo AS UserSpecialDays_TimeTo, 
            T.TimeFrom AS UserSpecialDays_TimeFrom, 
            True AS _from0
        FROM CallatorContainer.ScheduleSpecialDays AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the store UserStreams set from the conceptual Schedules set. EmployeeID becomes
        /// UserID and Default becomes DefaultStream. Every other column keeps its name behind the
        /// UserStreams_ prefix.
        /// </summary>
        KeyValuePair<string, string> GetView125()
        {
            // Each alias appears twice: once in the inner SELECT and once as T1.UserStreams_… in
            // the constructor call. Renaming an alias in one place without the other leaves the
            // outer query pointing at a column that does not exist.
            return new KeyValuePair<string, string>(
                "CallatorStoreContainer.UserStreams",
                @"
    SELECT VALUE -- Constructing UserStreams
        [Callator.Store.UserStreams](T1.UserStreams_ID, T1.UserStreams_Modified, T1.UserStreams_ModifiedByID, T1.UserStreams_UserID, T1.UserStreams_Name, T1.UserStreams_Description, T1.UserStreams_TimeFrom, T1.UserStreams_TimeTo, T1.UserStreams_DefaultStream)
    FROM (
        SELECT 
            T.ID AS UserStreams_ID, 
            T.Modified AS UserStreams_Modified, 
            T.ModifiedByID AS UserStreams_ModifiedByID, 
            T.EmployeeID AS UserStreams_UserID, 
            T.Name AS UserStreams_Name, 
            T.Description AS UserStreams_Description, 
            T.TimeFrom AS UserStreams_TimeFrom, 
            T.TimeTo AS UserStreams_TimeTo, 
            T.Default AS UserStreams_DefaultStream, 
            True AS _from0
        FROM CallatorContainer.Schedules AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the store UserViews set from the conceptual EmployeeViewableSchedules set. Four
        /// of its seven columns are renamed: EmployeeID to UserID, ScheduleID to UserStreamViewID,
        /// Editable to Edit, and Position to OrderNo.
        /// </summary>
        KeyValuePair<string, string> GetView126()
        {
            // Because so many names differ, searching the conceptual side for a store name such as
            // OrderNo finds nothing. The link between Position and OrderNo exists only in the
            // inner alias list here.
            return new KeyValuePair<string, string>(
                "CallatorStoreContainer.UserViews",
                @"
    SELECT VALUE -- Constructing UserViews
        [Callator.Store.UserViews](T1.UserViews_ID, T1.UserViews_Modified, T1.UserViews_ModifiedByID, T1.UserViews_UserID, T1.UserViews_UserStreamViewID, T1.UserViews_Edit, T1.UserViews_OrderNo)
    FROM (
        SELECT 
            T.ID AS UserViews_ID, 
            T.Modified AS UserViews_Modified, 
            T.ModifiedByID AS UserViews_ModifiedByID, 
            T.EmployeeID AS UserViews_UserID, 
            T.ScheduleID AS UserViews_UserStreamViewID, 
            T.Editable AS UserViews_Edit, 
            T.Position AS UserViews_OrderNo, 
            True AS _from0
        FROM CallatorContainer.EmployeeViewableSchedules AS T
    ) AS T1");
        }
        /// <summary>
        /// The conceptual and store sets share the name ProductCustomPageWebAccessTypes. Each of
        /// the five columns passes through unchanged except for the added prefix, so the two layers
        /// line up one to one.
        /// </summary>
        KeyValuePair<string, string> GetView127()
        {
            // With no renames and no casts, adding a column on both sides takes two matching
            // edits: a new aliased line in the inner SELECT, and a new argument in the same
            // position in the constructor call.
            return new KeyValuePair<string, string>(
                "CallatorStoreContainer.ProductCustomPageWebAccessTypes",
                @"
    SELECT VALUE -- Constructing ProductCustomPageWebAccessTypes
        [Callator.Store.ProductCustomPageWebAccessTypes](T1.ProductCustomPageWebAccessTypes_ID, T1.ProductCustomPageWebAccessTypes_Modified, T1.ProductCustomPageWebAccessTypes_ModifiedByID, T1.ProductCustomPageWebAccessTypes_ProductCustomPageID, T1.ProductCustomPageWebAccessTypes_WebAccessTypeID)
    FROM (
        SELECT 
            T.ID AS ProductCustomPageWebAccessTypes_ID, 
            T.Modified AS ProductCustomPageWebAccessTypes_Modified, 
            T.ModifiedByID AS ProductCustomPageWebAccessTypes_ModifiedByID, 
            T.ProductCustomPageID AS ProductCustomPageWebAccessTypes_ProductCustomPageID, 
            T.WebAccessTypeID AS ProductCustomPageWebAccessTypes_WebAccessTypeID, 
            True AS _from0
        FROM CallatorContainer.ProductCustomPageWebAccessTypes AS T
    ) AS T1");
        }
        /// <summary>
        /// Copies the conceptual ProductBarCodes set into the store set of the same name. The one
        /// rename is UnitOfMeasureID to ProductUOMID, the same rename the purchase order detail
        /// view uses.
        /// </summary>
        KeyValuePair<string, string> GetView128()
        {
            // The constructor order is ID, Modified, ModifiedByID, ProductID, PackageID,
            // ProductUOMID, BarCode, matching the order of the inner list. Inserting a column in
            // one list but not the other shifts every later argument.
            return new KeyValuePair<string, string>(
                "CallatorStoreContainer.ProductBarCodes",
                @"
    SELECT VALUE -- Constructing ProductBarCodes
        [Callator.Store.ProductBarCodes](T1.ProductBarCodes_ID, T1.ProductBarCodes_Modified, T1.ProductBarCodes_ModifiedByID, T1.ProductBarCodes_ProductID, T1.ProductBarCodes_PackageID, T1.ProductBarCodes_ProductUOMID, T1.ProductBarCodes_BarCode)
    FROM (
        SELECT 
            T.ID AS ProductBarCodes_ID, 
            T.Modified AS ProductBarCodes_Modified, 
            T.ModifiedByID AS ProductBarCodes_ModifiedByID, 
            T.ProductID AS ProductBarCodes_ProductID, 
            T.PackageID AS ProductBarCodes_PackageID, 
            T.UnitOfMeasureID AS ProductBarCodes_ProductUOMID, 
            T.BarCode AS ProductBarCodes_BarCode, 
            True AS _from0
        FROM CallatorContainer.ProductBarCodes AS T
    ) AS T1");
        }
        /// <summary>
        /// Copies the conceptual CompanyDivisionTaxTables set into the store set of the same name,
        /// seven columns one to one with only the CompanyDivisionTaxTables_ prefix added.
        /// </summary>
        KeyValuePair<string, string> GetView129()
        {
            // City comes last in both the inner list and the constructor, after PostalCode and
            // TaxRate. Moving it in only one of the two places would pass the rate or code where
            // the city belongs.
            return new KeyValuePair<string, string>(
                "CallatorStoreContainer.CompanyDivisionTaxTables",
                @"
    SELECT VALUE -- Constructing CompanyDivisionTaxTables
        [Callator.Store.CompanyDivisionTaxTables](T1.CompanyDivisionTaxTables_ID, T1.CompanyDivisionTaxTables_Modified, T1.CompanyDivisionTaxTables_ModifiedByID, T1.CompanyDivisionTaxTables_CompanyDivisionTaxID, T1.CompanyDivisionTaxTables_PostalCode, T1.CompanyDivisionTaxTables_TaxRate, T1.CompanyDivisionTaxTables_City)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionTaxTables_ID, 
            T.Modified AS CompanyDivisionTaxTables_Modified, 
            T.ModifiedByID AS CompanyDivisionTaxTables_ModifiedByID, 
            T.CompanyDivisionTaxID AS CompanyDivisionTaxTables_CompanyDivisionTaxID, 
            T.PostalCode AS CompanyDivisionTaxTables_PostalCode, 
            T.TaxRate AS CompanyDivisionTaxTables_TaxRate, 
            T.City AS CompanyDivisionTaxTables_City, 
            True AS _from0
        FROM CallatorContainer.CompanyDivisionTaxTables AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the store MemberPurchaseOrderDetails set from the conceptual PurchaseOrderDetails
        /// set through 22 arguments. Several columns are renamed: PurchaseOrderID to
        /// MemberPurchaseOrderID, Cost to Price, DropShipContactID to MemberID, SalesOrderDetailID
        /// to MemberOrderID, UnitOfMeasureID to ProductUOMID, and DropShipContactPersonID to
        /// MemberPersonID.
        /// </summary>
        KeyValuePair<string, string> GetView130()
        {
            // Here the literal is split inside the leading spaces of the inner SELECT. This seam
            // only changes indentation, which Entity SQL ignores. That differs from the seams in
            // the Appointments and purchase order views, which fall inside a word.
            return new KeyValuePair<string, string>(
                "CallatorStoreContainer.MemberPurchaseOrderDetails",
                @"
    SELECT VALUE -- Constructing MemberPurchaseOrderDetails
        [Callator.Store.MemberPurchaseOrderDetails](T1.MemberPurchaseOrderDetails_ID, T1.MemberPurchaseOrderDetails_Modified, T1.MemberPurchaseOrderDetails_ModifiedByID, T1.MemberPurchaseOrderDetails_MemberPurchaseOrderID, T1.MemberPurchaseOrderDetails_WarehouseID, T1.MemberPurchaseOrderDetails_ProductID, T1.MemberPurchaseOrderDetails_Units, T1.MemberPurchaseOrderDetails_Price, T1.MemberPurchaseOrderDetails_PackageID, T1.MemberPurchaseOrderDetails_UnitsReceived, T1.MemberPurchaseOrderDetails_Notes, T1.MemberPurchaseOrderDetails_Address, T1.MemberPurchaseOrderDetails_DropShip, T1.MemberPurchaseOrderDetails_MemberID, T1.MemberPurchaseOrderDetails_MemberOrderID, T1.MemberPurchaseOrderDetails_CaseID, T1.MemberPurchaseOrderDetails_ExpectedDate, T1.MemberPurchaseOrderDetails_EntryDate, T1.MemberPurchaseOrderDetails_PriceModified, T1.MemberPurchaseOrderDetails_ProductUOMID, T1.MemberPurchaseOrderDetails_InventoryLocationID, T1.MemberPurchaseOrderDetails_MemberPersonID)
    FROM (
 " +
                    @"       SELECT 
            T.ID AS MemberPurchaseOrderDetails_ID, 
            T.Modified AS MemberPurchaseOrderDetails_Modified, 
            T.ModifiedByID AS MemberPurchaseOrderDetails_ModifiedByID, 
            T.PurchaseOrderID AS MemberPurchaseOrderDetails_MemberPurchaseOrderID, 
            T.WarehouseID AS MemberPurchaseOrderDetails_WarehouseID, 
            T.ProductID AS MemberPurchaseOrderDetails_ProductID, 
            T.Units AS MemberPurchaseOrderDetails_Units, 
            T.Cost AS MemberPurchaseOrderDetails_Price, 
            T.PackageID AS MemberPurchaseOrderDetails_PackageID, 
            T.UnitsReceived AS MemberPurchaseOrderDetails_UnitsReceived, 
            T.Notes AS MemberPurchaseOrderDetails_Notes, 
            T.Address AS MemberPurchaseOrderDetails_Address, 
            T.DropShip AS MemberPurchaseOrderDetails_DropShip, 
            T.DropShipContactID AS MemberPurchaseOrderDetails_MemberID, 
            T.SalesOrderDetailID AS MemberPurchaseOrderDetails_MemberOrderID, 
            T.CaseID AS MemberPurchaseOrderDetails_CaseID, 
            T.ExpectedDate AS MemberPurchaseOrderDetails_ExpectedDate, 
            T.EntryDate AS MemberPurchaseOrderDetails_EntryDate, 
            T.PriceModified AS MemberPurchaseOrderDetails_PriceModified, 
            T.UnitOfMeasureID AS MemberPurchaseOrderDetails_ProductUOMID, 
            T.InventoryLocationID AS MemberPurchaseOrderDetails_InventoryLocationID, 
            T.DropShipContactPersonID AS MemberPurchaseOrderDetails_MemberPersonID, 
            True AS _from0
        FROM CallatorContainer.PurchaseOrderDetails AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the store MemberPurchaseOrders set from the conceptual PurchaseOrders set, with
        /// 38 positional arguments, the longest list in this file. Renames include ContactID to
        /// MemberID, Number to PONo, Prefix to PONoPrefix, SalesOrderID to MemberOrderID, and the
        /// totals Taxes, ShippingCost, SubTotal, GrandTotal, Customs and Discounts to their EstCost
        /// names.
        /// </summary>
        KeyValuePair<string, string> GetView131()
        {
            // The literal is split inside the keyword SELECT itself, as "SELE" and then "CT", so
            // the seam must stay free of any character. Status is passed here without a CAST,
            // unlike in the Appointments view, so it reaches the constructor with its conceptual
            // type.
            return new KeyValuePair<string, string>(
                "CallatorStoreContainer.MemberPurchaseOrders",
                @"
    SELECT VALUE -- Constructing MemberPurchaseOrders
        [Callator.Store.MemberPurchaseOrders](T1.MemberPurchaseOrders_ID, T1.MemberPurchaseOrders_Modified, T1.MemberPurchaseOrders_ModifiedByID, T1.MemberPurchaseOrders_MemberID, T1.MemberPurchaseOrders_ShippingMethodID, T1.MemberPurchaseOrders_PONo, T1.MemberPurchaseOrders_Status, T1.MemberPurchaseOrders_Terms, T1.MemberPurchaseOrders_Description, T1.MemberPurchaseOrders_CreatedOn, T1.MemberPurchaseOrders_AuthorizedOn, T1.MemberPurchaseOrders_ReceiptStartedOn, T1.MemberPurchaseOrders_CompletedOn, T1.MemberPurchaseOrders_CompanyDivisionID, T1.MemberPurchaseOrders_TaxesEstCost, T1.MemberPurchaseOrders_ShippingEstCost, T1.MemberPurchaseOrders_OrderedOn, T1.MemberPurchaseOrders_ProductEstCost, T1.MemberPurchaseOrders_GrandTotalEstCost, T1.MemberPurchaseOrders_Notes, T1.MemberPurchaseOrders_CustomsEstCost, T1.MemberPurchaseOrders_DiscountsEstCost, T1.MemberPurchaseOrders_PONoPrefix, T1.MemberPurchaseOrders_RequiredBy, T1.MemberPurchaseOrders_AuthorizedByID, T1.MemberPurchaseOrders_CreatedByID, T1.MemberPurchaseOrders_OrderedByID, T1.MemberPurchaseOrders_MemberOrderID, T1.MemberPurchaseOrders_Currency, T1.MemberPurchaseOrders_ExchangeRate, T1.MemberPurchaseOrders_Rounding, T1.MemberPurchaseOrders_CompletedByID, T1.MemberPurchaseOrders_CancelledByID, T1.MemberPurchaseOrders_CancelledOn, T1.MemberPurchaseOrders_PaymentTermID, T1.MemberPurchaseOrders_PaymentTypeID, T1.MemberPurchaseOrders_PaymentAmount, T1.MemberPurchaseOrders_PaymentDate)
    FROM (
        SELE" +
                    @"CT 
            T.ID AS MemberPurchaseOrders_ID, 
            T.Modified AS MemberPurchaseOrders_Modified, 
            T.ModifiedByID AS MemberPurchaseOrders_ModifiedByID, 
            T.ContactID AS MemberPurchaseOrders_MemberID, 
            T.ShippingMethodID AS MemberPurchaseOrders_ShippingMethodID, 
            T.Number AS MemberPurchaseOrders_PONo, 
            T.Status AS MemberPurchaseOrders_Status, 
            T.Terms AS MemberPurchaseOrders_Terms, 
            T.Description AS MemberPurchaseOrders_Description, 
            T.CreatedOn AS MemberPurchaseOrders_CreatedOn, 
            T.AuthorizedOn AS MemberPurchaseOrders_AuthorizedOn, 
            T.ReceiptStartedOn AS MemberPurchaseOrders_ReceiptStartedOn, 
            T.CompletedOn AS MemberPurchaseOrders_CompletedOn, 
            T.CompanyDivisionID AS MemberPurchaseOrders_CompanyDivisionID, 
            T.Taxes AS MemberPurchaseOrders_TaxesEstCost, 
            T.ShippingCost AS MemberPurchaseOrders_ShippingEstCost, 
            T.OrderedOn AS MemberPurchaseOrders_OrderedOn, 
            T.SubTotal AS MemberPurchaseOrders_ProductEstCost, 
            T.GrandTotal AS MemberPurchaseOrders_GrandTotalEstCost, 
            T.Notes AS MemberPurchaseOrders_Notes, 
            T.Customs AS MemberPurchaseOrders_CustomsEstCost, 
            T.Discounts AS MemberPurchaseOrders_DiscountsEstCost, 
            T.Prefix AS MemberPurchaseOrders_PONoPrefix, 
            T.RequiredBy AS MemberPurchaseOrders_RequiredBy, 
            T.AuthorizedByID AS MemberPurchaseOrders_AuthorizedByID, 
            T.CreatedByID AS MemberPurchaseOrders_CreatedByID, 
            T.OrderedByID AS MemberPurchaseOrders_OrderedByID, 
            T.SalesOrderID AS MemberPurchaseOrders_MemberOrderID, 
            T.Currency AS MemberPurchaseOrders_Currency, 
            T.ExchangeRate AS MemberPurchaseOrders_ExchangeRate, 
            T.Rounding AS MemberPurchaseOrders_Rounding, 
            T.CompletedByID AS MemberPurchaseOrders_CompletedByID, 
            T.CancelledByID AS MemberPurchaseOrders_CancelledByID, 
            T.CancelledOn AS MemberPurchaseOrders_CancelledOn, 
            T.PaymentTermID AS MemberPurchaseOrders_PaymentTermID, 
            T.PaymentTypeID AS MemberPurchaseOrders_PaymentTypeID, 
            T.PaymentAmount AS MemberPurchaseOrders_PaymentAmount, 
            T.PaymentDate AS MemberPurchaseOrders_PaymentDate, 
            True AS _from0
        FROM CallatorContainer.PurchaseOrders AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the store UserPunch set from the conceptual EmployeeTimes set. EmployeeID becomes
        /// UserID, EntryDate becomes Date, and In becomes InTime. In is written as [In] because IN
        /// is an Entity SQL keyword, and without the brackets the inner SELECT would not parse.
        /// </summary>
        KeyValuePair<string, string> GetView132()
        {
            // The constructor takes Out before Date and InTime, so the punch-out time is the fifth
            // argument and the punch-in time the seventh. Listing them in in-then-out order would
            // swap the two times.
            return new KeyValuePair<string, string>(
                "CallatorStoreContainer.UserPunch",
                @"
    SELECT VALUE -- Constructing UserPunch
        [Callator.Store.UserPunch](T1.UserPunch_ID, T1.UserPunch_Modified, T1.UserPunch_ModifiedByID, T1.UserPunch_UserID, T1.UserPunch_Out, T1.UserPunch_Date, T1.UserPunch_InTime, T1.UserPunch_CompanyDivisionID, T1.UserPunch_CaseID, T1.UserPunch_Complete, T1.UserPunch_InvoiceID, T1.UserPunch_Note, T1.UserPunch_Payrate)
    FROM (
        SELECT 
            T.ID AS UserPunch_ID, 
            T.Modified AS UserPunch_Modified, 
            T.ModifiedByID AS UserPunch_ModifiedByID, 
            T.EmployeeID AS UserPunch_UserID, 
            T.Out AS UserPunch_Out, 
            T.EntryDate AS UserPunch_Date, 
            T.[In] AS UserPunch_InTime, 
            T.CompanyDivisionID AS UserPunch_CompanyDivisionID, 
            T.CaseID AS UserPunch_CaseID, 
            T.Complete AS UserPunch_Complete, 
            T.InvoiceID AS UserPunch_InvoiceID, 
            T.Note AS UserPunch_Note, 
            T.Payrate AS UserPunch_Payrate, 
            True AS _from0
        FROM CallatorContainer.EmployeeTimes AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the store ProductDivisionInfoDocuments set from the conceptual
        /// ProductLocalizedDocuments set. The only rename is ProductLocalizedID to
        /// ProductDivisionInfoID. The other nine columns keep their names behind the prefix.
        /// </summary>
        KeyValuePair<string, string> GetView133()
        {
            // Ten arguments reach the constructor. CompanyDivisionID and RegionID come last and
            // both follow Show, so an edit must keep these two trailing ID columns in the same
            // order in both lists.
            return new KeyValuePair<string, string>(
                "CallatorStoreContainer.ProductDivisionInfoDocuments",
                @"
    SELECT VALUE -- Constructing ProductDivisionInfoDocuments
        [Callator.Store.ProductDivisionInfoDocuments](T1.ProductDivisionInfoDocuments_ID, T1.ProductDivisionInfoDocuments_Modified, T1.ProductDivisionInfoDocuments_ModifiedByID, T1.ProductDivisionInfoDocuments_ProductDivisionInfoID, T1.ProductDivisionInfoDocuments_FileName, T1.ProductDivisionInfoDocuments_Description, T1.ProductDivisionInfoDocuments_DocumentID, T1.ProductDivisionInfoDocuments_Show, T1.ProductDivisionInfoDocuments_CompanyDivisionID, T1.ProductDivisionInfoDocuments_RegionID)
    FROM (
        SELECT 
            T.ID AS ProductDivisionInfoDocuments_ID, 
            T.Modified AS ProductDivisionInfoDocuments_Modified, 
            T.ModifiedByID AS ProductDivisionInfoDocuments_ModifiedByID, 
            T.ProductLocalizedID AS ProductDivisionInfoDocuments_ProductDivisionInfoID, 
            T.FileName AS ProductDivisionInfoDocuments_FileName, 
            T.Description AS ProductDivisionInfoDocuments_Description, 
            T.DocumentID AS ProductDivisionInfoDocuments_DocumentID, 
            T.Show AS ProductDivisionInfoDocuments_Show, 
            T.CompanyDivisionID AS ProductDivisionInfoDocuments_CompanyDivisionID, 
            T.RegionID AS ProductDivisionInfoDocuments_RegionID, 
            True AS _from0
        FROM CallatorContainer.ProductLocalizedDocuments AS T
    ) AS T1");
        }
    }
}
