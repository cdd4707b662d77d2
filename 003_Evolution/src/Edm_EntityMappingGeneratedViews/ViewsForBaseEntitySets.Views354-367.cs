/*
 * Supplies Entity SQL view definitions for fourteen entity sets of CallatorContainer. Each one is
 * a pair of the set's qualified name and a query text. Each query reads one table of
 * CallatorStoreContainer, renames that table's columns in an inner SELECT to aliases prefixed with
 * the entity name, and passes those aliases to the entity type's constructor in an outer SELECT
 * VALUE. The methods share no state and can be called in any order; each call builds its string
 * anew. Short views are verbatim literals, while the three wide ones for credit memo details,
 * credit memos and appointments are pieced together from fixed fragments in a StringBuilder, where
 * only the joined text counts. Several views rename store columns or cast some of them to model
 * enum or byte types, and one attaches a Category reference through a relationship clause.
 */
using System;
using System.Data.Mapping;
using System.Collections.Generic;


namespace Edm_EntityMappingGeneratedViews
{
    // The type that contains the generated views.
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
        
        /// <summary>
        /// Besides the constructor call, this view adds a WITH RELATIONSHIP clause. CREATEREF
        /// builds a reference into CallatorContainer.CategorySet from the one-column key
        /// ROW(T1.CategoryCustomDataField_Category_ID), and the clause binds that reference to the
        /// Category end of CategoryCustomDataField, with the new CustomDataField on the other end.
        /// CategoryID is therefore not a constructor argument; it reaches the entity only through
        /// that association. The two CASTs turn the stored CustomDataType and DataType into the
        /// model types CustomDataLocations and CustomDataDataTypes, while every other column passes
        /// through unchanged.
        /// </summary>
        private KeyValuePair<string, string> GetView354()
        {
            // Each GetViewNNN returns a pair of an entity set name and the Entity SQL query that
            // builds that set's entities from store rows. The key must match a set name in
            // CallatorContainer, or the view is not found for that set.
            return new KeyValuePair<string, string>("CallatorContainer.CustomDataFields", @"
    SELECT VALUE -- Constructing CustomDataFields
        [Callator.CustomDataField](T1.CustomDataField_ID, T1.CustomDataField_Modified, T1.CustomDataField_ModifiedByID, T1.CustomDataField_CustomDataType, T1.CustomDataField_Name, T1.CustomDataField_Description, T1.CustomDataField_DataType, T1.CustomDataField_Format) WITH 
        RELATIONSHIP(CREATEREF(CallatorContainer.CategorySet, ROW(T1.CategoryCustomDataField_Category_ID),[Callator.Category]),[Callator.CategoryCustomDataField],CustomDataField,Category) 
    FROM (
        SELECT 
            T.ID AS CustomDataField_ID, 
            T.Modified AS CustomDataField_Modified, 
            T.ModifiedByID AS CustomDataField_ModifiedByID, 
            CAST(T.CustomDataType AS [Callator.CustomDataLocations]) AS CustomDataField_CustomDataType, 
            T.Name AS CustomDataField_Name, 
            T.Description AS CustomDataField_Description, 
            CAST(T.DataType AS [Callator.CustomDataDataTypes]) AS CustomDataField_DataType, 
            T.Format AS CustomDataField_Format, 
            True AS _from0, 
            T.CategoryID AS CategoryCustomDataField_Category_ID
        FROM CallatorStoreContainer.CustomData AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Maps the CustomDataValues table onto CustomDataListValue with no casts and no renames
        /// beyond the prefix. Unlike the custom data field view above, CustomDataID is passed as a
        /// plain constructor argument, so no relationship clause is built here.
        /// </summary>
        private KeyValuePair<string, string> GetView355()
        {
            // The set name CustomDataListValues differs from the table name CustomDataValues. The
            // key names the model set, and only the FROM clause names the table.
            return new KeyValuePair<string, string>("CallatorContainer.CustomDataListValues", @"
    SELECT VALUE -- Constructing CustomDataListValues
        [Callator.CustomDataListValue](T1.CustomDataListValue_ID, T1.CustomDataListValue_Modified, T1.CustomDataListValue_ModifiedByID, T1.CustomDataListValue_CustomDataID, T1.CustomDataListValue_Value)
    FROM (
        SELECT 
            T.ID AS CustomDataListValue_ID, 
            T.Modified AS CustomDataListValue_Modified, 
            T.ModifiedByID AS CustomDataListValue_ModifiedByID, 
            T.CustomDataID AS CustomDataListValue_CustomDataID, 
            T.[Value] AS CustomDataListValue_Value, 
            True AS _from0
        FROM CallatorStoreContainer.CustomDataValues AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the CreditMemoDetail view from MemberReturnDetails. The constructor takes 23
        /// arguments, and the inner SELECT defines exactly those 23 aliases plus _from0. Adding a
        /// property therefore means adding both a constructor argument and a matching alias, with
        /// the argument placed where the entity expects it.
        /// </summary>
        private KeyValuePair<string, string> GetView356()
        {
            // The 2337 is only the builder's starting capacity. If the text grows past it, the
            // builder expands, so the number needn't be kept exact. The appended fragments are
            // split in the middle of identifiers, though, so an edit must keep the joined text
            // exactly as it reads now.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(2337);
            // The verbatim string opens with a line break, and the "-- Constructing" text is an
            // Entity SQL line comment that runs to the end of its line. The line break after it,
            // kept inside this fragment, is what lets the constructor on the next line be parsed;
            // joining those two lines would comment the constructor out.
            sb.Append(@"
    SELECT VALUE -- Constructing CreditMemoDetails
        [Callator.CreditMemoDetail](T1.CreditMemoDetail_ID, T1.CreditMemoDetail_Modified, T1.CreditMemoD");
            // This fragment finishes an identifier that the previous one started ("T1.CreditMemoD"
            // + "etail_ModifiedByID"). Adding whitespace or a line break at any split point would
            // break a column name.
            sb.Append(@"etail_ModifiedByID, T1.CreditMemoDetail_CreditMemoID, T1.CreditMemoDetail_Note, ");
            sb.Append(@"T1.CreditMemoDetail_Quality, T1.CreditMemoDetail_SerialNo, T1.CreditMemoDetail_C");
            sb.Append(@"ost, T1.CreditMemoDetail_Delta, T1.CreditMemoDetail_ExchangedCost, T1.CreditMemo");
            sb.Append(@"Detail_Tax1, T1.CreditMemoDetail_Tax2, T1.CreditMemoDetail_ExchangeUnits, T1.Cre");
            // CreditMemoDetail_Type appears here as a plain alias. The conversion to Edm.Byte is
            // done in the inner SELECT, so the outer constructor never casts anything itself.
            sb.Append(@"ditMemoDetail_Units, T1.CreditMemoDetail_Type, T1.CreditMemoDetail_Exchanged, T1");
            sb.Append(@".CreditMemoDetail_Returned, T1.CreditMemoDetail_ProductID, T1.CreditMemoDetail_E");
            sb.Append(@"xchangeProductID, T1.CreditMemoDetail_ProductUnitOfMeasureID, T1.CreditMemoDetai");
            sb.Append(@"l_ExchangeProductUnitOfMeasureID, T1.CreditMemoDetail_PackageID, T1.CreditMemoDe");
            // The closing parenthesis ends the argument list, and "FROM (" opens the derived table
            // whose AS aliases are what every T1 reference above resolves to. That derived table
            // is only named T1 in the last fragment of this method.
            sb.Append(@"tail_ExchangePackageID)
    FROM (
        SELECT 
            T.ID AS Credit");
            sb.Append(@"MemoDetail_ID, 
            T.Modified AS CreditMemoDetail_Modified, 
        ");
            sb.Append(@"    T.ModifiedByID AS CreditMemoDetail_ModifiedByID, 
            T.MemberRetur");
            // The store column MemberReturnID feeds the model's CreditMemoID. Credit memos live in
            // the MemberReturns table, and each detail row points to its memo through this column.
            sb.Append(@"nID AS CreditMemoDetail_CreditMemoID, 
            T.Note AS CreditMemoDetail_N");
            // The store column Reason appears as Quality on the model side. Only the alias after
            // AS ties a store column to a constructor slot, so renaming either side alone breaks
            // the mapping.
            sb.Append(@"ote, 
            T.Reason AS CreditMemoDetail_Quality, 
            T.SerialN");
            // [Value] is bracketed because VALUE is a keyword in Entity SQL. Without the brackets
            // the query would not parse.
            sb.Append(@"o AS CreditMemoDetail_SerialNo, 
            T.[Value] AS CreditMemoDetail_Cost");
            // ExchangeDifference is read as Delta here, and ExchangedProductListPrice, in the next
            // fragment, becomes ExchangedCost.
            sb.Append(@", 
            T.ExchangeDifference AS CreditMemoDetail_Delta, 
            T.");
            sb.Append(@"ExchangedProductListPrice AS CreditMemoDetail_ExchangedCost, 
            T.Tax");
            sb.Append(@"1 AS CreditMemoDetail_Tax1, 
            T.Tax2 AS CreditMemoDetail_Tax2, 
   ");
            // Splits like this one only move indentation from one fragment to the next, which
            // Entity SQL treats as ordinary whitespace between tokens.
            sb.Append(@"         T.ExchangeUnits AS CreditMemoDetail_ExchangeUnits, 
            T.Unit");
            // Type is cast to Edm.Byte so the stored value matches the byte-typed property on the
            // detail entity.
            sb.Append(@"s AS CreditMemoDetail_Units, 
            CAST(T.Type AS [Edm.Byte]) AS CreditM");
            sb.Append(@"emoDetail_Type, 
            T.Exchanged AS CreditMemoDetail_Exchanged, 
     ");
            sb.Append(@"       T.Returned AS CreditMemoDetail_Returned, 
            T.ProductID AS Cre");
            // The exchange columns mirror the primary ones. ExchangedProductID,
            // ExchangeProductUOMID and ExchangedPackageID feed the Exchange-prefixed properties,
            // and the store abbreviation UOM is written out as UnitOfMeasure in the model alias.
            sb.Append(@"ditMemoDetail_ProductID, 
            T.ExchangedProductID AS CreditMemoDetail_");
            sb.Append(@"ExchangeProductID, 
            T.ProductUOMID AS CreditMemoDetail_ProductUnitO");
            sb.Append(@"fMeasureID, 
            T.ExchangeProductUOMID AS CreditMemoDetail_ExchangePro");
            sb.Append(@"ductUnitOfMeasureID, 
            T.PackageID AS CreditMemoDetail_PackageID, 
");
            sb.Append(@"            T.ExchangedPackageID AS CreditMemoDetail_ExchangePackageID, 
      ");
            // MemberReturnDetails is the store table for this set; the credit memo view below
            // reads the MemberReturns table.
            sb.Append(@"      True AS _from0
        FROM CallatorStoreContainer.MemberReturnDetails ");
            sb.Append(@"AS T
    ) AS T1");
            // ToString joins the fragments in append order. Swapping any two Append calls would
            // scramble identifiers instead of just moving clauses.
            return new KeyValuePair<string, string>("CallatorContainer.CreditMemoDetails", sb.ToString());
        }
        
        /// <summary>
        /// Builds the CreditMemo view from MemberReturns, the widest query here. It has 44
        /// constructor arguments, each matched by exactly one inner alias. Most columns keep their
        /// store name. The renamed ones are BillingAddress, ShippingAddress, FileNo, MemberID,
        /// Tax1ID and Tax2ID.
        /// </summary>
        private KeyValuePair<string, string> GetView357()
        {
            // The 3756 is only the starting capacity; the builder still expands if the text is
            // longer. Splits fall inside identifiers ("Credit" + "Memo_BillToAddress"), so
            // fragments must be edited as one continuous string.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(3756);
            // Same fragment pattern as the detail view. The first fragment carries the leading
            // line break, the line-commented header and the type name, and the next one opens the
            // argument list.
            sb.Append(@"
    SELECT VALUE -- Constructing CreditMemoes
        [Callator.CreditMemo]");
            // The argument order in this constructor call must follow the property order of
            // Callator.CreditMemo. The inner SELECT's order doesn't matter, because its columns
            // are matched by alias.
            sb.Append(@"(T1.CreditMemo_ID, T1.CreditMemo_Modified, T1.CreditMemo_ModifiedByID, T1.Credit");
            sb.Append(@"Memo_BillToAddress, T1.CreditMemo_CheckNo, T1.CreditMemo_Date, T1.CreditMemo_Ent");
            sb.Append(@"eredByID, T1.CreditMemo_EntryDate, T1.CreditMemo_Identifier, T1.CreditMemo_Grand");
            sb.Append(@"Total, T1.CreditMemo_ContactID, T1.CreditMemo_NameOnPayment, T1.CreditMemo_Notes");
            sb.Append(@", T1.CreditMemo_Reason, T1.CreditMemo_ReturnCharge, T1.CreditMemo_ReturnType, T1");
            sb.Append(@".CreditMemo_Shipping, T1.CreditMemo_ShipToAddress, T1.CreditMemo_SubTotal, T1.Cr");
            sb.Append(@"editMemo_Tax1, T1.CreditMemo_Tax2, T1.CreditMemo_WithdrawlAccountID, T1.CreditMe");
            sb.Append(@"mo_AuthorizationCode, T1.CreditMemo_BankAccountType, T1.CreditMemo_BankName, T1.");
            sb.Append(@"CreditMemo_BankRoutingNo, T1.CreditMemo_CCVerificationNo, T1.CreditMemo_Expiry, ");
            // Several argument names here are split mid-word, such as "Workstat" + "ionID" and
            // "Roundin" + "g". A search for a full alias inside this method can therefore miss it,
            // so search the joined query text instead.
            sb.Append(@"T1.CreditMemo_TrxResponse, T1.CreditMemo_ExchangeOrderID, T1.CreditMemo_Workstat");
            sb.Append(@"ionID, T1.CreditMemo_ExchangeRate, T1.CreditMemo_Complete, T1.CreditMemo_Roundin");
            sb.Append(@"g, T1.CreditMemo_ShippingCost, T1.CreditMemo_ShippingAddressIsResidential, T1.Cr");
            sb.Append(@"editMemo_InvoiceID, T1.CreditMemo_CompanyDivisionID, T1.CreditMemo_SalesTax1ID, ");
            sb.Append(@"T1.CreditMemo_SalesTax2ID, T1.CreditMemo_WarehouseID, T1.CreditMemo_PaymentTypeI");
            sb.Append(@"D, T1.CreditMemo_Discount, T1.CreditMemo_SalesRepID)
    FROM (
        SELECT");
            // This fragment starts with the whitespace that separates SELECT, which ends the
            // previous fragment, from the first column. Dropping it would run the keyword into
            // "T.ID".
            sb.Append(@" 
            T.ID AS CreditMemo_ID, 
            T.Modified AS CreditMemo_Mod");
            sb.Append(@"ified, 
            T.ModifiedByID AS CreditMemo_ModifiedByID, 
            T.");
            // BillingAddress is read as BillToAddress. ShippingAddress, further down, becomes
            // ShipToAddress, while the separate ShippingAddressIsResidential column keeps its
            // name.
            sb.Append(@"BillingAddress AS CreditMemo_BillToAddress, 
            T.CheckNo AS CreditMem");
            sb.Append(@"o_CheckNo, 
            T.Date AS CreditMemo_Date, 
            T.EnteredByID ");
            sb.Append(@"AS CreditMemo_EnteredByID, 
            T.EntryDate AS CreditMemo_EntryDate, 
");
            // FileNo becomes Identifier and MemberID becomes ContactID. The model's names differ
            // from the stored ones, so search for a store column by its own name, not the property
            // name.
            sb.Append(@"            T.FileNo AS CreditMemo_Identifier, 
            T.GrandTotal AS Cre");
            sb.Append(@"ditMemo_GrandTotal, 
            T.MemberID AS CreditMemo_ContactID, 
        ");
            sb.Append(@"    T.NameOnPayment AS CreditMemo_NameOnPayment, 
            T.Notes AS Credit");
            sb.Append(@"Memo_Notes, 
            T.Reason AS CreditMemo_Reason, 
            T.ReturnC");
            // ReturnType and Reason are passed through with no CAST, unlike the enum-typed columns
            // in the custom data and appointment views.
            sb.Append(@"harge AS CreditMemo_ReturnCharge, 
            T.ReturnType AS CreditMemo_Retur");
            sb.Append(@"nType, 
            T.Shipping AS CreditMemo_Shipping, 
            T.Shipping");
            sb.Append(@"Address AS CreditMemo_ShipToAddress, 
            T.SubTotal AS CreditMemo_SubT");
            sb.Append(@"otal, 
            T.Tax1 AS CreditMemo_Tax1, 
            T.Tax2 AS CreditMem");
            sb.Append(@"o_Tax2, 
            T.WithdrawlAccountID AS CreditMemo_WithdrawlAccountID, 
 ");
            // AuthorizationCode through TrxResponse map one to one under the CreditMemo_ prefix,
            // with no renames or casts in this run of columns.
            sb.Append(@"           T.AuthorizationCode AS CreditMemo_AuthorizationCode, 
            T.");
            sb.Append(@"BankAccountType AS CreditMemo_BankAccountType, 
            T.BankName AS Credi");
            sb.Append(@"tMemo_BankName, 
            T.BankRoutingNo AS CreditMemo_BankRoutingNo, 
   ");
            sb.Append(@"         T.CCVerificationNo AS CreditMemo_CCVerificationNo, 
            T.Expi");
            sb.Append(@"ry AS CreditMemo_Expiry, 
            T.TrxResponse AS CreditMemo_TrxResponse, ");
            // This fragment starts with the line break that ends the TrxResponse line. The
            // previous fragment's trailing comma and this break together separate the two columns.
            sb.Append(@"
            T.ExchangeOrderID AS CreditMemo_ExchangeOrderID, 
            T.W");
            sb.Append(@"orkstationID AS CreditMemo_WorkstationID, 
            T.ExchangeRate AS Credit");
            sb.Append(@"Memo_ExchangeRate, 
            T.Complete AS CreditMemo_Complete, 
          ");
            sb.Append(@"  T.Rounding AS CreditMemo_Rounding, 
            T.ShippingCost AS CreditMemo_");
            sb.Append(@"ShippingCost, 
            T.ShippingAddressIsResidential AS CreditMemo_Shippin");
            sb.Append(@"gAddressIsResidential, 
            T.InvoiceID AS CreditMemo_InvoiceID, 
    ");
            sb.Append(@"        T.CompanyDivisionID AS CreditMemo_CompanyDivisionID, 
            T.Tax");
            // Tax1ID and Tax2ID feed SalesTax1ID and SalesTax2ID, which are separate from the
            // plain Tax1 and Tax2 amounts mapped above.
            sb.Append(@"1ID AS CreditMemo_SalesTax1ID, 
            T.Tax2ID AS CreditMemo_SalesTax2ID,");
            sb.Append(@" 
            T.WarehouseID AS CreditMemo_WarehouseID, 
            T.PaymentT");
            sb.Append(@"ypeID AS CreditMemo_PaymentTypeID, 
            T.Discount AS CreditMemo_Discou");
            sb.Append(@"nt, 
            T.SalesRepID AS CreditMemo_SalesRepID, 
            True AS _");
            // The fragment closes the inner SELECT and names it T1. The query text ends there with
            // no trailing line break, and the set key is supplied separately in the return below.
            sb.Append(@"from0
        FROM CallatorStoreContainer.MemberReturns AS T
    ) AS T1");
            // The key spells the set as CreditMemoes, the same spelling as the header comment
            // inside the query. It is the set name, as distinct from the entity type CreditMemo
            // used in the constructor.
            return new KeyValuePair<string, string>("CallatorContainer.CreditMemoes", sb.ToString());
        }
        
        /// <summary>
        /// Thirteen arguments, all plain renames with no casts. DateFrom and DateTo become From and
        /// To, as in the guest and appointment views. isNew keeps its lower-case first letter in
        /// both the store column and the alias.
        /// </summary>
        private KeyValuePair<string, string> GetView358()
        {
            // Attendees are keyed to a schedule through UserStreamID, which the model calls
            // ScheduleID. The same renaming appears in the holiday and special-day views.
            return new KeyValuePair<string, string>("CallatorContainer.AppointmentAttendees", @"
    SELECT VALUE -- Constructing AppointmentAttendees
        [Callator.AppointmentAttendee](T1.AppointmentAttendee_ID, T1.AppointmentAttendee_Modified, T1.AppointmentAttendee_ModifiedByID, T1.AppointmentAttendee_AppointmentID, T1.AppointmentAttendee_ScheduleID, T1.AppointmentAttendee_Aftermath, T1.AppointmentAttendee_AftermathEntryDate, T1.AppointmentAttendee_Confirmed, T1.AppointmentAttendee_isNew, T1.AppointmentAttendee_LastViewedOn, T1.AppointmentAttendee_From, T1.AppointmentAttendee_To, T1.AppointmentAttendee_Attendance)
    FROM (
        SELECT 
            T.ID AS AppointmentAttendee_ID, 
            T.Modified AS AppointmentAttendee_Modified, 
            T.ModifiedByID AS AppointmentAttendee_ModifiedByID, 
            T.AppointmentID AS AppointmentAttendee_AppointmentID, 
            T.UserStreamID AS AppointmentAttendee_ScheduleID, 
            T.Aftermath AS AppointmentAttendee_Aftermath, 
            T.AftermathEntryDate AS AppointmentAttendee_AftermathEntryDate, 
            T.Confirmed AS AppointmentAttendee_Confirmed, 
            T.isNew AS AppointmentAttendee_isNew, 
            T.LastViewedOn AS AppointmentAttendee_LastViewedOn, 
            T.DateFrom AS AppointmentAttendee_From, 
            T.DateTo AS AppointmentAttendee_To, 
            T.Attendance AS AppointmentAttendee_Attendance, 
            True AS _from0
        FROM CallatorStoreContainer.AppointmentAttendees AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Guests share AppointmentID, Confirmed, the From and To pair and Attendance with
        /// attendees. They add Notify but have no Aftermath or LastViewedOn columns.
        /// </summary>
        private KeyValuePair<string, string> GetView359()
        {
            // Guests come from the AppointmentMemberStaffAttendees table. MemberStaffID is exposed
            // as ContactPersonID.
            return new KeyValuePair<string, string>("CallatorContainer.AppointmentGuests", @"
    SELECT VALUE -- Constructing AppointmentGuests
        [Callator.AppointmentGuest](T1.AppointmentGuest_ID, T1.AppointmentGuest_Modified, T1.AppointmentGuest_ModifiedByID, T1.AppointmentGuest_AppointmentID, T1.AppointmentGuest_ContactPersonID, T1.AppointmentGuest_Confirmed, T1.AppointmentGuest_Notify, T1.AppointmentGuest_From, T1.AppointmentGuest_To, T1.AppointmentGuest_Attendance)
    FROM (
        SELECT 
            T.ID AS AppointmentGuest_ID, 
            T.Modified AS AppointmentGuest_Modified, 
            T.ModifiedByID AS AppointmentGuest_ModifiedByID, 
            T.AppointmentID AS AppointmentGuest_AppointmentID, 
            T.MemberStaffID AS AppointmentGuest_ContactPersonID, 
            T.Confirmed AS AppointmentGuest_Confirmed, 
            T.Notify AS AppointmentGuest_Notify, 
            T.DateFrom AS AppointmentGuest_From, 
            T.DateTo AS AppointmentGuest_To, 
            T.Attendance AS AppointmentGuest_Attendance, 
            True AS _from0
        FROM CallatorStoreContainer.AppointmentMemberStaffAttendees AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the Appointment view from the Appointments table, with 25 constructor arguments.
        /// From and To are not adjacent in the constructor, where To follows Confirmed, so the
        /// outer list is ordered on its own terms and not by the inner SELECT.
        /// </summary>
        private KeyValuePair<string, string> GetView360()
        {
            // The 2157 is an initial capacity only. The split fragments ("Ap" +
            // "pointment_Booked") must stay contiguous when edited.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(2157);
            // As in the other built views, the first fragment holds the leading line break and the
            // whole "-- Constructing" comment line. The type name [Callator.Appointment] is then
            // cut at its closing bracket, which starts the next fragment.
            sb.Append(@"
    SELECT VALUE -- Constructing Appointments
        [Callator.Appointment");
            sb.Append(@"](T1.Appointment_ID, T1.Appointment_Modified, T1.Appointment_ModifiedByID, T1.Ap");
            sb.Append(@"pointment_Booked, T1.Appointment_From, T1.Appointment_Location, T1.Appointment_S");
            sb.Append(@"ubject, T1.Appointment_Notes, T1.Appointment_Reminder, T1.Appointment_ShowAs, T1");
            sb.Append(@".Appointment_TaskID, T1.Appointment_ItemID, T1.Appointment_Confirmed, T1.Appoint");
            sb.Append(@"ment_To, T1.Appointment_Minutes, T1.Appointment_MinutesDate, T1.Appointment_Minu");
            sb.Append(@"tesTakenByID, T1.Appointment_Type, T1.Appointment_ParentAppointmentID, T1.Appoin");
            sb.Append(@"tment_NumRepeats, T1.Appointment_Status, T1.Appointment_OrganizerID, T1.Appointm");
            // OrganizerID, RefID, AllDay and CategoryID close the argument list. CategoryID here
            // is a plain scalar, unlike the custom data field view, where a category is attached
            // through a relationship clause.
            sb.Append(@"ent_RefID, T1.Appointment_AllDay, T1.Appointment_CategoryID)
    FROM (
        SELECT 
            T.ID AS Appointment_ID, 
            T.Modified AS Appoi");
            sb.Append(@"ntment_Modified, 
            T.ModifiedByID AS Appointment_ModifiedByID, 
   ");
            sb.Append(@"         T.Booked AS Appointment_Booked, 
            T.DateFrom AS Appointment");
            sb.Append(@"_From, 
            T.Location AS Appointment_Location, 
            T.Subject");
            sb.Append(@" AS Appointment_Subject, 
            T.Notes AS Appointment_Notes, 
         ");
            sb.Append(@"   T.Reminder AS Appointment_Reminder, 
            T.ShowAs AS Appointment_Sho");
            sb.Append(@"wAs, 
            T.TaskID AS Appointment_TaskID, 
            T.ProjectID AS ");
            // ProjectID is exposed as ItemID on the appointment.
            sb.Append(@"Appointment_ItemID, 
            T.Confirmed AS Appointment_Confirmed, 
      ");
            sb.Append(@"      T.DateTo AS Appointment_To, 
            T.Minutes AS Appointment_Minutes");
            sb.Append(@", 
            T.MinutesDate AS Appointment_MinutesDate, 
            T.Minute");
            // The bracketed cast type [Callator.AppointmentTypes] is split across this fragment
            // and the next, so the name exists only once the fragments are joined.
            sb.Append(@"sTakenByID AS Appointment_MinutesTakenByID, 
            CAST(T.Type AS [Callator");
            // Type and Status are cast to AppointmentTypes and AppointmentStatuses. The CAST must
            // name the exact model enum type, or the view fails to validate.
            sb.Append(@".AppointmentTypes]) AS Appointment_Type, 
            T.ParentAppointmentID");
            sb.Append(@" AS Appointment_ParentAppointmentID, 
            T.NumRepeats AS Appointment_N");
            // Status is the second enum cast here. NumRepeats, between the two casts, is passed
            // through unchanged.
            sb.Append(@"umRepeats, 
            CAST(T.Status AS [Callator.AppointmentStatuses]) AS A");
            sb.Append(@"ppointment_Status, 
            T.OrganizerID AS Appointment_OrganizerID, 
   ");
            sb.Append(@"         T.RefID AS Appointment_RefID, 
            T.AllDay AS Appointment_All");
            sb.Append(@"Day, 
            T.CategoryID AS Appointment_CategoryID, 
            True AS");
            sb.Append(@" _from0
        FROM CallatorStoreContainer.Appointments AS T
    ) AS T1");
            // The key CallatorContainer.Appointments is the only text built outside the
            // StringBuilder; it is paired with the query after ToString.
            return new KeyValuePair<string, string>("CallatorContainer.Appointments", sb.ToString());
        }
        
        /// <summary>
        /// Reads UserHolidays with no casts. FromDate and ToDate keep their store names, unlike the
        /// DateFrom and DateTo columns of the appointment tables, which are renamed.
        /// </summary>
        private KeyValuePair<string, string> GetView361()
        {
            // Holidays come from UserHolidays. Here TimeTo comes before TimeFrom in the
            // constructor, unlike in the special-days view. That order follows the entity's
            // property order, so don't "align" the two views.
            return new KeyValuePair<string, string>("CallatorContainer.ScheduleHolidays", @"
    SELECT VALUE -- Constructing ScheduleHolidays
        [Callator.ScheduleHoliday](T1.ScheduleHoliday_ID, T1.ScheduleHoliday_Modified, T1.ScheduleHoliday_ModifiedByID, T1.ScheduleHoliday_ScheduleID, T1.ScheduleHoliday_FromDate, T1.ScheduleHoliday_ToDate, T1.ScheduleHoliday_Description, T1.ScheduleHoliday_TimeTo, T1.ScheduleHoliday_TimeFrom)
    FROM (
        SELECT 
            T.ID AS ScheduleHoliday_ID, 
            T.Modified AS ScheduleHoliday_Modified, 
            T.ModifiedByID AS ScheduleHoliday_ModifiedByID, 
            T.UserStreamID AS ScheduleHoliday_ScheduleID, 
            T.FromDate AS ScheduleHoliday_FromDate, 
            T.ToDate AS ScheduleHoliday_ToDate, 
            T.Description AS ScheduleHoliday_Description, 
            T.TimeTo AS ScheduleHoliday_TimeTo, 
            T.TimeFrom AS ScheduleHoliday_TimeFrom, 
            True AS _from0
        FROM CallatorStoreContainer.UserHolidays AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Same nine columns as the holiday view, read from UserSpecialDays. In each of the two
        /// views, the inner SELECT lists TimeFrom and TimeTo in the same order as that view's own
        /// constructor.
        /// </summary>
        private KeyValuePair<string, string> GetView362()
        {
            // Special days come from UserSpecialDays, with TimeFrom before TimeTo in the
            // constructor.
            return new KeyValuePair<string, string>("CallatorContainer.ScheduleSpecialDays", @"
    SELECT VALUE -- Constructing ScheduleSpecialDays
        [Callator.ScheduleSpecialDay](T1.ScheduleSpecialDay_ID, T1.ScheduleSpecialDay_Modified, T1.ScheduleSpecialDay_ModifiedByID, T1.ScheduleSpecialDay_ScheduleID, T1.ScheduleSpecialDay_FromDate, T1.ScheduleSpecialDay_ToDate, T1.ScheduleSpecialDay_Description, T1.ScheduleSpecialDay_TimeFrom, T1.ScheduleSpecialDay_TimeTo)
    FROM (
        SELECT 
            T.ID AS ScheduleSpecialDay_ID, 
            T.Modified AS ScheduleSpecialDay_Modified, 
            T.ModifiedByID AS ScheduleSpecialDay_ModifiedByID, 
            T.UserStreamID AS ScheduleSpecialDay_ScheduleID, 
            T.FromDate AS ScheduleSpecialDay_FromDate, 
            T.ToDate AS ScheduleSpecialDay_ToDate, 
            T.Description AS ScheduleSpecialDay_Description, 
            T.TimeFrom AS ScheduleSpecialDay_TimeFrom, 
            T.TimeTo AS ScheduleSpecialDay_TimeTo, 
            True AS _from0
        FROM CallatorStoreContainer.UserSpecialDays AS T
    ) AS T1");
        }
        
        /// <summary>
        /// TimeFrom and TimeTo are passed through without renames, in the same order as in the
        /// special-day view.
        /// </summary>
        private KeyValuePair<string, string> GetView363()
        {
            // Schedules come from the UserStreams table. UserID becomes EmployeeID and
            // DefaultStream becomes Default.
            return new KeyValuePair<string, string>("CallatorContainer.Schedules", @"
    SELECT VALUE -- Constructing Schedules
        [Callator.Schedule](T1.Schedule_ID, T1.Schedule_Modified, T1.Schedule_ModifiedByID, T1.Schedule_EmployeeID, T1.Schedule_Name, T1.Schedule_Description, T1.Schedule_Default, T1.Schedule_TimeFrom, T1.Schedule_TimeTo)
    FROM (
        SELECT 
            T.ID AS Schedule_ID, 
            T.Modified AS Schedule_Modified, 
            T.ModifiedByID AS Schedule_ModifiedByID, 
            T.UserID AS Schedule_EmployeeID, 
            T.Name AS Schedule_Name, 
            T.Description AS Schedule_Description, 
            T.DefaultStream AS Schedule_Default, 
            T.TimeFrom AS Schedule_TimeFrom, 
            T.TimeTo AS Schedule_TimeTo, 
            True AS _from0
        FROM CallatorStoreContainer.UserStreams AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Seven arguments. UserID is read as EmployeeID here, just as in the schedule view, and
        /// the three shared columns ID, Modified and ModifiedByID keep their names.
        /// </summary>
        private KeyValuePair<string, string> GetView364()
        {
            // UserViews rows say which schedule an employee may see. Edit becomes Editable,
            // OrderNo becomes Position, and UserStreamViewID becomes ScheduleID.
            return new KeyValuePair<string, string>("CallatorContainer.EmployeeViewableSchedules", @"
    SELECT VALUE -- Constructing EmployeeViewableSchedules
        [Callator.EmployeeViewableSchedule](T1.EmployeeViewableSchedule_ID, T1.EmployeeViewableSchedule_Modified, T1.EmployeeViewableSchedule_ModifiedByID, T1.EmployeeViewableSchedule_EmployeeID, T1.EmployeeViewableSchedule_Editable, T1.EmployeeViewableSchedule_Position, T1.EmployeeViewableSchedule_ScheduleID)
    FROM (
        SELECT 
            T.ID AS EmployeeViewableSchedule_ID, 
            T.Modified AS EmployeeViewableSchedule_Modified, 
            T.ModifiedByID AS EmployeeViewableSchedule_ModifiedByID, 
            T.UserID AS EmployeeViewableSchedule_EmployeeID, 
            T.Edit AS EmployeeViewableSchedule_Editable, 
            T.OrderNo AS EmployeeViewableSchedule_Position, 
            T.UserStreamViewID AS EmployeeViewableSchedule_ScheduleID, 
            True AS _from0
        FROM CallatorStoreContainer.UserViews AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Each row pairs one ProductCustomPageID with one WebAccessTypeID. Both are passed
        /// unchanged, along with the shared ID, Modified and ModifiedByID columns.
        /// </summary>
        private KeyValuePair<string, string> GetView365()
        {
            return new KeyValuePair<string, string>("CallatorContainer.ProductCustomPageWebAccessTypes", @"
    SELECT VALUE -- Constructing ProductCustomPageWebAccessTypes
        [Callator.ProductCustomPageWebAccessType](T1.ProductCustomPageWebAccessType_ID, T1.ProductCustomPageWebAccessType_Modified, T1.ProductCustomPageWebAccessType_ModifiedByID, T1.ProductCustomPageWebAccessType_ProductCustomPageID, T1.ProductCustomPageWebAccessType_WebAccessTypeID)
    FROM (
        SELECT 
            T.ID AS ProductCustomPageWebAccessType_ID, 
            T.Modified AS ProductCustomPageWebAccessType_Modified, 
            T.ModifiedByID AS ProductCustomPageWebAccessType_ModifiedByID, 
            T.ProductCustomPageID AS ProductCustomPageWebAccessType_ProductCustomPageID, 
            T.WebAccessTypeID AS ProductCustomPageWebAccessType_WebAccessTypeID, 
            True AS _from0
        FROM CallatorStoreContainer.ProductCustomPageWebAccessTypes AS T
    ) AS T1");
        }
        
        /// <summary>
        /// ProductID, PackageID and the unit-of-measure ID are passed as plain scalars, with no
        /// relationship clause. BarCode keeps its store name.
        /// </summary>
        private KeyValuePair<string, string> GetView366()
        {
            // ProductUOMID is exposed as UnitOfMeasureID, matching the naming used in the credit
            // memo detail view.
            return new KeyValuePair<string, string>("CallatorContainer.ProductBarCodes", @"
    SELECT VALUE -- Constructing ProductBarCodes
        [Callator.ProductBarCode](T1.ProductBarCode_ID, T1.ProductBarCode_Modified, T1.ProductBarCode_ModifiedByID, T1.ProductBarCode_ProductID, T1.ProductBarCode_PackageID, T1.ProductBarCode_UnitOfMeasureID, T1.ProductBarCode_BarCode)
    FROM (
        SELECT 
            T.ID AS ProductBarCode_ID, 
            T.Modified AS ProductBarCode_Modified, 
            T.ModifiedByID AS ProductBarCode_ModifiedByID, 
            T.ProductID AS ProductBarCode_ProductID, 
            T.PackageID AS ProductBarCode_PackageID, 
            T.ProductUOMID AS ProductBarCode_UnitOfMeasureID, 
            T.BarCode AS ProductBarCode_BarCode, 
            True AS _from0
        FROM CallatorStoreContainer.ProductBarCodes AS T
    ) AS T1");
        }
        
        /// <summary>
        /// PostalCode, TaxRate and City pass through unchanged, and CompanyDivisionTaxID is a plain
        /// scalar argument, not a relationship clause.
        /// </summary>
        private KeyValuePair<string, string> GetView367()
        {
            // Each row holds a tax rate for a postal code and city under one CompanyDivisionTax
            // entry.
            return new KeyValuePair<string, string>("CallatorContainer.CompanyDivisionTaxTables", @"
    SELECT VALUE -- Constructing CompanyDivisionTaxTables
        [Callator.CompanyDivisionTaxTable](T1.CompanyDivisionTaxTable_ID, T1.CompanyDivisionTaxTable_Modified, T1.CompanyDivisionTaxTable_ModifiedByID, T1.CompanyDivisionTaxTable_CompanyDivisionTaxID, T1.CompanyDivisionTaxTable_PostalCode, T1.CompanyDivisionTaxTable_TaxRate, T1.CompanyDivisionTaxTable_City)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionTaxTable_ID, 
            T.Modified AS CompanyDivisionTaxTable_Modified, 
            T.ModifiedByID AS CompanyDivisionTaxTable_ModifiedByID, 
            T.CompanyDivisionTaxID AS CompanyDivisionTaxTable_CompanyDivisionTaxID, 
            T.PostalCode AS CompanyDivisionTaxTable_PostalCode, 
            T.TaxRate AS CompanyDivisionTaxTable_TaxRate, 
            T.City AS CompanyDivisionTaxTable_City, 
            True AS _from0
        FROM CallatorStoreContainer.CompanyDivisionTaxTables AS T
    ) AS T1");
        }
    }
}
