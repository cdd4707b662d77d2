/*
 * Holds mapping views for eleven store-side entity sets, each as an Entity SQL query that builds
 * store rows from one entity set of the conceptual container. Every GetView method returns a pair
 * whose key is the qualified store set name and whose value is the query text. The methods read no
 * fields and share no state, so they can run in any order and return an equal pair on every call.
 * Short views are single verbatim literals. Longer ones are assembled piece by piece in a
 * StringBuilder; the split points fall mid-word, so only the joined text is meaningful.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    using System.Data.Mapping;
    using System.Text;

    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
        /// <summary>
        /// Builds the EventUserStreams store rows from the conceptual EventSchedules set, so the
        /// store and conceptual names differ and both must be kept when either side is renamed.
        /// </summary>
        private KeyValuePair<string, string> GetView214()
        {
            // The inner SELECT renames each source column with an EventUserStreams_ prefix and the
            // outer constructor takes those aliases by position. For example, ScheduleID becomes
            // EventUserStreams_UserStreamID and fills the fifth argument. Role is cast to Edm.Byte
            // so the argument has the byte type the store constructor is given. The inner query
            // has no WHERE clause, so each source row yields exactly one store row.
            return new KeyValuePair<string, string>("CallatorStoreContainer.EventUserStreams", @"
    SELECT VALUE -- Constructing EventUserStreams
        [Callator.Store.EventUserStreams](T1.EventUserStreams_ID, T1.EventUserStreams_Modified, T1.EventUserStreams_ModifiedByID, T1.EventUserStreams_EventID, T1.EventUserStreams_UserStreamID, T1.EventUserStreams_TimeFrom, T1.EventUserStreams_TimeTo, T1.EventUserStreams_Role)
    FROM (
        SELECT 
            T.ID AS EventUserStreams_ID, 
            T.Modified AS EventUserStreams_Modified, 
            T.ModifiedByID AS EventUserStreams_ModifiedByID, 
            T.EventID AS EventUserStreams_EventID, 
            T.ScheduleID AS EventUserStreams_UserStreamID, 
            T.TimeFrom AS EventUserStreams_TimeFrom, 
            T.TimeTo AS EventUserStreams_TimeTo, 
            CAST(T.Role AS [Edm.Byte]) AS EventUserStreams_Role, 
            True AS _from0
        FROM CallatorContainer.EventSchedules AS T
    ) AS T1");
        }

        /// <summary>
        /// Maps the conceptual BudgetItems set onto the store set of the same name, column for
        /// column, with Priority as the only value that changes type.
        /// </summary>
        private KeyValuePair<string, string> GetView215()
        {
            // The fourteen aliases in the constructor list must appear in the same order as the
            // store type's properties, because Entity SQL type constructors bind their arguments
            // by position. Moving one alias in the outer list, for instance swapping Cost and
            // Authorized, would feed values into the wrong properties or fail on a type mismatch.
            // Priority is cast to Edm.Byte before it reaches the constructor.
            return new KeyValuePair<string, string>("CallatorStoreContainer.BudgetItems", @"
    SELECT VALUE -- Constructing BudgetItems
        [Callator.Store.BudgetItems](T1.BudgetItems_ID, T1.BudgetItems_Modified, T1.BudgetItems_ModifiedByID, T1.BudgetItems_EnteredByID, T1.BudgetItems_CategoryID, T1.BudgetItems_AuthorizationID, T1.BudgetItems_ItemID, T1.BudgetItems_Description, T1.BudgetItems_Authorized, T1.BudgetItems_Cost, T1.BudgetItems_EnteredOn, T1.BudgetItems_Priority, T1.BudgetItems_Hours, T1.BudgetItems_Company)
    FROM (
        SELECT 
            T.ID AS BudgetItems_ID, 
            T.Modified AS BudgetItems_Modified, 
            T.ModifiedByID AS BudgetItems_ModifiedByID, 
            T.EnteredByID AS BudgetItems_EnteredByID, 
            T.CategoryID AS BudgetItems_CategoryID, 
            T.AuthorizationID AS BudgetItems_AuthorizationID, 
            T.ItemID AS BudgetItems_ItemID, 
            T.Description AS BudgetItems_Description, 
            T.Authorized AS BudgetItems_Authorized, 
            T.Cost AS BudgetItems_Cost, 
            T.EnteredOn AS BudgetItems_EnteredOn, 
            CAST(T.Priority AS [Edm.Byte]) AS BudgetItems_Priority, 
            T.Hours AS BudgetItems_Hours, 
            T.Company AS BudgetItems_Company, 
            True AS _from0
        FROM CallatorContainer.BudgetItems AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the Expenses view text in pieces. Reading the joined text, ExpenseReportID in the
        /// source becomes the UserExpenseReportID argument, and every other column keeps its name
        /// under an Expenses_ prefix.
        /// </summary>
        private KeyValuePair<string, string> GetView216()
        {
            // 2198 is only the initial capacity. If later edits make the text longer, the builder
            // grows and the result is unchanged; a shorter text just leaves spare capacity.
            StringBuilder builder = new StringBuilder(2198);
            // Verbatim fragments keep their embedded line breaks and leading spaces, so the
            // finished query keeps the layout of the single-literal views above.
            builder.Append(@"
    SELECT VALUE -- Constructing Expenses
        [Callator.Store.Expenses]");
            // Fragments end mid-identifier and the next Append completes them, e.g. "Expenses_Cos"
            // followed by "t" yields "Expenses_Cost". Editing a column name therefore means
            // finding the name across both pieces, and adding any character at a split changes the
            // joined identifier.
            builder.Append(@"(T1.Expenses_ID, T1.Expenses_Modified, T1.Expenses_ModifiedByID, T1.Expenses_Cos");
            builder.Append(@"t, T1.Expenses_PreviouslyAuthorized, T1.Expenses_EnteredByID, T1.Expenses_ItemID");
            builder.Append(@", T1.Expenses_ReferenceID, T1.Expenses_PaymentTypeID, T1.Expenses_Description, T");
            builder.Append(@"1.Expenses_ReemburseToID, T1.Expenses_ReferenceType, T1.Expenses_PersonallyPaid,");
            builder.Append(@" T1.Expenses_EnteredOn, T1.Expenses_FinalAuthorizationID, T1.Expenses_Hours, T1.");
            builder.Append(@"Expenses_PercentTax, T1.Expenses_NonreimbursableAmount, T1.Expenses_Nonreimbursa");
            builder.Append(@"bleReason, T1.Expenses_CategoryID, T1.Expenses_Company, T1.Expenses_Notes, T1.Ex");
            builder.Append(@"penses_CompanyDivisionAccountID, T1.Expenses_UserExpenseReportID, T1.Expenses_Da");
            // This piece closes the constructor argument list with "te)" and then opens the inner
            // SELECT that produces the aliases the list refers to.
            builder.Append(@"te)
    FROM (
        SELECT 
            T.ID AS Expenses_ID, 
            T.Modified AS Expenses_Modified, 
            T.ModifiedByID AS Expenses_Modif");
            // The inner SELECT lists the source columns in the same order as the constructor
            // arguments; only the outer list's order matters for binding, but keeping both aligned
            // makes the two lists easy to compare.
            builder.Append(@"iedByID, 
            T.Cost AS Expenses_Cost, 
            T.PreviouslyAuthor");
            builder.Append(@"ized AS Expenses_PreviouslyAuthorized, 
            T.EnteredByID AS Expenses_E");
            builder.Append(@"nteredByID, 
            T.ItemID AS Expenses_ItemID, 
            T.Reference");
            builder.Append(@"ID AS Expenses_ReferenceID, 
            T.PaymentTypeID AS Expenses_PaymentTyp");
            builder.Append(@"eID, 
            T.Description AS Expenses_Description, 
            T.Reembu");
            builder.Append(@"rseToID AS Expenses_ReemburseToID, 
            T.ReferenceType AS Expenses_Ref");
            builder.Append(@"erenceType, 
            T.PersonallyPaid AS Expenses_PersonallyPaid, 
       ");
            builder.Append(@"     T.EnteredOn AS Expenses_EnteredOn, 
            T.FinalAuthorizationID AS ");
            builder.Append(@"Expenses_FinalAuthorizationID, 
            T.Hours AS Expenses_Hours, 
      ");
            builder.Append(@"      T.PercentTax AS Expenses_PercentTax, 
            T.NonreimbursableAmount");
            builder.Append(@" AS Expenses_NonreimbursableAmount, 
            T.NonreimbursableReason AS Exp");
            builder.Append(@"enses_NonreimbursableReason, 
            T.CategoryID AS Expenses_CategoryID, ");
            builder.Append(@"
            T.Company AS Expenses_Company, 
            T.Notes AS Expenses_N");
            builder.Append(@"otes, 
            T.CompanyDivisionAccountID AS Expenses_CompanyDivisionAccoun");
            builder.Append(@"tID, 
            T.ExpenseReportID AS Expenses_UserExpenseReportID, 
        ");
            builder.Append(@"    T.Date AS Expenses_Date, 
            True AS _from0
        FROM Callator");
            builder.Append(@"Container.Expenses AS T
    ) AS T1");
            // ToString is called once, after every fragment has been appended, so the pair carries
            // the whole query. The key uses the store-side container name, while the FROM clause
            // reads the conceptual CallatorContainer.Expenses set.
            return new KeyValuePair<string, string>("CallatorStoreContainer.Expenses", builder.ToString());
        }

        /// <summary>
        /// Maps CompanyDivisionAccountingPeriods one to one from the conceptual set of the same
        /// name.
        /// </summary>
        private KeyValuePair<string, string> GetView217()
        {
            // Status is the only column cast, to Edm.Byte. All six aliases pass through in source
            // order, so the ID alias is the first constructor argument and Status is the last.
            return new KeyValuePair<string, string>("CallatorStoreContainer.CompanyDivisionAccountingPeriods", @"
    SELECT VALUE -- Constructing CompanyDivisionAccountingPeriods
        [Callator.Store.CompanyDivisionAccountingPeriods](T1.CompanyDivisionAccountingPeriods_ID, T1.CompanyDivisionAccountingPeriods_Modified, T1.CompanyDivisionAccountingPeriods_ModifiedByID, T1.CompanyDivisionAccountingPeriods_CompanyDivisionID, T1.CompanyDivisionAccountingPeriods_PeriodEnding, T1.CompanyDivisionAccountingPeriods_Status)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionAccountingPeriods_ID, 
            T.Modified AS CompanyDivisionAccountingPeriods_Modified, 
            T.ModifiedByID AS CompanyDivisionAccountingPeriods_ModifiedByID, 
            T.CompanyDivisionID AS CompanyDivisionAccountingPeriods_CompanyDivisionID, 
            T.PeriodEnding AS CompanyDivisionAccountingPeriods_PeriodEnding, 
            CAST(T.Status AS [Edm.Byte]) AS CompanyDivisionAccountingPeriods_Status, 
            True AS _from0
        FROM CallatorContainer.CompanyDivisionAccountingPeriods AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds MemberARTransactionTemplateDetails rows from the conceptual
        /// ARTransactionTemplateDetails set; the store name carries the Member prefix while the
        /// source does not.
        /// </summary>
        private KeyValuePair<string, string> GetView218()
        {
            // The initial capacity of 2175 does not limit the text; the builder grows if the
            // appended fragments exceed it.
            StringBuilder builder = new StringBuilder(2175);
            builder.Append(@"
    SELECT VALUE -- Constructing MemberARTransactionTemplateDetails
        [");
            // Here "MemberARTransactionTempl" and "ateDetails_ID" join across two Appends to form
            // the first constructor argument.
            builder.Append(@"Callator.Store.MemberARTransactionTemplateDetails](T1.MemberARTransactionTempl");
            builder.Append(@"ateDetails_ID, T1.MemberARTransactionTemplateDetails_Modified, T1.MemberARTransa");
            builder.Append(@"ctionTemplateDetails_ModifiedByID, T1.MemberARTransactionTemplateDetails_MemberA");
            builder.Append(@"RTransactionTemplateID, T1.MemberARTransactionTemplateDetails_ProductID, T1.Memb");
            builder.Append(@"erARTransactionTemplateDetails_ProductUOMID, T1.MemberARTransactionTemplateDetai");
            builder.Append(@"ls_WarehouseID, T1.MemberARTransactionTemplateDetails_Units, T1.MemberARTransact");
            builder.Append(@"ionTemplateDetails_Cost, T1.MemberARTransactionTemplateDetails_Discount, T1.Memb");
            builder.Append(@"erARTransactionTemplateDetails_CustomerModelNo, T1.MemberARTransactionTemplateDe");
            builder.Append(@"tails_Note, T1.MemberARTransactionTemplateDetails_DropShip, T1.MemberARTransacti");
            builder.Append(@"onTemplateDetails_ParentDetailID, T1.MemberARTransactionTemplateDetails_PackageI");
            // The closing "D)" completes PackageID and ends the argument list. Fifteen arguments
            // precede FROM, and the inner SELECT must supply an alias for each of them.
            builder.Append(@"D)
    FROM (
        SELECT 
            T.ID AS MemberARTransactionTemplate");
            builder.Append(@"Details_ID, 
            T.Modified AS MemberARTransactionTemplateDetails_Modif");
            builder.Append(@"ied, 
            T.ModifiedByID AS MemberARTransactionTemplateDetails_Modified");
            builder.Append(@"ByID, 
            T.MemberARTransactionTemplateID AS MemberARTransactionTempla");
            builder.Append(@"teDetails_MemberARTransactionTemplateID, 
            T.ProductID AS MemberARTr");
            builder.Append(@"ansactionTemplateDetails_ProductID, 
            T.ProductUOMID AS MemberARTran");
            builder.Append(@"sactionTemplateDetails_ProductUOMID, 
            T.WarehouseID AS MemberARTran");
            builder.Append(@"sactionTemplateDetails_WarehouseID, 
            T.Units AS MemberARTransaction");
            builder.Append(@"TemplateDetails_Units, 
            T.Cost AS MemberARTransactionTemplateDetail");
            builder.Append(@"s_Cost, 
            T.Discount AS MemberARTransactionTemplateDetails_Discount,");
            builder.Append(@" 
            T.CustomerModelNo AS MemberARTransactionTemplateDetails_CustomerM");
            builder.Append(@"odelNo, 
            T.Note AS MemberARTransactionTemplateDetails_Note, 
     ");
            builder.Append(@"       T.DropShip AS MemberARTransactionTemplateDetails_DropShip, 
            ");
            builder.Append(@"T.ParentDetailID AS MemberARTransactionTemplateDetails_ParentDetailID, 
       ");
            builder.Append(@"     T.PackageID AS MemberARTransactionTemplateDetails_PackageID, 
            ");
            // The FROM source is ARTransactionTemplateDetails in the conceptual container, and "
            // T" in the next fragment supplies the alias that every T. column reference uses.
            builder.Append(@"True AS _from0
        FROM CallatorContainer.ARTransactionTemplateDetails AS");
            builder.Append(@" T
    ) AS T1");
            // The key names the store set MemberARTransactionTemplateDetails, which differs from
            // the source set named in the FROM clause.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberARTransactionTemplateDetails", builder.ToString());
        }

        /// <summary>
        /// Builds the MemberARTransactionTemplates store rows from the conceptual
        /// ARTransactionTemplates set. Several source columns are renamed: ContactID becomes
        /// MemberID, PersonID becomes MemberPersonID and ContactPaymentProfileID becomes
        /// MemberPaymentProfileID.
        /// </summary>
        private KeyValuePair<string, string> GetView219()
        {
            // This is the longest view, so its capacity hint (5138) is the largest. The fragments
            // again split identifiers, e.g. "_ModifiedB" + "yID".
            StringBuilder builder = new StringBuilder(5138);
            // Each fragment boundary can fall inside a name, so a search for a full column name
            // may miss it; search for a shorter piece of the name instead.
            builder.Append(@"
    SELECT VALUE -- Constructing MemberARTransactionTemplates
        [Callator");
            builder.Append(@".Store.MemberARTransactionTemplates](T1.MemberARTransactionTemplates_ID, T1.");
            builder.Append(@"MemberARTransactionTemplates_Modified, T1.MemberARTransactionTemplates_ModifiedB");
            builder.Append(@"yID, T1.MemberARTransactionTemplates_MemberID, T1.MemberARTransactionTemplates_T");
            builder.Append(@"emplateType, T1.MemberARTransactionTemplates_CreationDate, T1.MemberARTransactio");
            builder.Append(@"nTemplates_StartDate, T1.MemberARTransactionTemplates_EndDate, T1.MemberARTransa");
            builder.Append(@"ctionTemplates_Cycle, T1.MemberARTransactionTemplates_CompanyDivisionID, T1.Memb");
            builder.Append(@"erARTransactionTemplates_Note, T1.MemberARTransactionTemplates_SubTotal, T1.Memb");
            builder.Append(@"erARTransactionTemplates_Rounding, T1.MemberARTransactionTemplates_ShippingCost,");
            builder.Append(@" T1.MemberARTransactionTemplates_ExchangeRate, T1.MemberARTransactionTemplates_C");
            builder.Append(@"urrency, T1.MemberARTransactionTemplates_BillToAddress, T1.MemberARTransactionTe");
            builder.Append(@"mplates_ShipToAddress, T1.MemberARTransactionTemplates_ShipToAttention, T1.Membe");
            builder.Append(@"rARTransactionTemplates_ShipToIdentifier, T1.MemberARTransactionTemplates_ShipTo");
            builder.Append(@"Residential, T1.MemberARTransactionTemplates_ShipToRequireSignature, T1.MemberAR");
            builder.Append(@"TransactionTemplates_ShipToPhoneNo, T1.MemberARTransactionTemplates_PO, T1.Membe");
            builder.Append(@"rARTransactionTemplates_WarehouseID, T1.MemberARTransactionTemplates_MemberPerso");
            builder.Append(@"nID, T1.MemberARTransactionTemplates_FreightTermID, T1.MemberARTransactionTempla");
            builder.Append(@"tes_PaymentTermID, T1.MemberARTransactionTemplates_ThirdPartyBilling, T1.MemberA");
            builder.Append(@"RTransactionTemplates_ThirdPartyBillingAccountNo, T1.MemberARTransactionTemplate");
            builder.Append(@"s_ThirdPartyBillingAddress, T1.MemberARTransactionTemplates_FulFillmentDirection");
            builder.Append(@"s, T1.MemberARTransactionTemplates_ShippingMethodID, T1.MemberARTransactionTempl");
            builder.Append(@"ates_MemberPaymentProfileID, T1.MemberARTransactionTemplates_PaymentTypeID, T1.M");
            builder.Append(@"emberARTransactionTemplates_PaymentNote, T1.MemberARTransactionTemplates_SendMet");
            builder.Append(@"hod, T1.MemberARTransactionTemplates_SendEmailAddress, T1.MemberARTransactionTem");
            builder.Append(@"plates_RequireSignature)
    FROM (
        SELECT 
            T.ID AS Membe");
            builder.Append(@"rARTransactionTemplates_ID, 
            T.Modified AS MemberARTransactionTempl");
            builder.Append(@"ates_Modified, 
            T.ModifiedByID AS MemberARTransactionTemplates_Modi");
            // ContactID feeds the MemberID argument. This is one of the renames, so the store
            // column name does not appear in the source.
            builder.Append(@"fiedByID, 
            T.ContactID AS MemberARTransactionTemplates_MemberID, 
");
            // TemplateType is cast to Edm.Byte, while Cycle below is cast to Edm.Int32. Each cast
            // sets the type of the argument handed to the store constructor.
            builder.Append(@"            CAST(T.TemplateType AS [Edm.Byte]) AS MemberARTransactionTemplates_T");
            builder.Append(@"emplateType, 
            T.CreationDate AS MemberARTransactionTemplates_Creati");
            builder.Append(@"onDate, 
            T.StartDate AS MemberARTransactionTemplates_StartDate, 
 ");
            builder.Append(@"           T.EndDate AS MemberARTransactionTemplates_EndDate, 
            CAST");
            // The cast of Cycle to Edm.Int32 spans two fragments: "CAST" ends one Append and
            // "(T.Cycle" begins the next.
            builder.Append(@"(T.Cycle AS [Edm.Int32]) AS MemberARTransactionTemplates_Cycle, 
            T.");
            builder.Append(@"CompanyDivisionID AS MemberARTransactionTemplates_CompanyDivisionID, 
   ");
            builder.Append(@"         T.Note AS MemberARTransactionTemplates_Note, 
            T.SubTotal AS Memb");
            builder.Append(@"erARTransactionTemplates_SubTotal, 
            T.Rounding AS MemberARTransacti");
            builder.Append(@"onTemplates_Rounding, 
            T.ShippingCost AS MemberARTransactionTemplat");
            builder.Append(@"es_ShippingCost, 
            T.ExchangeRate AS MemberARTransactionTemplates_Ex");
            // These two Appends use regular strings with \r\n escapes, unlike the verbatim
            // fragments around them. Verbatim fragments take their line breaks from the source
            // file, whereas these always emit CR LF. Entity SQL treats either form as whitespace,
            // so the query means the same in both cases.
            builder.Append("changeRate, \r\n            T.Currency AS MemberARTransactionTemplates_Currency, \r");
            // The "\r" at the end of the previous fragment and the "\n" starting this one together
            // form a single line break.
            builder.Append("\n            T.BillToAddress AS MemberARTransactionTemplates_BillToAddress, \r\n  ");
            builder.Append(@"          T.ShipToAddress AS MemberARTransactionTemplates_ShipToAddress, 
     ");
            builder.Append(@"       T.ShipToAttention AS MemberARTransactionTemplates_ShipToAttention, 
    ");
            builder.Append(@"        T.ShipToIdentifier AS MemberARTransactionTemplates_ShipToIdentifier, 
 ");
            builder.Append(@"           T.ShipToResidential AS MemberARTransactionTemplates_ShipToResidential");
            builder.Append(@", 
            T.ShipToRequireSignature AS MemberARTransactionTemplates_ShipToR");
            builder.Append(@"equireSignature, 
            T.ShipToPhoneNo AS MemberARTransactionTemplates_S");
            builder.Append(@"hipToPhoneNo, 
            T.PO AS MemberARTransactionTemplates_PO, 
         ");
            builder.Append(@"   T.WarehouseID AS MemberARTransactionTemplates_WarehouseID, 
            T.Pe");
            builder.Append(@"rsonID AS MemberARTransactionTemplates_MemberPersonID, 
            T.FreightTe");
            builder.Append(@"rmID AS MemberARTransactionTemplates_FreightTermID, 
            T.PaymentTermI");
            builder.Append(@"D AS MemberARTransactionTemplates_PaymentTermID, 
            T.ThirdPartyBilli");
            builder.Append(@"ng AS MemberARTransactionTemplates_ThirdPartyBilling, 
            T.ThirdParty");
            builder.Append(@"BillingAccountNo AS MemberARTransactionTemplates_ThirdPartyBillingAccountNo, 
 ");
            builder.Append(@"           T.ThirdPartyBillingAddress AS MemberARTransactionTemplates_ThirdParty");
            // FulFillmentDirections is cast to Edm.Byte. Its alias keeps the same mixed-case
            // spelling as the constructor argument, and the two must match exactly for the
            // reference to resolve.
            builder.Append(@"BillingAddress, 
            CAST(T.FulFillmentDirections AS [Edm.Byte]) AS Mem");
            builder.Append(@"berARTransactionTemplates_FulFillmentDirections, 
            T.ShippingMethodI");
            builder.Append(@"D AS MemberARTransactionTemplates_ShippingMethodID, 
            T.ContactPayme");
            builder.Append(@"ntProfileID AS MemberARTransactionTemplates_MemberPaymentProfileID, 
          ");
            builder.Append(@"  T.PaymentTypeID AS MemberARTransactionTemplates_PaymentTypeID, 
            T");
            builder.Append(@".PaymentNote AS MemberARTransactionTemplates_PaymentNote, 
            CAST(T.S");
            builder.Append(@"endMethod AS [Edm.Byte]) AS MemberARTransactionTemplates_SendMethod, 
         ");
            builder.Append(@"   T.SendEmailAddress AS MemberARTransactionTemplates_SendEmailAddress, 
      ");
            builder.Append(@"      T.RequireSignature AS MemberARTransactionTemplates_RequireSignature, 
   ");
            // The inner SELECT ends here. Its FROM clause reads ARTransactionTemplates, and the
            // following fragment adds the alias T and closes the derived table T1.
            builder.Append(@"         True AS _from0
        FROM CallatorContainer.ARTransactionTemplates");
            builder.Append(@" AS T
    ) AS T1");
            // The key carries the Member prefix while the source set does not, so the key and FROM
            // name must be changed separately.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberARTransactionTemplates", builder.ToString());
        }

        /// <summary>
        /// Maps CompanyDivisionWebSiteLogs from the conceptual set of the same name. WebsiteID is
        /// renamed to CompanyDivisionWebsiteID and PersonID to MemberPersonID.
        /// </summary>
        private KeyValuePair<string, string> GetView220()
        {
            // 2342 is the initial capacity only; the content does not depend on it.
            StringBuilder builder = new StringBuilder(2342);
            builder.Append(@"
    SELECT VALUE -- Constructing CompanyDivisionWebSiteLogs
        [Callator");
            builder.Append(@".Store.CompanyDivisionWebSiteLogs](T1.CompanyDivisionWebSiteLogs_ID, T1.Compan");
            builder.Append(@"yDivisionWebSiteLogs_Modified, T1.CompanyDivisionWebSiteLogs_ModifiedByID, T1.Co");
            builder.Append(@"mpanyDivisionWebSiteLogs_CompanyDivisionWebsiteID, T1.CompanyDivisionWebSiteLogs");
            builder.Append(@"_MemberPersonID, T1.CompanyDivisionWebSiteLogs_IPAddress, T1.CompanyDivisionWebS");
            builder.Append(@"iteLogs_SessionID, T1.CompanyDivisionWebSiteLogs_HostName, T1.CompanyDivisionWeb");
            builder.Append(@"SiteLogs_Referrer, T1.CompanyDivisionWebSiteLogs_SearchString, T1.CompanyDivisio");
            builder.Append(@"nWebSiteLogs_LogType, T1.CompanyDivisionWebSiteLogs_ErrorNumber, T1.CompanyDivis");
            builder.Append(@"ionWebSiteLogs_Note, T1.CompanyDivisionWebSiteLogs_ItemID, T1.CompanyDivisionWeb");
            builder.Append(@"SiteLogs_PaidSearch, T1.CompanyDivisionWebSiteLogs_AdGroup, T1.CompanyDivisionWe");
            builder.Append(@"bSiteLogs_AdPosition, T1.CompanyDivisionWebSiteLogs_MatchType, T1.CompanyDivisio");
            builder.Append(@"nWebSiteLogs_Network)
    FROM (
        SELECT 
            T.ID AS CompanyD");
            builder.Append(@"ivisionWebSiteLogs_ID, 
            T.Modified AS CompanyDivisionWebSiteLogs_Mo");
            builder.Append(@"dified, 
            T.ModifiedByID AS CompanyDivisionWebSiteLogs_ModifiedByID,");
            // WebsiteID feeds the CompanyDivisionWebsiteID argument. The "D" that completes the
            // alias starts the next fragment.
            builder.Append(@" 
            T.WebsiteID AS CompanyDivisionWebSiteLogs_CompanyDivisionWebsiteI");
            builder.Append(@"D, 
            T.PersonID AS CompanyDivisionWebSiteLogs_MemberPersonID, 
    ");
            builder.Append(@"        T.IPAddress AS CompanyDivisionWebSiteLogs_IPAddress, 
            T.Ses");
            builder.Append(@"sionID AS CompanyDivisionWebSiteLogs_SessionID, 
            T.HostName AS Comp");
            builder.Append(@"anyDivisionWebSiteLogs_HostName, 
            T.Referrer AS CompanyDivisionWebS");
            builder.Append(@"iteLogs_Referrer, 
            T.SearchString AS CompanyDivisionWebSiteLogs_Sea");
            // LogType is cast to Edm.Int32, and MatchType is cast to Edm.Byte further down. These
            // are the only two type changes in this view.
            builder.Append(@"rchString, 
            CAST(T.LogType AS [Edm.Int32]) AS CompanyDivisionWebSit");
            builder.Append(@"eLogs_LogType, 
            T.ErrorNumber AS CompanyDivisionWebSiteLogs_ErrorNu");
            builder.Append(@"mber, 
            T.Note AS CompanyDivisionWebSiteLogs_Note, 
            T.I");
            builder.Append(@"temID AS CompanyDivisionWebSiteLogs_ItemID, 
            T.PaidSearch AS Compan");
            builder.Append(@"yDivisionWebSiteLogs_PaidSearch, 
            T.AdGroup AS CompanyDivisionWebSi");
            builder.Append(@"teLogs_AdGroup, 
            T.AdPosition AS CompanyDivisionWebSiteLogs_AdPosit");
            // MatchType's cast and its alias are split across two Appends; the alias ends with
            // "_MatchType" in the following fragment.
            builder.Append(@"ion, 
            CAST(T.MatchType AS [Edm.Byte]) AS CompanyDivisionWebSiteLogs");
            builder.Append(@"_MatchType, 
            T.Network AS CompanyDivisionWebSiteLogs_Network, 
   ");
            // The FROM set name CompanyDivisionWebSiteLogs is split as "CompanyDivisionWebSite"
            // plus "Logs".
            builder.Append(@"         True AS _from0
        FROM CallatorContainer.CompanyDivisionWebSite");
            builder.Append(@"Logs AS T
    ) AS T1");
            // Returns the store set name together with the fully joined query text.
            return new KeyValuePair<string, string>("CallatorStoreContainer.CompanyDivisionWebSiteLogs", builder.ToString());
        }

        /// <summary>
        /// Builds MemberPaymentProfiles from the conceptual ContactPaymentProfiles set, so the
        /// store and source set names differ.
        /// </summary>
        private KeyValuePair<string, string> GetView221()
        {
            // ContactID becomes MemberID and ContactPersonID becomes MemberPersonID. MapType is
            // cast to Edm.Int32. The other nine columns pass through unchanged under a
            // MemberPaymentProfiles_ prefix.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberPaymentProfiles", @"
    SELECT VALUE -- Constructing MemberPaymentProfiles
        [Callator.Store.MemberPaymentProfiles](T1.MemberPaymentProfiles_ID, T1.MemberPaymentProfiles_Modified, T1.MemberPaymentProfiles_ModifiedByID, T1.MemberPaymentProfiles_PaymentServiceID, T1.MemberPaymentProfiles_MemberID, T1.MemberPaymentProfiles_MemberPersonID, T1.MemberPaymentProfiles_Description, T1.MemberPaymentProfiles_MapType, T1.MemberPaymentProfiles_Custom1, T1.MemberPaymentProfiles_Custom2, T1.MemberPaymentProfiles_Storage1, T1.MemberPaymentProfiles_ExpiresOn)
    FROM (
        SELECT 
            T.ID AS MemberPaymentProfiles_ID, 
            T.Modified AS MemberPaymentProfiles_Modified, 
            T.ModifiedByID AS MemberPaymentProfiles_ModifiedByID, 
            T.PaymentServiceID AS MemberPaymentProfiles_PaymentServiceID, 
            T.ContactID AS MemberPaymentProfiles_MemberID, 
            T.ContactPersonID AS MemberPaymentProfiles_MemberPersonID, 
            T.Description AS MemberPaymentProfiles_Description, 
            CAST(T.MapType AS [Edm.Int32]) AS MemberPaymentProfiles_MapType, 
            T.Custom1 AS MemberPaymentProfiles_Custom1, 
            T.Custom2 AS MemberPaymentProfiles_Custom2, 
            T.Storage1 AS MemberPaymentProfiles_Storage1, 
            T.ExpiresOn AS MemberPaymentProfiles_ExpiresOn, 
            True AS _from0
        FROM CallatorContainer.ContactPaymentProfiles AS T
    ) AS T1");
        }

        /// <summary>
        /// Maps RecurringInvoiceRunDetails from the conceptual set of the same name.
        /// </summary>
        private KeyValuePair<string, string> GetView222()
        {
            // ARTransactionTemplateID feeds the MemberARTransactionTemplateID argument, the sixth
            // and last; no column in this view is cast.
            return new KeyValuePair<string, string>("CallatorStoreContainer.RecurringInvoiceRunDetails", @"
    SELECT VALUE -- Constructing RecurringInvoiceRunDetails
        [Callator.Store.RecurringInvoiceRunDetails](T1.RecurringInvoiceRunDetails_ID, T1.RecurringInvoiceRunDetails_Modified, T1.RecurringInvoiceRunDetails_ModifiedByID, T1.RecurringInvoiceRunDetails_RecurringInvoiceRunID, T1.RecurringInvoiceRunDetails_InvoiceID, T1.RecurringInvoiceRunDetails_MemberARTransactionTemplateID)
    FROM (
        SELECT 
            T.ID AS RecurringInvoiceRunDetails_ID, 
            T.Modified AS RecurringInvoiceRunDetails_Modified, 
            T.ModifiedByID AS RecurringInvoiceRunDetails_ModifiedByID, 
            T.RecurringInvoiceRunID AS RecurringInvoiceRunDetails_RecurringInvoiceRunID, 
            T.InvoiceID AS RecurringInvoiceRunDetails_InvoiceID, 
            T.ARTransactionTemplateID AS RecurringInvoiceRunDetails_MemberARTransactionTemplateID, 
            True AS _from0
        FROM CallatorContainer.RecurringInvoiceRunDetails AS T
    ) AS T1");
        }

        /// <summary>
        /// Maps RecurringInvoiceRuns from the same-named conceptual set; all eight columns are
        /// copied with no cast or rename.
        /// </summary>
        private KeyValuePair<string, string> GetView223()
        {
            // Every alias uses the RecurringInvoiceRuns_ prefix, and the outer list takes them in
            // the same order the inner SELECT defines them.
            return new KeyValuePair<string, string>("CallatorStoreContainer.RecurringInvoiceRuns", @"
    SELECT VALUE -- Constructing RecurringInvoiceRuns
        [Callator.Store.RecurringInvoiceRuns](T1.RecurringInvoiceRuns_ID, T1.RecurringInvoiceRuns_Modified, T1.RecurringInvoiceRuns_ModifiedByID, T1.RecurringInvoiceRuns_RunDate, T1.RecurringInvoiceRuns_AsOf, T1.RecurringInvoiceRuns_RunByID, T1.RecurringInvoiceRuns_InvoiceDate, T1.RecurringInvoiceRuns_Notes)
    FROM (
        SELECT 
            T.ID AS RecurringInvoiceRuns_ID, 
            T.Modified AS RecurringInvoiceRuns_Modified, 
            T.ModifiedByID AS RecurringInvoiceRuns_ModifiedByID, 
            T.RunDate AS RecurringInvoiceRuns_RunDate, 
            T.AsOf AS RecurringInvoiceRuns_AsOf, 
            T.RunByID AS RecurringInvoiceRuns_RunByID, 
            T.InvoiceDate AS RecurringInvoiceRuns_InvoiceDate, 
            T.Notes AS RecurringInvoiceRuns_Notes, 
            True AS _from0
        FROM CallatorContainer.RecurringInvoiceRuns AS T
    ) AS T1");
        }

        /// <summary>
        /// Maps CustomReports from the same-named conceptual set; EmployeeID is the only renamed
        /// column and becomes the UserID argument.
        /// </summary>
        private KeyValuePair<string, string> GetView224()
        {
            // The fourteen arguments are bound by position. The UserID alias, filled from
            // EmployeeID, is the fourth argument, and Description is the last. No column is cast,
            // so each value keeps its source type.
            return new KeyValuePair<string, string>("CallatorStoreContainer.CustomReports", @"
    SELECT VALUE -- Constructing CustomReports
        [Callator.Store.CustomReports](T1.CustomReports_ID, T1.CustomReports_Modified, T1.CustomReports_ModifiedByID, T1.CustomReports_UserID, T1.CustomReports_Name, T1.CustomReports_Private, T1.CustomReports_Report, T1.CustomReports_SelectedTemplate, T1.CustomReports_SQLQuery, T1.CustomReports_Filter, T1.CustomReports_OrderBy, T1.CustomReports_Override, T1.CustomReports_CompanyDivisionID, T1.CustomReports_Description)
    FROM (
        SELECT 
            T.ID AS CustomReports_ID, 
            T.Modified AS CustomReports_Modified, 
            T.ModifiedByID AS CustomReports_ModifiedByID, 
            T.EmployeeID AS CustomReports_UserID, 
            T.Name AS CustomReports_Name, 
            T.Private AS CustomReports_Private, 
            T.Report AS CustomReports_Report, 
            T.SelectedTemplate AS CustomReports_SelectedTemplate, 
            T.SQLQuery AS CustomReports_SQLQuery, 
            T.Filter AS CustomReports_Filter, 
            T.OrderBy AS CustomReports_OrderBy, 
            T.Override AS CustomReports_Override, 
            T.CompanyDivisionID AS CustomReports_CompanyDivisionID, 
            T.Description AS CustomReports_Description, 
            True AS _from0
        FROM CallatorContainer.CustomReports AS T
    ) AS T1");
        }
    }
}
