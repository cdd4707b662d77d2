/*
 * Supplies Entity Framework with Entity SQL query texts that define three store entity sets
 * (Companies, CompanyDivisionAccountJournal and CompanyDivisionAccounts) in terms of conceptual
 * entity sets. Each private method returns a pair whose key is the store set name and whose value
 * is the query text. Every query has the same two layers. An inner SELECT reads the conceptual set
 * as T and renames each column with a set-specific prefix. An outer SELECT VALUE passes those
 * renamed columns from T1 to the store type's constructor. The methods share no fields and build a
 * new string on every call, so they can be called in any order.
 */
namespace Edm_EntityMappingGeneratedViews {
    
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : System.Data.Mapping.EntityViewContainer {

        /// <summary>
        /// Returns the Entity SQL view for the store entity set CallatorStoreContainer.Companies.
        /// It is built from every row of CallatorContainer.CompanySet. The string is split into
        /// fixed-width fragments, and a fragment boundary may fall inside an identifier, so edit
        /// the joined text as a whole and never a single fragment.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView3()
        {
            // The capacity 4833 only presizes the buffer so the appends below need few or no
            // reallocations. If the joined text ends up longer, StringBuilder grows on its own, so
            // a wrong figure costs memory or copying but never changes the result.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(4833);
            // The constructor arguments are matched by position to the properties of the store
            // entity type Callator.Store.Companies. Adding, removing or reordering a column in
            // the model means changing this list, and the aliases in the inner SELECT, in the same
            // order.
            builder.Append("\r\n    SELECT VALUE -- Constructing Companies\r\n        [Callator.Store.Companie");
            // Each argument is T1 plus the alias given in the inner query. A name here that has no
            // matching alias below makes the query fail when Entity Framework parses it, not when
            // this method runs.
            builder.Append("s](T1.Companies_ID, T1.Companies_Modified, T1.Companies_ModifiedByID, T1.Compani");
            builder.Append("es_Name, T1.Companies_Logo, T1.Companies_Address, T1.Companies_Phone1, T1.Compan");
            builder.Append("ies_Phone1Ext, T1.Companies_Phone2, T1.Companies_Phone2Ext, T1.Companies_TollFre");
            builder.Append("e, T1.Companies_Fax1, T1.Companies_Fax2, T1.Companies_SecondaryAddress, T1.Compa");
            builder.Append("nies_SecondaryPhone1, T1.Companies_SecondaryPhone1Ext, T1.Companies_SecondaryPho");
            builder.Append("ne2, T1.Companies_SecondaryPhone2Ext, T1.Companies_SecondaryTollFree, T1.Compani");
            builder.Append("es_SecondaryFax1, T1.Companies_SecondaryFax2, T1.Companies_TimeZone, T1.Companie");
            builder.Append("s_Email, T1.Companies_WebSite, T1.Companies_Notes, T1.Companies_InvoiceCount, T1");
            builder.Append(".Companies_SyncWebServiceURL, T1.Companies_QuoteCount, T1.Companies_OrderCount, ");
            builder.Append("T1.Companies_POCount, T1.Companies_MainImageMaxWidth, T1.Companies_MainImageMaxH");
            builder.Append("eight, T1.Companies_IGIMaxWidth, T1.Companies_IGIMaxHeight, T1.Companies_Release");
            builder.Append("ImageMaxWidth, T1.Companies_ReleaseImageMaxHeight, T1.Companies_CallText, T1.Com");
            builder.Append("panies_ShowSpecifications, T1.Companies_ShowAccessories, T1.Companies_ShowImageG");
            builder.Append("allery, T1.Companies_ShowDocuments, T1.Companies_ProductDisplayLayout, T1.Compan");
            builder.Append("ies_ProductListDisplayLayout, T1.Companies_CategoryImageMaxWidth, T1.Companies_C");
            builder.Append("ategoryImageMaxHeight, T1.Companies_YesText, T1.Companies_NoText, T1.Companies_W");
            builder.Append("orkOrderCount, T1.Companies_ContactAccountCount, T1.Companies_JournalEntryCount,");
            builder.Append(" T1.Companies_ShowRequestInfo, T1.Companies_KnowledgeBaseHomePage, T1.Companies_");
            // The closing parenthesis ends the constructor argument list. Everything after FROM
            // builds the derived table T1 that those arguments read from.
            builder.Append("DimensionalUnits, T1.Companies_MassUnits, T1.Companies_BaseImagePath)\r\n    FROM ");
            // Each column of T is renamed with the Companies_ prefix, which is how the outer list
            // refers to it. For example, T.Phone1 becomes Companies_Phone1 and is read as
            // T1.Companies_Phone1.
            builder.Append("(\r\n        SELECT \r\n            T.ID AS Companies_ID, \r\n            T.Modified A");
            builder.Append("S Companies_Modified, \r\n            T.ModifiedByID AS Companies_ModifiedByID, \r\n");
            builder.Append("            T.Name AS Companies_Name, \r\n            T.Logo AS Companies_Logo, \r\n");
            builder.Append("            T.Address AS Companies_Address, \r\n            T.Phone1 AS Companies_");
            builder.Append("Phone1, \r\n            T.Phone1Ext AS Companies_Phone1Ext, \r\n            T.Phone2");
            builder.Append(" AS Companies_Phone2, \r\n            T.Phone2Ext AS Companies_Phone2Ext, \r\n      ");
            // TollFree, like the secondary contact columns further down, is copied straight across
            // with no conversion, so its stored type must already fit the store property.
            builder.Append("      T.TollFree AS Companies_TollFree, \r\n            T.Fax1 AS Companies_Fax1, ");
            builder.Append("\r\n            T.Fax2 AS Companies_Fax2, \r\n            T.SecondaryAddress AS Comp");
            builder.Append("anies_SecondaryAddress, \r\n            T.SecondaryPhone1 AS Companies_SecondaryPh");
            builder.Append("one1, \r\n            T.SecondaryPhone1Ext AS Companies_SecondaryPhone1Ext, \r\n    ");
            builder.Append("        T.SecondaryPhone2 AS Companies_SecondaryPhone2, \r\n            T.Secondar");
            builder.Append("yPhone2Ext AS Companies_SecondaryPhone2Ext, \r\n            T.SecondaryTollFree AS");
            builder.Append(" Companies_SecondaryTollFree, \r\n            T.SecondaryFax1 AS Companies_Seconda");
            builder.Append("ryFax1, \r\n            T.SecondaryFax2 AS Companies_SecondaryFax2, \r\n            ");
            builder.Append("T.TimeZone AS Companies_TimeZone, \r\n            T.Email AS Companies_Email, \r\n  ");
            builder.Append("          T.WebSite AS Companies_WebSite, \r\n            T.Notes AS Companies_Not");
            builder.Append("es, \r\n            T.InvoiceCount AS Companies_InvoiceCount, \r\n            T.Sync");
            builder.Append("WebServiceURL AS Companies_SyncWebServiceURL, \r\n            T.QuoteCount AS Comp");
            builder.Append("anies_QuoteCount, \r\n            T.OrderCount AS Companies_OrderCount, \r\n        ");
            builder.Append("    T.POCount AS Companies_POCount, \r\n            T.MainImageMaxWidth AS Compani");
            builder.Append("es_MainImageMaxWidth, \r\n            T.MainImageMaxHeight AS Companies_MainImageM");
            builder.Append("axHeight, \r\n            T.IGIMaxWidth AS Companies_IGIMaxWidth, \r\n            T.");
            builder.Append("IGIMaxHeight AS Companies_IGIMaxHeight, \r\n            T.ReleaseImageMaxWidth AS ");
            builder.Append("Companies_ReleaseImageMaxWidth, \r\n            T.ReleaseImageMaxHeight AS Compani");
            builder.Append("es_ReleaseImageMaxHeight, \r\n            T.CallText AS Companies_CallText, \r\n    ");
            builder.Append("        T.ShowSpecifications AS Companies_ShowSpecifications, \r\n            T.Sh");
            builder.Append("owAccessories AS Companies_ShowAccessories, \r\n            T.ShowImageGallery AS ");
            builder.Append("Companies_ShowImageGallery, \r\n            T.ShowDocuments AS Companies_ShowDocum");
            builder.Append("ents, \r\n            T.ProductDisplayLayout AS Companies_ProductDisplayLayout, \r\n");
            builder.Append("            T.ProductListDisplayLayout AS Companies_ProductListDisplayLayout, \r\n");
            builder.Append("            T.CategoryImageMaxWidth AS Companies_CategoryImageMaxWidth, \r\n      ");
            builder.Append("      T.CategoryImageMaxHeight AS Companies_CategoryImageMaxHeight, \r\n          ");
            builder.Append("  T.YesText AS Companies_YesText, \r\n            T.NoText AS Companies_NoText, \r\n");
            builder.Append("            T.WorkOrderCount AS Companies_WorkOrderCount, \r\n            T.Contac");
            builder.Append("tAccountCount AS Companies_ContactAccountCount, \r\n            T.JournalEntryCoun");
            builder.Append("t AS Companies_JournalEntryCount, \r\n            T.ShowRequestInfo AS Companies_S");
            builder.Append("howRequestInfo, \r\n            T.KnowledgeBaseHomePage AS Companies_KnowledgeBase");
            builder.Append("HomePage, \r\n            T.DimensionalUnits AS Companies_DimensionalUnits, \r\n    ");
            builder.Append("        T.MassUnits AS Companies_MassUnits, \r\n            T.BaseImagePath AS Com");
            // The constant column _from0 is always True and is not among the constructor arguments
            // above, so it never reaches the constructed Companies value. Removing or renaming it
            // needs no change to the outer list.
            builder.Append("panies_BaseImagePath, \r\n            True AS _from0\r\n        FROM CallatorConta");
            // The derived table is aliased T1, and every argument in the outer SELECT VALUE
            // depends on that alias. Renaming it here means renaming it in each T1. reference as
            // well.
            builder.Append("iner.CompanySet AS T\r\n    ) AS T1");
            // The key uses the container.set form of the store entity set, and the value is the
            // full query assembled above. The key must match the store set name exactly, or the
            // view cannot be tied to that set.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.Companies", builder.ToString());
        }
        
        /// <summary>
        /// Returns the Entity SQL view for CallatorStoreContainer.CompanyDivisionAccountJournal,
        /// read from CompanyDivisionAccountJournalEntrySet. The conceptual set name carries the
        /// Entry suffix and the store name does not, so both names must be kept as they are.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView4()
        {
            // The capacity 2164 is only a starting size for the buffer. It has no effect on the
            // text produced, only on how often the builder has to grow while the fragments are
            // appended.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2164);
            // As in the Companies view, the constructor arguments are the inner aliases in the
            // order of the store type's properties, each prefixed with
            // CompanyDivisionAccountJournal_.
            builder.Append("\r\n    SELECT VALUE -- Constructing CompanyDivisionAccountJournal\r\n        [Callator");
            builder.Append(".Store.CompanyDivisionAccountJournal](T1.CompanyDivisionAccountJournal_ID, ");
            builder.Append("T1.CompanyDivisionAccountJournal_Modified, T1.CompanyDivisionAccountJournal_Modi");
            builder.Append("fiedByID, T1.CompanyDivisionAccountJournal_Credit, T1.CompanyDivisionAccountJour");
            builder.Append("nal_Note, T1.CompanyDivisionAccountJournal_Debit, T1.CompanyDivisionAccountJourn");
            builder.Append("al_ItemType, T1.CompanyDivisionAccountJournal_CompanyDivisionAccountID, T1.Compa");
            builder.Append("nyDivisionAccountJournal_Date, T1.CompanyDivisionAccountJournal_ItemID, T1.Compa");
            builder.Append("nyDivisionAccountJournal_ReconciledOn, T1.CompanyDivisionAccountJournal_BankDesc");
            builder.Append("ription, T1.CompanyDivisionAccountJournal_BankRefID, T1.CompanyDivisionAccountJo");
            builder.Append("urnal_ExchangeRate, T1.CompanyDivisionAccountJournal_PostedOn, T1.CompanyDivisio");
            // The argument list ends with CompanyDivisionTaxReportID. Any column appended to the
            // store type needs a matching argument here and a matching alias before the _from0
            // column below.
            builder.Append("nAccountJournal_CompanyDivisionTaxReportID)\r\n    FROM (\r\n        SELECT \r\n      ");
            builder.Append("      T.ID AS CompanyDivisionAccountJournal_ID, \r\n            T.Modified AS Comp");
            builder.Append("anyDivisionAccountJournal_Modified, \r\n            T.ModifiedByID AS CompanyDivis");
            builder.Append("ionAccountJournal_ModifiedByID, \r\n            T.Debit AS CompanyDivisionAccountJ");
            builder.Append("ournal_Credit, \r\n            T.Note AS CompanyDivisionAccountJournal_Note, \r\n   ");
            // ItemType is the only column in these three views that is converted. Its value is
            // cast to Edm.Byte, so the argument in the ItemType position has that type. Every
            // other column is passed through with its conceptual type unchanged.
            builder.Append("         T.Credit AS CompanyDivisionAccountJournal_Debit, \r\n            CAST(T.I");
            builder.Append("temType AS [Edm.Byte]) AS CompanyDivisionAccountJournal_ItemType, \r\n            ");
            builder.Append("T.CompanyDivisionAccountID AS CompanyDivisionAccountJournal_CompanyDivisionAccou");
            // Date, ReconciledOn and PostedOn are three separate columns copied one to one. None
            // of them is derived from another, so the query never fills a missing posting or
            // reconciliation value from Date.
            builder.Append("ntID, \r\n            T.Date AS CompanyDivisionAccountJournal_Date, \r\n            ");
            builder.Append("T.ItemID AS CompanyDivisionAccountJournal_ItemID, \r\n            T.ReconciledOn A");
            builder.Append("S CompanyDivisionAccountJournal_ReconciledOn, \r\n            T.BankDescription AS");
            builder.Append(" CompanyDivisionAccountJournal_BankDescription, \r\n            T.BankRefID AS Com");
            builder.Append("panyDivisionAccountJournal_BankRefID, \r\n            T.ExchangeRate AS CompanyDiv");
            builder.Append("isionAccountJournal_ExchangeRate, \r\n            T.PostedOn AS CompanyDivisionAcc");
            builder.Append("ountJournal_PostedOn, \r\n            T.CompanyDivisionTaxReportID AS CompanyDivis");
            // As in the Companies view, the constant _from0 column is projected in the inner query
            // but not read by the constructor.
            builder.Append("ionAccountJournal_CompanyDivisionTaxReportID, \r\n            True AS _from0\r\n    ");
            // The conceptual set name ends in EntrySet, while the store set in the returned key
            // has no Entry suffix. The two names are taken from different containers.
            builder.Append("    FROM CallatorContainer.CompanyDivisionAccountJournalEntrySet AS T\r\n    ) A");
            // This fragment completes the alias that the previous fragment split as "A" and "S
            // T1". Removing it would leave the derived table without the T1 alias that the outer
            // arguments use.
            builder.Append("S T1");
            // The key names the journal store set. It is paired with the two-layer query so that
            // reads of that store set are answered from CompanyDivisionAccountJournalEntrySet.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.CompanyDivisionAccountJournal", builder.ToString());
        }
        
        /// <summary>
        /// Returns the view for CallatorStoreContainer.CompanyDivisionAccounts as one literal, so
        /// no builder is needed. Columns map one to one from CompanyDivisionAccountSet, and the
        /// constructor order must follow the store type's property order. ParentAccountID is read
        /// through unchanged, so an account's place in the hierarchy comes straight from the stored
        /// value.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView5()
        {
            // Because the query is a single string literal, every call returns the same interned
            // string and allocates no builder. The same two-layer shape applies here: twelve
            // columns, from ID to Currency, are aliased with the CompanyDivisionAccounts_ prefix
            // in the inner query and then read back through T1 in that same order. Type,
            // OpeningBalance and Currency pass through with no cast. The constant _from0 column
            // again stays out of the constructed value.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.CompanyDivisionAccounts", "\r\n    SELECT VALUE -- Constructing CompanyDivisionAccounts\r\n        [Callator.Store.CompanyDivisionAccounts](T1.CompanyDivisionAccounts_ID, T1.CompanyDivisionAccounts_Modified, T1.CompanyDivisionAccounts_ModifiedByID, T1.CompanyDivisionAccounts_CompanyDivisionID, T1.CompanyDivisionAccounts_ParentAccountID, T1.CompanyDivisionAccounts_OpeningDate, T1.CompanyDivisionAccounts_Type, T1.CompanyDivisionAccounts_AccountNo, T1.CompanyDivisionAccounts_OpeningBalance, T1.CompanyDivisionAccounts_Description, T1.CompanyDivisionAccounts_Name, T1.CompanyDivisionAccounts_Currency)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS CompanyDivisionAccounts_ID, \r\n            T.Modified AS CompanyDivisionAccounts_Modified, \r\n            T.ModifiedByID AS CompanyDivisionAccounts_ModifiedByID, \r\n            T.CompanyDivisionID AS CompanyDivisionAccounts_CompanyDivisionID, \r\n            T.ParentAccountID AS CompanyDivisionAccounts_ParentAccountID, \r\n            T.OpeningDate AS CompanyDivisionAccounts_OpeningDate, \r\n            T.Type AS CompanyDivisionAccounts_Type, \r\n            T.AccountNo AS CompanyDivisionAccounts_AccountNo, \r\n            T.OpeningBalance AS CompanyDivisionAccounts_OpeningBalance, \r\n            T.Description AS CompanyDivisionAccounts_Description, \r\n            T.Name AS CompanyDivisionAccounts_Name, \r\n            T.Currency AS CompanyDivisionAccounts_Currency, \r\n            True AS _from0\r\n        FROM CallatorContainer.CompanyDivisionAccountSet AS T\r\n    ) AS T1");
        }
    }
    #endregion
}
