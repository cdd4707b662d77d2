/*
 * Supplies Entity Framework mapping views as Entity SQL text. Each of the three methods builds a
 * query in a StringBuilder and returns the qualified name of a CallatorContainer entity set paired
 * with that query. Each query reads one CallatorStoreContainer table and constructs the set's
 * entities from it. All three queries share one shape: an inner SELECT renames each store column
 * to an alias prefixed with the entity name, and an outer SELECT VALUE passes those aliases by
 * position to the entity type's constructor. The methods read no fields and keep no state, so they
 * can run in any order and as often as needed. Every call yields the same text.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    using System.Data.Mapping;
    using System.Data.Metadata.Edm;
    
    
    /// <summary>
    /// Implements a mapping view cache
    /// </summary>
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
        /// <summary>
        /// Builds the ContactSet view from the Members store table. Most columns pass through under
        /// their own name plus the Contact_ prefix, but several are renamed on the way. OwnerID
        /// becomes SalesRepID, ContactStatus becomes ContactStatusID, the three UPS columns become
        /// ThirdParty properties, and CallLogTemplateID becomes CallLogEmailTemplateID. A property
        /// name therefore does not always reveal its store column.
        /// </summary>
        private KeyValuePair<string, string> GetView240()
        {
            // The capacity only presizes the buffer. If the appended text runs longer the builder
            // grows, and if shorter the slack is unused. The number has no effect on the returned
            // string and need not track edits to the query.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(11952);
            // The leading line break and all the indentation are formatting only. Entity SQL
            // treats them as whitespace between tokens.
            builder.Append("\r\n");
            // The text after -- is an Entity SQL comment that runs to the end of the line. The
            // trailing \r\n in this literal is therefore required: without it the comment would
            // absorb the constructor call appended next and the query would lose its projection.
            builder.Append("    SELECT VALUE -- Constructing ContactSet\r\n");
            // Arguments to the Callator.Contact constructor are matched by position, not by
            // name. Their order must follow the property order of the Contact type, or values land
            // in the wrong properties or the view fails to validate.
            builder.Append("        [Callator.Contact](T1.Contact_ID, T1.Contact_Modified, T1.Contact_ModifiedByID, T1.Conta" +
                    "ct_SalesRepID, T1.Contact_TerritoryID, T1.Contact_ParentCompanyID, T1.Contact_EnquiryI" +
                    "D, T1.Contact_SourceID, T1.Contact_ReferredToID, T1.Contact_OfficeTypeID, T1.Contact_" +
                    "IdentifierNo, T1.Contact_ContactType, T1.Contact_Name, T1.Contact_Individual, T1.Contac" +
                    "t_Address, T1.Contact_Notes, T1.Contact_Phone1, T1.Contact_Phone1Ext, T1.Contact_Phone" +
                    "2, T1.Contact_Phone2Ext, T1.Contact_Fax1, T1.Contact_Fax2, T1.Contact_Cell, T1.Contact" +
                    "_Pager, T1.Contact_PagerExt, T1.Contact_Email, T1.Contact_SiteURL, T1.Contact_Private," +
                    " T1.Contact_TollFree, T1.Contact_SecondaryAddress, T1.Contact_SecondaryPhone1, T1.Conta" +
                    "ct_SecondaryPhone1Ext, T1.Contact_SecondaryPhone2, T1.Contact_SecondaryPhone2Ext, T1." +
                    "Contact_SecondaryFax1, T1.Contact_SecondaryFax2, T1.Contact_SecondaryCell, T1.Contact_S" +
                    "econdaryPager, T1.Contact_SecondaryPagerExt, T1.Contact_SecondaryTollFree, T1.Contact_U" +
                    "seSecondary, T1.Contact_OpenDate, T1.Contact_CloseDate, T1.Contact_SourceDetails, T1.Cont" +
                    "act_Processed, T1.Contact_ProcessDate, T1.Contact_LeadDetails, T1.Contact_MassConvert," +
                    " T1.Contact_DateOfEntry, T1.Contact_Alias, T1.Contact_YearFounded, T1.Contact_OwnerShipT" +
                    "ype, T1.Contact_Owners, T1.Contact_Siblings, T1.Contact_Goals, T1.Contact_AcceptLeads, T" +
                    "1.Contact_InactivationDate, T1.Contact_EnteredBy, T1.Contact_CreditLimit, T1.Contact_Ticke" +
                    "rSymbol, T1.Contact_ShippingMethodID, T1.Contact_LeadRating, T1.Contact_IndustryID, T1.C" +
                    "ontact_SICCode, T1.Contact_PaymentTermsID, T1.Contact_NoOfEmployees, T1.Contact_ContactM" +
                    "ethod, T1.Contact_EstAnualRevenue, T1.Contact_FreightTermsID, T1.Contact_ShippingAccount" +
                    "No, T1.Contact_CompanyDivisionID, T1.Contact_ShippingAddress, T1.Contact_DefaultCreditCar" +
                    "dName, T1.Contact_DefaultCreditCardExpiry, T1.Contact_DefaultCreditCardNo, T1.Contact_Cor" +
                    "respondsAs, T1.Contact_PlainTextOnly, T1.Contact_ContactStatusID, T1.Contact_NoLocations");
            // The literals are split at arbitrary points, often inside an identifier, so the unit
            // of meaning is the concatenation of all appends, not any single literal. This call
            // ends the constructor argument list and opens WITH RELATIONSHIP(CREATEREF(. That text
            // stays incomplete until the next append supplies the rest. Moving or dropping any
            // append, or editing one half of a split name, breaks the query.
            builder.Append(", T1.Contact_EstAnualLocalRevenue, T1.Contact_CountyGeoCode, T1.Contact_GeoCode," +
                    " T1.Contact_NAICS, T1.Contact_ThirdNAICS, T1.Contact_SecondaryNAICS, T1.Contact_Second" +
                    "arySICCode, T1.Contact_ThirdSICCode, T1.Contact_County, T1.Contact_SalesRange, T1.Contact" +
                    "_NoOfEmployeesTotal, T1.Contact_MetroData, T1.Contact_FIPSCode, T1.Contact_CompanyDescri" +
                    "ption, T1.Contact_SqFootage, T1.Contact_BDCRepID, T1.Contact_ProbabilityID, T1.Contact_" +
                    "SupportStatusID, T1.Contact_ReferredByID, T1.Contact_ZipCode, T1.Contact_Deleted, T1.Con" +
                    "tact_ShippingNo, T1.Contact_QualityPreferences, T1.Contact_APCreditLimit, T1.Contact_APFre" +
                    "ightTerms, T1.Contact_APShippingMethodID, T1.Contact_InvoiceReportID, T1.Contact_OrderRep" +
                    "ortID, T1.Contact_OrderStatusEmail, T1.Contact_OrderStatusEmailTemplateID, T1.Contact_Pac" +
                    "kingSlipReportID, T1.Contact_QuoteReportID, T1.Contact_ShipmentStatusEmail, T1.Contact_Sh" +
                    "ipmentStatusEmailTemplateID, T1.Contact_ThirdPartyAccountNo, T1.Contact_ThirdPartyBilling" +
                    "Address, T1.Contact_ThirdPartyBillingEnabled, T1.Contact_DefaultCurrency, T1.Contact_Defau" +
                    "ltWarehouseID, T1.Contact_InvoiceReseller, T1.Contact_ImporterSourceCode, T1.Contact_Impo" +
                    "rterCustomerRef, T1.Contact_CategoryID, T1.Contact_SupplierPaymentTypeID, T1.Contact_Price" +
                    "ListID, T1.Contact_ThirdPartyBillingShippingServiceType, T1.Contact_CreateBillOnReceiveShi" +
                    "pment, T1.Contact_SupplierPaymentTermsID, T1.Contact_SupplierMinOrderQty, T1.Contact_Suppl" +
                    "ierMinOrderWeight, T1.Contact_SupplierMinOrderValue, T1.Contact_Twitter, T1.Contact_Faceboo" +
                    "k, T1.Contact_LinkedIn, T1.Contact_CallLogEmailTemplateID, T1.Contact_CallLogEmailAddress, " +
                    "T1.Contact_AddToOpenInvoiceOnOrderOrShip, T1.Contact_BrandShippingLabelsForDropShip, T1.Con" +
                    "tact_AddressCounty, T1.Contact_SecondaryAddressCounty) WITH \r\n        RELATIONSHIP(CREATEREF(");
            // The WITH clause gives each Contact a reference to the PriceList entity whose key is
            // that row's DiscountPriceListID, read through the alias
            // PriceListContact1_PriceList_ID. Contact is the from role and PriceList the to role
            // of the PriceListContact1 association. ROW holds a single column, so it must match a
            // one-property key on PriceList. This link is separate from Contact_PriceListID, which
            // carries the store's PriceListID column as an ordinary scalar property. MemberType is
            // wrapped in CAST so the store value becomes the ContactTypes enum type expected by
            // the ContactType property.
            builder.Append("CallatorContainer.PriceListSet, ROW(T1.PriceListContact1_PriceList_ID),[Callator" +
                    ".PriceList]),[Callator.PriceListContact1],Contact,PriceList) \r\n    FROM (\r\n      " +
                    "  SELECT \r\n            T.ID AS Contact_ID, \r\n            T.Modified AS Contact_Modif" +
                    "ied, \r\n            T.ModifiedByID AS Contact_ModifiedByID, \r\n            T.OwnerID AS Con" +
                    "tact_SalesRepID, \r\n            T.TerritoryID AS Contact_TerritoryID, \r\n            T.Parent" +
                    "CompanyID AS Contact_ParentCompanyID, \r\n            T.EnquiryID AS Contact_EnquiryID, \r\n     " +
                    "       T.SourceID AS Contact_SourceID, \r\n            T.ReferredToID AS Contact_Refe" +
                    "rredToID, \r\n            T.OfficeTypeID AS Contact_OfficeTypeID, \r\n            T.Identifier" +
                    "No AS Contact_IdentifierNo, \r\n            CAST(T.MemberType AS [Callator.ContactTypes]) AS" +
                    " Contact_ContactType, \r\n            T.Name AS Contact_Name, \r\n            T.Individual AS Cont" +
                    "act_Individual, \r\n            T.Address AS Contact_Address, \r\n            T.Notes AS Contact_No");
            // Every alias in this inner select must match a name in the constructor list exactly,
            // because the outer query reads T1 only through these aliases. Contact_Notes, for
            // example, is spelled as Contact_No at the end of the previous append and tes at the
            // start of this one. A rename has to be made in both places, the alias here and the
            // argument above, or the outer query will refer to a column T1 does not have.
            builder.Append("tes, \r\n            T.Phone1 AS Contact_Phone1, \r\n            T.Phone1Ext AS Contact_Pho" +
                    "ne1Ext, \r\n            T.Phone2 AS Contact_Phone2, \r\n            T.Phone2Ext AS Contact_Phon" +
                    "e2Ext, \r\n            T.Fax1 AS Contact_Fax1, \r\n            T.Fax2 AS Contact_Fax2, \r\n            " +
                    "T.Cell AS Contact_Cell, \r\n            T.Pager AS Contact_Pager, \r\n            T.PagerExt A" +
                    "S Contact_PagerExt, \r\n            T.Email AS Contact_Email, \r\n            T.SiteURL AS Cont" +
                    "act_SiteURL, \r\n            T.Private AS Contact_Private, \r\n            T.TollFree AS Contact" +
                    "_TollFree, \r\n            T.SecondaryAddress AS Contact_SecondaryAddress, \r\n            T.SecondaryP" +
                    "hone1 AS Contact_SecondaryPhone1, \r\n            T.SecondaryPhone1Ext AS Contact_SecondaryPho" +
                    "ne1Ext, \r\n            T.SecondaryPhone2 AS Contact_SecondaryPhone2, \r\n            T.SecondaryPho" +
                    "ne2Ext AS Contact_SecondaryPhone2Ext, \r\n            T.SecondaryFax1 AS Contact_SecondaryFax1," +
                    " \r\n            T.SecondaryFax2 AS Contact_SecondaryFax2, \r\n            T.SecondaryCell AS Conta" +
                    "ct_SecondaryCell, \r\n            T.SecondaryPager AS Contact_SecondaryPager, \r\n            T.Seconda");
            // These date, flag and text columns are projected without CAST; in this view only
            // MemberType is converted. Their store types are therefore used as they come when
            // filling the matching Contact properties.
            builder.Append("ryPagerExt AS Contact_SecondaryPagerExt, \r\n            T.SecondaryTollFree AS Contact_S" +
                    "econdaryTollFree, \r\n            T.UseSecondary AS Contact_UseSecondary, \r\n            T.OpenDate" +
                    " AS Contact_OpenDate, \r\n            T.CloseDate AS Contact_CloseDate, \r\n            T.Source" +
                    "Details AS Contact_SourceDetails, \r\n            T.Processed AS Contact_Processed, \r\n            " +
                    "T.ProcessDate AS Contact_ProcessDate, \r\n            T.LeadDetails AS Contact_LeadDetails, \r" +
                    "\n            T.MassConvert AS Contact_MassConvert, \r\n            T.DateOfEntry AS Contact_D" +
                    "ateOfEntry, \r\n            T.Alias AS Contact_Alias, \r\n            T.YearFounded AS Contact_Y" +
                    "earFounded, \r\n            T.OwnerShipType AS Contact_OwnerShipType, \r\n            T.Owners " +
                    "AS Contact_Owners, \r\n            T.Siblings AS Contact_Siblings, \r\n            T.Goals AS C" +
                    "ontact_Goals, \r\n            T.AcceptLeads AS Contact_AcceptLeads, \r\n            T.Inactiva");
            // Credit card, payment, shipping and industry columns map one to one here. Each keeps
            // its store name with only the Contact_ prefix added, so for these the store column
            // can be found by stripping the prefix.
            builder.Append("tionDate AS Contact_InactivationDate, \r\n            T.EnteredBy AS Contact_EnteredBy, " +
                    "\r\n            T.CreditLimit AS Contact_CreditLimit, \r\n            T.TickerSymbol AS Contact" +
                    "_TickerSymbol, \r\n            T.ShippingMethodID AS Contact_ShippingMethodID, \r\n            T.Lead" +
                    "Rating AS Contact_LeadRating, \r\n            T.IndustryID AS Contact_IndustryID, \r\n            T." +
                    "SICCode AS Contact_SICCode, \r\n            T.PaymentTermsID AS Contact_PaymentTermsID, \r\n " +
                    "           T.NoOfEmployees AS Contact_NoOfEmployees, \r\n            T.ContactMethod AS Con" +
                    "tact_ContactMethod, \r\n            T.EstAnualRevenue AS Contact_EstAnualRevenue, \r\n       " +
                    "     T.FreightTermsID AS Contact_FreightTermsID, \r\n            T.ShippingAccountNo AS Cont" +
                    "act_ShippingAccountNo, \r\n            T.CompanyDivisionID AS Contact_CompanyDivisionID, \r\n      " +
                    "      T.ShippingAddress AS Contact_ShippingAddress, \r\n            T.DefaultCreditCardName" +
                    " AS Contact_DefaultCreditCardName, \r\n            T.DefaultCreditCardExpiry AS Contact_Defaul" +
                    "tCreditCardExpiry, \r\n            T.DefaultCreditCardNo AS Contact_DefaultCreditCardNo, \r\n      " +
                    "      T.CorrespondsAs AS Contact_CorrespondsAs, \r\n            T.PlainTextOnly AS Contact_Pla");
            // ContactStatus is one of the renamed columns: it fills the ContactStatusID property.
            // Searching the store table for a ContactStatusID column will not find it. The
            // geographic and classification codes that follow (NAICS, SIC, FIPS) keep their names.
            builder.Append("inTextOnly, \r\n            T.ContactStatus AS Contact_ContactStatusID, \r\n            T.NoLocati" +
                    "ons AS Contact_NoLocations, \r\n            T.EstAnualLocalRevenue AS Contact_EstAnualLocalRevenu" +
                    "e, \r\n            T.CountyGeoCode AS Contact_CountyGeoCode, \r\n            T.GeoCode AS Conta" +
                    "ct_GeoCode, \r\n            T.NAICS AS Contact_NAICS, \r\n            T.ThirdNAICS AS Contact" +
                    "_ThirdNAICS, \r\n            T.SecondaryNAICS AS Contact_SecondaryNAICS, \r\n            T.SecondarySIC" +
                    "Code AS Contact_SecondarySICCode, \r\n            T.ThirdSICCode AS Contact_ThirdSICCode, \r\n        " +
                    "    T.County AS Contact_County, \r\n            T.SalesRange AS Contact_SalesRange, \r\n         " +
                    "   T.NoOfEmployeesTotal AS Contact_NoOfEmployeesTotal, \r\n            T.MetroData AS Contac" +
                    "t_MetroData, \r\n            T.FIPSCode AS Contact_FIPSCode, \r\n            T.CompanyDescriptio");
            // ReferredByID and ReferredToID are distinct columns feeding distinct scalar
            // properties. Neither becomes a relationship in this view; only DiscountPriceListID is
            // turned into a reference through CREATEREF.
            builder.Append("n AS Contact_CompanyDescription, \r\n            T.SqFootage AS Contact_SqFootage, \r\n            " +
                    "T.BDCRepID AS Contact_BDCRepID, \r\n            T.ProbabilityID AS Contact_ProbabilityID, \r" +
                    "\n            T.SupportStatusID AS Contact_SupportStatusID, \r\n            T.ReferredByID AS C" +
                    "ontact_ReferredByID, \r\n            T.ZipCode AS Contact_ZipCode, \r\n            T.Deleted AS C" +
                    "ontact_Deleted, \r\n            T.ShippingNo AS Contact_ShippingNo, \r\n            T.QualityPrefer" +
                    "ences AS Contact_QualityPreferences, \r\n            T.APCreditLimit AS Contact_APCreditLimit, \r" +
                    "\n            T.APFreightTerms AS Contact_APFreightTerms, \r\n            T.APShippingMethodID A" +
                    "S Contact_APShippingMethodID, \r\n            T.InvoiceReportID AS Contact_InvoiceReportID, \r\n   " +
                    "         T.OrderReportID AS Contact_OrderReportID, \r\n            T.OrderStatusEmail AS Conta" +
                    "ct_OrderStatusEmail, \r\n            T.OrderStatusEmailTemplateID AS Contact_OrderStatusEmailTempl" +
                    "ateID, \r\n            T.PackingSlipReportID AS Contact_PackingSlipReportID, \r\n            T.QuoteR" +
                    "eportID AS Contact_QuoteReportID, \r\n            T.ShipmentStatusEmail AS Contact_ShipmentStatus" +
                    "Email, \r\n            T.ShipmentStatusEmailTemplateID AS Contact_ShipmentStatusEmailTemplateID");
            // Three columns here feed properties of a different name: UPSAccountNo feeds
            // Contact_ThirdPartyAccountNo, UPSBillingAddress feeds
            // Contact_ThirdPartyBillingAddress, and UPSThirdPartyBillingEnabled feeds
            // Contact_ThirdPartyBillingEnabled. CallLogTemplateID likewise feeds
            // Contact_CallLogEmailTemplateID. DiscountPriceListID is projected only under the
            // relationship alias the CREATEREF above consumes. The inner select has no WHERE
            // clause, so each Members row yields exactly one Contact.
            builder.Append(", \r\n            T.UPSAccountNo AS Contact_ThirdPartyAccountNo, \r\n            T.UPSBillingAddr" +
                    "ess AS Contact_ThirdPartyBillingAddress, \r\n            T.UPSThirdPartyBillingEnabled AS Conta" +
                    "ct_ThirdPartyBillingEnabled, \r\n            T.DefaultCurrency AS Contact_DefaultCurrency, \r\n        " +
                    "    T.DefaultWarehouseID AS Contact_DefaultWarehouseID, \r\n            T.InvoiceReseller AS Cont" +
                    "act_InvoiceReseller, \r\n            T.ImporterSourceCode AS Contact_ImporterSourceCode, \r\n         " +
                    "   T.ImporterCustomerRef AS Contact_ImporterCustomerRef, \r\n            T.CategoryID AS Contac" +
                    "t_CategoryID, \r\n            T.SupplierPaymentTypeID AS Contact_SupplierPaymentTypeID, \r\n            T" +
                    ".PriceListID AS Contact_PriceListID, \r\n            T.ThirdPartyBillingShippingServiceType AS Conta" +
                    "ct_ThirdPartyBillingShippingServiceType, \r\n            T.CreateBillOnReceiveShipment AS Contac" +
                    "t_CreateBillOnReceiveShipment, \r\n            T.SupplierPaymentTermsID AS Contact_SupplierPaymentTer" +
                    "msID, \r\n            T.SupplierMinOrderQty AS Contact_SupplierMinOrderQty, \r\n            T.Supplier" +
                    "MinOrderWeight AS Contact_SupplierMinOrderWeight, \r\n            T.SupplierMinOrderValue AS Conta" +
                    "ct_SupplierMinOrderValue, \r\n            T.Twitter AS Contact_Twitter, \r\n            T.Faceboo" +
                    "k AS Contact_Facebook, \r\n            T.LinkedIn AS Contact_LinkedIn, \r\n            T.CallLogTemplateI" +
                    "D AS Contact_CallLogEmailTemplateID, \r\n            T.CallLogEmailAddress AS Contact_CallLogEmail" +
                    "Address, \r\n            T.AddToOpenInvoiceOnOrderOrShip AS Contact_AddToOpenInvoiceOnOrderOrShi" +
                    "p, \r\n            T.BrandShippingLabelsForDropShip AS Contact_BrandShippingLabelsForDropShip, \r\n  " +
                    "          T.AddressCounty AS Contact_AddressCounty, \r\n            T.SecondaryAddressCounty" +
                    " AS Contact_SecondaryAddressCounty, \r\n            True AS _from0, \r\n            T.DiscountPrice" +
                    "ListID AS PriceListContact1_PriceList_ID\r\n        FROM CallatorStoreContainer.Members AS " +
                    "T\r\n    ) AS T1");
            // The key is the container-qualified name of the entity set whose contents this query
            // defines, and the value is the whole query assembled from every append above.
            return new KeyValuePair<string, string>("CallatorContainer.ContactSet", builder.ToString());
        }
        
        /// <summary>
        /// Builds the CompanySet view from the Companies store table. Every column maps to the
        /// property of the same name with only the Company_ prefix added. There is no CAST and no
        /// WITH RELATIONSHIP clause. Adding a property means adding an alias to the inner select
        /// and an argument at the matching position in the constructor list.
        /// </summary>
        private KeyValuePair<string, string> GetView241()
        {
            // A smaller presize for a shorter query. As in the other methods, it affects
            // allocation only, not the resulting text.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(4610);
            // The leading line break is formatting only and carries no meaning in Entity SQL.
            builder.Append("\r\n");
            // As in the Contact view, the trailing line break ends the Entity SQL comment before
            // the constructor text is appended.
            builder.Append("    SELECT VALUE -- Constructing CompanySet\r\n");
            // Constructor arguments are positional and must follow the property order of
            // Callator.Company. The inner select must supply every alias listed here.
            builder.Append("        [Callator.Company](T1.Company_ID, T1.Company_Modified, T1.Company_ModifiedByI" +
                    "D, T1.Company_Name, T1.Company_Logo, T1.Company_Address, T1.Company_Phone1, T1.Company" +
                    "_Phone1Ext, T1.Company_Phone2, T1.Company_Phone2Ext, T1.Company_TollFree, T1.Company_Fax" +
                    "1, T1.Company_Fax2, T1.Company_SecondaryAddress, T1.Company_SecondaryPhone1, T1.Company" +
                    "_SecondaryPhone1Ext, T1.Company_SecondaryPhone2, T1.Company_SecondaryPhone2Ext, T1.Comp" +
                    "any_SecondaryTollFree, T1.Company_SecondaryFax1, T1.Company_SecondaryFax2, T1.Company_T" +
                    "imeZone, T1.Company_Email, T1.Company_WebSite, T1.Company_Notes, T1.Company_InvoiceCount," +
                    " T1.Company_SyncWebServiceURL, T1.Company_QuoteCount, T1.Company_OrderCount, T1.Compan" +
                    "y_POCount, T1.Company_MainImageMaxWidth, T1.Company_MainImageMaxHeight, T1.Company_IG" +
                    "IMaxWidth, T1.Company_IGIMaxHeight, T1.Company_ReleaseImageMaxWidth, T1.Company_ReleaseIm" +
                    "ageMaxHeight, T1.Company_CallText, T1.Company_ShowSpecifications, T1.Company_ShowAcce" +
                    "ssories, T1.Company_ShowImageGallery, T1.Company_ShowDocuments, T1.Company_ProductDis" +
                    "playLayout, T1.Company_ProductListDisplayLayout, T1.Company_CategoryImageMaxWidth, T1." +
                    "Company_CategoryImageMaxHeight, T1.Company_YesText, T1.Company_NoText, T1.Company_WorkO" +
                    "rderCount, T1.Company_ContactAccountCount, T1.Company_JournalEntryCount, T1.Company_Sh" +
                    "owRequestInfo, T1.Company_KnowledgeBaseHomePage, T1.Company_DimensionalUnits, T1.Comp" +
                    "any_MassUnits, T1.Company_BaseImagePath)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS Com" +
                    "pany_ID, \r\n            T.Modified AS Company_Modified, \r\n            T.ModifiedByID AS C" +
                    "ompany_ModifiedByID, \r\n            T.Name AS Company_Name, \r\n            T.Logo AS Company_" +
                    "Logo, \r\n            T.Address AS Company_Address, \r\n            T.Phone1 AS Company_Phone1, " +
                    "\r\n            T.Phone1Ext AS Company_Phone1Ext, \r\n            T.Phone2 AS Company_Phone2, \r\n     " +
                    "       T.Phone2Ext AS Company_Phone2Ext, \r\n            T.TollFree AS Company_TollFree, \r\n  " +
                    "          T.Fax1 AS Company_Fax1, \r\n            T.Fax2 AS Company_Fax2, \r\n            T.Second" +
                    "aryAddress AS Company_SecondaryAddress, \r\n            T.SecondaryPhone1 AS Company_Secondar" +
                    "yPhone1, \r\n            T.SecondaryPhone1Ext AS Company_SecondaryPhone1Ext, \r\n            T.Second" +
                    "aryPhone2 AS Company_SecondaryPhone2, \r\n            T.SecondaryPhone2Ext AS Company_Secondar" +
                    "yPhone2Ext, \r\n            T.SecondaryTollFree AS Company_SecondaryTollFree, \r\n            T.Second" +
                    "aryFax1 AS Company_SecondaryFax1, \r\n            T.SecondaryFax2 AS Company_SecondaryFax2, \r\n         " +
                    "   T.TimeZone AS Company_TimeZone, \r\n            T.Email AS Company_Email, \r\n            T.Web" +
                    "Site AS Company_WebSite, \r\n            T.Notes AS Company_Notes, \r\n            T.InvoiceCount AS" +
                    " Company_InvoiceCount, \r\n            T.SyncWebServiceURL AS Company_SyncWebServiceURL, \r\n     " +
                    "       T.QuoteCount AS Company_QuoteCount, \r\n            T.OrderCount AS Company_OrderCoun" +
                    "t, \r\n            T.POCount AS Company_POCount, \r\n            T.MainImageMaxWidth AS Company_Mai" +
                    "nImageMaxWidth, \r\n            T.MainImageMaxHeight AS Company_MainImageMaxHeight, \r\n            T." +
                    "IGIMaxWidth AS Company_IGIMaxWidth, \r\n            T.IGIMaxHeight AS Company_IGIMaxHeight, \r\n       " +
                    "     T.ReleaseImageMaxWidth AS Company_ReleaseImageMaxWidth, \r\n            T.ReleaseImageMaxHei" +
                    "ght AS Company_ReleaseImageMaxHeight, \r\n            T.CallText AS Company_CallText, \r\n            T" +
                    ".ShowSpecifications AS Company_ShowSpecifications, \r\n            T.ShowAccessories AS Company");
            // This append resumes in the middle of an alias, with Company in the previous literal
            // and _ShowAccessories here, so both halves must stay together. The inner select reads
            // every row of CallatorStoreContainer.Companies with no filter, so each stored company
            // row becomes one Company entity.
            builder.Append("_ShowAccessories, \r\n            T.ShowImageGallery AS Company_ShowImageGallery, \r\n         " +
                    "   T.ShowDocuments AS Company_ShowDocuments, \r\n            T.ProductDisplayLayout AS Company_" +
                    "ProductDisplayLayout, \r\n            T.ProductListDisplayLayout AS Company_ProductListDisplayLayout, \r" +
                    "\n            T.CategoryImageMaxWidth AS Company_CategoryImageMaxWidth, \r\n            T.CategoryImag" +
                    "eMaxHeight AS Company_CategoryImageMaxHeight, \r\n            T.YesText AS Company_YesText, \r\n    " +
                    "        T.NoText AS Company_NoText, \r\n            T.WorkOrderCount AS Company_WorkOrderCount, " +
                    "\r\n            T.ContactAccountCount AS Company_ContactAccountCount, \r\n            T.JournalEntryCo" +
                    "unt AS Company_JournalEntryCount, \r\n            T.ShowRequestInfo AS Company_ShowRequestInfo, " +
                    "\r\n            T.KnowledgeBaseHomePage AS Company_KnowledgeBaseHomePage, \r\n            T.Dimensi" +
                    "onalUnits AS Company_DimensionalUnits, \r\n            T.MassUnits AS Company_MassUnits, \r\n       " +
                    "     T.BaseImagePath AS Company_BaseImagePath, \r\n            True AS _from0\r\n        FROM Callator" +
                    "StoreContainer.Companies AS T\r\n    ) AS T1");
            // The key must equal the CompanySet entity set name in CallatorContainer.
            return new KeyValuePair<string, string>("CallatorContainer.CompanySet", builder.ToString());
        }

        /// <summary>
        /// Builds the CompanyDivisionAccountJournalEntrySet view from the
        /// CompanyDivisionAccountJournal store table, with the whole query body in one append.
        /// ItemType is cast to the JournalEntryTypes enum type, the only conversion in this view.
        /// The set's name is longer than its table's, so the two cannot be found from each other by
        /// name alone.
        /// </summary>
        private KeyValuePair<string, string> GetView242()
        {
            // Presizes the buffer for this shortest of the three queries; the value does not
            // change the returned text.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2348);
            // The leading line break is formatting only.
            builder.Append("\r\n");
            // The trailing line break closes the Entity SQL comment so that the constructor call
            // appended next is parsed as query text.
            builder.Append("    SELECT VALUE -- Constructing CompanyDivisionAccountJournalEntrySet\r\n");
            // Arguments are positional and must follow the property order of
            // Callator.CompanyDivisionAccountJournalEntry. The account link arrives as the plain
            // CompanyDivisionAccountID property rather than through a WITH RELATIONSHIP clause.
            builder.Append("        [Callator.CompanyDivisionAccountJournalEntry](T1.CompanyDivisionAccountJournalEntry" +
                    "_ID, T1.CompanyDivisionAccountJournalEntry_Modified, T1.CompanyDivisionAccountJournalEn" +
                    "try_ModifiedByID, T1.CompanyDivisionAccountJournalEntry_Debit, T1.CompanyDivisionAccoun" +
                    "tJournalEntry_Note, T1.CompanyDivisionAccountJournalEntry_Credit, T1.CompanyDivisionAcc" +
                    "ountJournalEntry_ItemType, T1.CompanyDivisionAccountJournalEntry_Date, T1.CompanyDivisi" +
                    "onAccountJournalEntry_ItemID, T1.CompanyDivisionAccountJournalEntry_ReconciledOn, T1.Co" +
                    "mpanyDivisionAccountJournalEntry_BankRefID, T1.CompanyDivisionAccountJournalEntry_PostedOn, " +
                    "T1.CompanyDivisionAccountJournalEntry_BankDescription, T1.CompanyDivisionAccountJournalEn" +
                    "try_ExchangeRate, T1.CompanyDivisionAccountJournalEntry_CompanyDivisionTaxReportID, T1.C" +
                    "ompanyDivisionAccountJournalEntry_CompanyDivisionAccountID)\r\n    FROM (\r\n        SELECT \r\n        " +
                    "    T.ID AS CompanyDivisionAccountJournalEntry_ID, \r\n            T.Modified AS CompanyDiv" +
                    "isionAccountJournalEntry_Modified, \r\n            T.ModifiedByID AS CompanyDivisionAccount" +
                    "JournalEntry_ModifiedByID, \r\n            T.Credit AS CompanyDivisionAccountJournalEntry_Debit, " +
                    "\r\n            T.Note AS CompanyDivisionAccountJournalEntry_Note, \r\n            T.Debit AS Comp" +
                    "anyDivisionAccountJournalEntry_Credit, \r\n            CAST(T.ItemType AS [Callator.JournalEntry" +
                    "Types]) AS CompanyDivisionAccountJournalEntry_ItemType, \r\n            T.Date AS CompanyDivisi" +
                    "onAccountJournalEntry_Date, \r\n            T.ItemID AS CompanyDivisionAccountJournalEntry_" +
                    "ItemID, \r\n            T.ReconciledOn AS CompanyDivisionAccountJournalEntry_ReconciledOn, " +
                    "\r\n            T.BankRefID AS CompanyDivisionAccountJournalEntry_BankRefID, \r\n            T.Pos" +
                    "tedOn AS CompanyDivisionAccountJournalEntry_PostedOn, \r\n            T.BankDescription AS Compan" +
                    "yDivisionAccountJournalEntry_BankDescription, \r\n            T.ExchangeRate AS CompanyDivisionA" +
                    "ccountJournalEntry_ExchangeRate, \r\n            T.CompanyDivisionTaxReportID AS CompanyDivisi" +
                    "onAccountJournalEntry_CompanyDivisionTaxReportID, \r\n            T.CompanyDivisionAccountID AS" +
                    " CompanyDivisionAccountJournalEntry_CompanyDivisionAccountID, \r\n            True AS _from0\r\n " +
                    "       FROM CallatorStoreContainer.CompanyDivisionAccountJournal AS T\r\n    ) AS T1");
            // The key is the CallatorContainer-qualified name of the set whose
            // CompanyDivisionAccountJournalEntry instances this query yields, one per row of the
            // store table, since the inner select applies no filter.
            return new KeyValuePair<string, string>("CallatorContainer.CompanyDivisionAccountJournalEntrySet", builder.ToString());
        }

    }
}
