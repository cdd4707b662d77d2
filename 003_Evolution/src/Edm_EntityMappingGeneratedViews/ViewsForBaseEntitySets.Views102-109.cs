/*
 * Supplies Entity Framework query views that say how each store entity set's rows are produced
 * from the conceptual model. Each GetView method returns a pair: the key names a
 * CallatorStoreContainer set and the value is an Entity SQL query over CallatorContainer sets.
 * Sets with a single source are a straight projection with column renames. Sets fed by association
 * sets rebuild each row by inner-joining the entity set with those associations on the shared ID.
 * Long queries are built with a StringBuilder and shorter ones as a constant string concatenation,
 * which gives the same kind of result. The methods read and write no fields, so they can be called
 * in any order and any number of times.
 */
using System.Collections.Generic;
using System.Data.Mapping;
using System.Text;

namespace Edm_EntityMappingGeneratedViews
{
    /// <summary>
    /// Views container for Entity sets (including sets of entities from derived types) and association sets.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer
    {
        /// <summary>
        /// Builds the query view for the store set CallatorStoreContainer.ProductDivisionInfo. The
        /// key is the store entity set name and the value is the Entity SQL text that produces its
        /// rows from conceptual sets.
        /// </summary>
        private KeyValuePair<string, string> GetView102()
        {
            // The capacity only sizes the first buffer; if the appended text were longer, the
            // builder would grow, so the number affects allocation and not the returned query.
            StringBuilder builder = new StringBuilder(3326);
            // The literal pieces split words at arbitrary points, such as Stor and
            // e.ProductDivisionInfo, so they form valid Entity SQL only once joined in this order;
            // an edit must change a whole token across the pieces. The -- comment runs to the next
            // \r\n, so that break must stay or the type constructor would be commented out.
            builder.Append("\r\n    SELECT VALUE -- Constructing ProductDivisionInfo\r\n        [Callator.Stor");
            builder.Append("e.ProductDivisionInfo](T1.ProductDivisionInfo_ID, T1.ProductDivisionInfo_Modifie");
            builder.Append("d, T1.ProductDivisionInfo_ModifiedByID, T1.ProductDivisionInfo_CompanyDivisionID");
            builder.Append(", T1.ProductDivisionInfo_ProductID, T1.ProductDivisionInfo_ModelLabel, T1.Produc");
            builder.Append("tDivisionInfo_StockVolumeLabel, T1.ProductDivisionInfo_Cost, T1.ProductDivisionI");
            builder.Append("nfo_Name, T1.ProductDivisionInfo_ListPrice, T1.ProductDivisionInfo_AvailableDate");
            builder.Append(", T1.ProductDivisionInfo_StockVolume, T1.ProductDivisionInfo_NameLabel, T1.Produ");
            builder.Append("ctDivisionInfo_DiscontinuationDate, T1.ProductDivisionInfo_StockWeight, T1.Produ");
            builder.Append("ctDivisionInfo_ListPriceLabel, T1.ProductDivisionInfo_DescriptionLabel, T1.Produ");
            builder.Append("ctDivisionInfo_StockWeightLabel, T1.ProductDivisionInfo_AvailableDateLabel, T1.P");
            builder.Append("roductDivisionInfo_Model, T1.ProductDivisionInfo_DefaultPriceList, T1.ProductDiv");
            builder.Append("isionInfo_DiscontinuationDateLabel, T1.ProductDivisionInfo_RegionID, T1.ProductD");
            builder.Append("ivisionInfo_ShortDescription, T1.ProductDivisionInfo_AllowSaleOnWebSite, T1.Prod");
            builder.Append("uctDivisionInfo_ShowOnWebSite, T1.ProductDivisionInfo_WebDescription, T1.Product");
            builder.Append("DivisionInfo_WebKeywords, T1.ProductDivisionInfo_WebPageTitle, T1.ProductDivisio");
            // The type constructor takes its arguments by position in the store type's property
            // order, so this list, not the AS aliases, decides which value lands in which column;
            // reordering it would shift values between columns.
            builder.Append("nInfo_Description)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS ProductDivi");
            // The inner query reads each ProductLocalizedSet entity and gives every property a
            // ProductDivisionInfo_ prefixed alias, so the outer constructor can refer to them
            // through T1.
            builder.Append("sionInfo_ID, \r\n            T.Modified AS ProductDivisionInfo_Modified, \r\n       ");
            builder.Append("     T.ModifiedByID AS ProductDivisionInfo_ModifiedByID, \r\n            T.Company");
            builder.Append("DivisionID AS ProductDivisionInfo_CompanyDivisionID, \r\n            T.ProductID A");
            builder.Append("S ProductDivisionInfo_ProductID, \r\n            T.ModelLabel AS ProductDivisionIn");
            builder.Append("fo_ModelLabel, \r\n            T.StockVolumeLabel AS ProductDivisionInfo_StockVolu");
            builder.Append("meLabel, \r\n            T.Cost AS ProductDivisionInfo_Cost, \r\n            T.Name ");
            builder.Append("AS ProductDivisionInfo_Name, \r\n            T.ListPrice AS ProductDivisionInfo_Li");
            builder.Append("stPrice, \r\n            T.AvailableDate AS ProductDivisionInfo_AvailableDate, \r\n ");
            builder.Append("           T.StockVolume AS ProductDivisionInfo_StockVolume, \r\n            T.Nam");
            builder.Append("eLabel AS ProductDivisionInfo_NameLabel, \r\n            T.DiscontinuationDate AS ");
            builder.Append("ProductDivisionInfo_DiscontinuationDate, \r\n            T.StockWeight AS ProductD");
            builder.Append("ivisionInfo_StockWeight, \r\n            T.ListPriceLabel AS ProductDivisionInfo_L");
            builder.Append("istPriceLabel, \r\n            T.DescriptionLabel AS ProductDivisionInfo_Descripti");
            builder.Append("onLabel, \r\n            T.StockWeightLabel AS ProductDivisionInfo_StockWeightLabe");
            builder.Append("l, \r\n            T.AvailableDateLabel AS ProductDivisionInfo_AvailableDateLabel,");
            builder.Append(" \r\n            T.Model AS ProductDivisionInfo_Model, \r\n            T.DefaultPric");
            builder.Append("eList AS ProductDivisionInfo_DefaultPriceList, \r\n            T.DiscontinuationDa");
            builder.Append("teLabel AS ProductDivisionInfo_DiscontinuationDateLabel, \r\n            T.RegionI");
            // The conceptual Teaser property feeds the store ShortDescription column, and further
            // down Overview feeds Description; the names differ across the two sides, so searching
            // by store name alone misses these.
            builder.Append("D AS ProductDivisionInfo_RegionID, \r\n            T.Teaser AS ProductDivisionInfo");
            builder.Append("_ShortDescription, \r\n            T.AllowSaleOnWebSite AS ProductDivisionInfo_All");
            builder.Append("owSaleOnWebSite, \r\n            T.ShowOnWebSite AS ProductDivisionInfo_ShowOnWebS");
            builder.Append("ite, \r\n            T.WebDescription AS ProductDivisionInfo_WebDescription, \r\n   ");
            builder.Append("         T.WebKeywords AS ProductDivisionInfo_WebKeywords, \r\n            T.WebPa");
            builder.Append("geTitle AS ProductDivisionInfo_WebPageTitle, \r\n            T.Overview AS Product");
            // The _from0 flag is selected as the constant True but is never passed to the
            // constructor, so it does not reach the store row.
            builder.Append("DivisionInfo_Description, \r\n            True AS _from0\r\n        FROM CallatorC");
            builder.Append("ontainer.ProductLocalizedSet AS T\r\n    ) AS T1");
            // The key must match the store entity set name exactly, because it is what pairs this
            // query with that set.
            return new KeyValuePair<string, string>("CallatorStoreContainer.ProductDivisionInfo", builder.ToString());
        }
        /// <summary>
        /// Builds the query view for CallatorStoreContainer.ProductDivisionInfoPhotos, whose
        /// columns are spread over one conceptual entity set and three association sets.
        /// </summary>
        private KeyValuePair<string, string> GetView103()
        {
            StringBuilder builder = new StringBuilder(2770);
            // As in every view here, the constructor argument order fixes which value fills which
            // store column; T5 is the alias of the joined subquery it reads from.
            builder.Append("\r\n    SELECT VALUE -- Constructing ProductDivisionInfoPhotos\r\n        [Callator");
            builder.Append(".Store.ProductDivisionInfoPhotos](T5.ProductDivisionInfoPhotos_ID, T5.ProductDi");
            builder.Append("visionInfoPhotos_Modified, T5.ProductDivisionInfoPhotos_ModifiedByID, T5.Product");
            builder.Append("DivisionInfoPhotos_Caption, T5.ProductDivisionInfoPhotos_ProductDivisionInfoID, ");
            builder.Append("T5.ProductDivisionInfoPhotos_Show, T5.ProductDivisionInfoPhotos_ProductImageID, ");
            builder.Append("T5.ProductDivisionInfoPhotos_CompanyDivisionID, T5.ProductDivisionInfoPhotos_Reg");
            // The middle SELECT takes each column from the branch that holds it: ID and
            // ProductImageID from T1, CompanyDivisionID from T2, the scalar properties from T3 and
            // ProductDivisionInfoID from T4.
            builder.Append("ionID)\r\n    FROM (\r\n        SELECT T1.ProductDivisionInfoPhotos_ID, T3.ProductDi");
            builder.Append("visionInfoPhotos_Modified, T3.ProductDivisionInfoPhotos_ModifiedByID, T3.Product");
            builder.Append("DivisionInfoPhotos_Caption, T4.ProductDivisionInfoPhotos_ProductDivisionInfoID, ");
            builder.Append("T3.ProductDivisionInfoPhotos_Show, T1.ProductDivisionInfoPhotos_ProductImageID, ");
            builder.Append("T2.ProductDivisionInfoPhotos_CompanyDivisionID, T3.ProductDivisionInfoPhotos_Reg");
            // The four _from flags are carried into T5, but the outer constructor does not read
            // them.
            builder.Append("ionID, T3._from0, T2._from1, T4._from2, T1._from3\r\n        FROM  (\r\n            ");
            // Key(...) takes the key of an entity reference held by the association, so T1 turns
            // each photo-to-localized-photo link into a pair of IDs without reading either
            // entity's other properties.
            builder.Append("SELECT \r\n                Key(T.ProductLocalizedPhotos).ID AS ProductDivisionInfo");
            builder.Append("Photos_ID, \r\n                Key(T.ProductPhoto).ID AS ProductDivisionInfoPhotos");
            builder.Append("_ProductImageID, \r\n                True AS _from3\r\n            FROM CallatorCo");
            // Every join is INNER, so a row appears only when its ID is present in all four
            // sources. For example, a localized photo with ID 7 that has a CompanyDivision link
            // but no ProductLocationData link yields no row at all.
            builder.Append("ntainer.ProductPhotoProductLocalizedPhotos AS T) AS T1\r\n            INNER JOIN (");
            builder.Append("\r\n            SELECT \r\n                Key(T.ProductDivisionInfoPhotos).ID AS Pr");
            builder.Append("oductDivisionInfoPhotos_ID, \r\n                Key(T.CompanyDivision).ID AS Produ");
            builder.Append("ctDivisionInfoPhotos_CompanyDivisionID, \r\n                True AS _from1\r\n      ");
            builder.Append("      FROM CallatorContainer.FK_ProductDivisionInfoPhotos_CompanyDivisions AS ");
            builder.Append("T) AS T2\r\n            ON T1.ProductDivisionInfoPhotos_ID = T2.ProductDivisionInf");
            // T3 supplies the entity's own scalar columns, which live in ProductLocalizedPhotoSet
            // rather than in any association.
            builder.Append("oPhotos_ID\r\n            INNER JOIN (\r\n            SELECT \r\n                T.ID ");
            builder.Append("AS ProductDivisionInfoPhotos_ID, \r\n                T.Modified AS ProductDivision");
            builder.Append("InfoPhotos_Modified, \r\n                T.ModifiedByID AS ProductDivisionInfoPhot");
            builder.Append("os_ModifiedByID, \r\n                T.Caption AS ProductDivisionInfoPhotos_Captio");
            builder.Append("n, \r\n                T.Show AS ProductDivisionInfoPhotos_Show, \r\n               ");
            builder.Append(" T.RegionID AS ProductDivisionInfoPhotos_RegionID, \r\n                True AS _fr");
            builder.Append("om0\r\n            FROM CallatorContainer.ProductLocalizedPhotoSet AS T) AS T3\r\n");
            builder.Append("            ON T1.ProductDivisionInfoPhotos_ID = T3.ProductDivisionInfoPhotos_ID");
            // T4 resolves the owning ProductDivisionInfo key through the
            // ProductLocationDataProductLocalizedPhotos association.
            builder.Append("\r\n            INNER JOIN (\r\n            SELECT \r\n                Key(T.ProductLo");
            builder.Append("calizedPhotos).ID AS ProductDivisionInfoPhotos_ID, \r\n                Key(T.Produ");
            builder.Append("ctLocationData).ID AS ProductDivisionInfoPhotos_ProductDivisionInfoID, \r\n       ");
            builder.Append("         True AS _from2\r\n            FROM CallatorContainer.ProductLocationDat");
            builder.Append("aProductLocalizedPhotos AS T) AS T4\r\n            ON T1.ProductDivisionInfoPhotos");
            // Every ON clause compares against T1's ID, so T1 drives the joins and the other three
            // branches must each match that same value.
            builder.Append("_ID = T4.ProductDivisionInfoPhotos_ID\r\n    ) AS T5");
            return new KeyValuePair<string, string>("CallatorStoreContainer.ProductDivisionInfoPhotos", builder.ToString());
        }
        /// <summary>
        /// Builds the query view for CallatorStoreContainer.ProductDivisionInfoSpecs with the same
        /// four-way join shape as the photo view. One association drives, and the entity set and
        /// two further associations are joined to it on the specification ID.
        /// </summary>
        private KeyValuePair<string, string> GetView104()
        {
            StringBuilder builder = new StringBuilder(2904);
            builder.Append("\r\n    SELECT VALUE -- Constructing ProductDivisionInfoSpecs\r\n        [Callator");
            builder.Append(".Store.ProductDivisionInfoSpecs](T5.ProductDivisionInfoSpecs_ID, T5.ProductDivis");
            builder.Append("ionInfoSpecs_Modified, T5.ProductDivisionInfoSpecs_ModifiedByID, T5.ProductDivis");
            builder.Append("ionInfoSpecs_SpecDescID, T5.ProductDivisionInfoSpecs_ProductDivisionInfoID, T5.P");
            builder.Append("roductDivisionInfoSpecs_Value, T5.ProductDivisionInfoSpecs_Label, T5.ProductDivi");
            builder.Append("sionInfoSpecs_CompanyDivisionID, T5.ProductDivisionInfoSpecs_ProductSpecID, T5.P");
            // In the joined projection, ProductDivisionInfoID comes from T1, CompanyDivisionID
            // from T2, ProductSpecID from T4 and the remaining scalars from T3.
            builder.Append("roductDivisionInfoSpecs_RegionID)\r\n    FROM (\r\n        SELECT T1.ProductDivision");
            builder.Append("InfoSpecs_ID, T3.ProductDivisionInfoSpecs_Modified, T3.ProductDivisionInfoSpecs_");
            builder.Append("ModifiedByID, T3.ProductDivisionInfoSpecs_SpecDescID, T1.ProductDivisionInfoSpec");
            builder.Append("s_ProductDivisionInfoID, T3.ProductDivisionInfoSpecs_Value, T3.ProductDivisionIn");
            builder.Append("foSpecs_Label, T2.ProductDivisionInfoSpecs_CompanyDivisionID, T4.ProductDivision");
            builder.Append("InfoSpecs_ProductSpecID, T3.ProductDivisionInfoSpecs_RegionID, T3._from0, T2._fr");
            // Unlike the photo view, T1 here is the ProductLocationData association, so it both
            // drives the joins and supplies the owning ProductDivisionInfo key.
            builder.Append("om1, T4._from2, T1._from3\r\n        FROM  (\r\n            SELECT \r\n               ");
            builder.Append(" Key(T.ProductDivisionInfoSpecs).ID AS ProductDivisionInfoSpecs_ID, \r\n          ");
            builder.Append("      Key(T.ProductLocationData).ID AS ProductDivisionInfoSpecs_ProductDivisionI");
            builder.Append("nfoID, \r\n                True AS _from3\r\n            FROM CallatorContainer.Pr");
            // T1 and T2 are joined first, and each later INNER JOIN filters the running result, so
            // a spec ID must occur in all four sources to produce a row.
            builder.Append("oductLocationDataProductDivisionInfoSpecs AS T) AS T1\r\n            INNER JOIN (\r");
            builder.Append("\n            SELECT \r\n                Key(T.ProductDivisionInfoSpecs).ID AS Prod");
            builder.Append("uctDivisionInfoSpecs_ID, \r\n                Key(T.CompanyDivision).ID AS ProductD");
            builder.Append("ivisionInfoSpecs_CompanyDivisionID, \r\n                True AS _from1\r\n          ");
            builder.Append("  FROM CallatorContainer.FK_ProductDivisionInfoSpecs_CompanyDivisions AS T) AS");
            builder.Append(" T2\r\n            ON T1.ProductDivisionInfoSpecs_ID = T2.ProductDivisionInfoSpecs");
            // T3 brings the spec's own scalar columns from ProductLocalizedSpecificationSet.
            builder.Append("_ID\r\n            INNER JOIN (\r\n            SELECT \r\n                T.ID AS Prod");
            builder.Append("uctDivisionInfoSpecs_ID, \r\n                T.Modified AS ProductDivisionInfoSpec");
            builder.Append("s_Modified, \r\n                T.ModifiedByID AS ProductDivisionInfoSpecs_Modifie");
            builder.Append("dByID, \r\n                T.SpecDescID AS ProductDivisionInfoSpecs_SpecDescID, \r\n");
            // Value is bracketed because VALUE is an Entity SQL keyword, as in SELECT VALUE;
            // without the brackets the query would not parse.
            builder.Append("                T.[Value] AS ProductDivisionInfoSpecs_Value, \r\n                T");
            builder.Append(".Label AS ProductDivisionInfoSpecs_Label, \r\n                T.RegionID AS Produc");
            builder.Append("tDivisionInfoSpecs_RegionID, \r\n                True AS _from0\r\n            FROM ");
            builder.Append("CallatorContainer.ProductLocalizedSpecificationSet AS T) AS T3\r\n            ON");
            builder.Append(" T1.ProductDivisionInfoSpecs_ID = T3.ProductDivisionInfoSpecs_ID\r\n            IN");
            // T4 maps the ProductSpecification end of FK_ProductDivisionInfoSpecs_ProductSpecs to
            // the ProductSpecID column; a spec without that link has no match and drops out of the
            // join.
            builder.Append("NER JOIN (\r\n            SELECT \r\n                Key(T.ProductDivisionInfoSpecs)");
            builder.Append(".ID AS ProductDivisionInfoSpecs_ID, \r\n                Key(T.ProductSpecification");
            builder.Append(").ID AS ProductDivisionInfoSpecs_ProductSpecID, \r\n                True AS _from2");
            builder.Append("\r\n            FROM CallatorContainer.FK_ProductDivisionInfoSpecs_ProductSpecs ");
            builder.Append("AS T) AS T4\r\n            ON T1.ProductDivisionInfoSpecs_ID = T4.ProductDivisionI");
            builder.Append("nfoSpecs_ID\r\n    ) AS T5");
            return new KeyValuePair<string, string>("CallatorStoreContainer.ProductDivisionInfoSpecs", builder.ToString());
        }
        /// <summary>
        /// Builds the query view for CallatorStoreContainer.MemberProducts as a single projection
        /// over ContactProductSet, with one store row per conceptual entity.
        /// </summary>
        private KeyValuePair<string, string> GetView105()
        {
            // Every operand of + here is a string literal, so the expression is a compile-time
            // constant and no concatenation happens at run time; splitting it differently does not
            // change the query. The conceptual ContactID fills the store MemberID column.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberProducts", "\r\n    SELECT VALUE -- Constructing MemberProducts\r\n        [Callator.Store.MemberP" +
                    "roducts](T1.MemberProducts_ID, T1.MemberProducts_Modified, T1.MemberProducts_Mo" +
                    "difiedByID, T1.MemberProducts_MemberID, T1.MemberProducts_PurchaseDate, T1.Membe" +
                    "rProducts_SerialNumber, T1.MemberProducts_Note, T1.MemberProducts_ProductID, T1." +
                    "MemberProducts_LeadProduct, T1.MemberProducts_SoldDate, T1.MemberProducts_Invoic" +
                    "eID, T1.MemberProducts_ServiceEndDate, T1.MemberProducts_ServiceProductID, T1.Mem" +
                    "berProducts_ShipToAddress, T1.MemberProducts_PackageID, T1.MemberProducts_Invent" +
                    "oryLocationID)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS MemberProducts_ID, \r\n            T.Modified AS MemberProducts_Modified, \r\n            T.ModifiedByID AS MemberProducts_ModifiedByID, \r\n            T.ContactID AS M" +
                    "emberProducts_MemberID, \r\n            T.PurchaseDate AS MemberProducts_PurchaseDa" +
                    "te, \r\n            T.SerialNumber AS MemberProducts_SerialNumber, \r\n            T.Note AS MemberProducts_Note, \r\n            T.ProductID AS Me" +
                    "mberProducts_ProductID, \r\n            T.LeadProduct AS MemberProducts_LeadProduct, \r\n            T.SoldDate AS MemberProducts_SoldDate, \r\n    " +
                    "        T.InvoiceID AS MemberProducts_InvoiceID, \r\n            T.ServiceEndDate" +
                    " AS MemberProducts_ServiceEndDate, \r\n            T.ServiceProductID AS MemberProducts_ServiceProductID, \r\n            T.ShipToAddress AS MemberProducts_ShipToAddress, \r\n    " +
                    "        T.PackageID AS MemberProducts_PackageID, \r\n            T.InventoryLocationID AS MemberProducts_InventoryLocationID, \r\n      " +
                    "      True AS _from0\r\n        FROM CallatorContainer.ContactProductSet AS T" +
                    "\r\n    ) AS T1");
        }
        /// <summary>
        /// Builds the query view for CallatorStoreContainer.JournalEntries as a direct projection
        /// of JournalEntrySet, with each property mapped to the store column of the same base name.
        /// </summary>
        private KeyValuePair<string, string> GetView106()
        {
            // The ten constructor arguments match the ten aliased columns of T1. Adding a store
            // column needs both an alias in the inner SELECT and an argument at the right position
            // in the constructor.
            return new KeyValuePair<string, string>("CallatorStoreContainer.JournalEntries", "\r\n    SELECT VALUE -- Constructing JournalEntries\r\n        [Callator.Store.JournalE" +
                    "ntries](T1.JournalEntries_ID, T1.JournalEntries_Modified, T1.JournalEntries_Modi" +
                    "fiedByID, T1.JournalEntries_Note, T1.JournalEntries_EntryNo, T1.JournalEntries_C" +
                    "ompanyDivisionID, T1.JournalEntries_Date, T1.JournalEntries_Reconciled, T1.Journ" +
                    "alEntries_ReconciledOn, T1.JournalEntries_CaseID)\r\n    FROM (\r\n        SELECT " +
                    "\r\n            T.ID AS JournalEntries_ID, \r\n            T.Modified AS JournalEntries_Modified, \r\n            T.ModifiedByID AS JournalEntries_ModifiedByID, \r\n            T.Note AS JournalEntries_Note" +
                    ", \r\n            T.EntryNo AS JournalEntries_EntryNo, \r\n            T.CompanyDivisio" +
                    "nID AS JournalEntries_CompanyDivisionID, \r\n            T.Date AS JournalEntries_" +
                    "Date, \r\n            T.Reconciled AS JournalEntries_Reconciled, \r\n            T.ReconciledOn AS JournalEntries_ReconciledOn, \r\n            T.Cas" +
                    "eID AS JournalEntries_CaseID, \r\n            True AS _from0\r\n        FROM Callator" +
                    "Container.JournalEntrySet AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Builds the query view for CallatorStoreContainer.JournalEntryDetails from
        /// JournalEntryDetailSet; each row carries its parent JournalEntryID and an AccountID.
        /// </summary>
        private KeyValuePair<string, string> GetView107()
        {
            // The Debit and Credit columns are bound through their aliases, so which conceptual
            // property fills each one is decided by the AS clauses in the inner SELECT, not by the
            // names in the constructor list.
            return new KeyValuePair<string, string>("CallatorStoreContainer.JournalEntryDetails", "\r\n    SELECT VALUE -- Constructing JournalEntryDetails\r\n        [Callator.Store.Journal" +
                    "EntryDetails](T1.JournalEntryDetails_ID, T1.JournalEntryDetails_Modified, T1.Jour" +
                    "nalEntryDetails_ModifiedByID, T1.JournalEntryDetails_JournalEntryID, T1.JournalE" +
                    "ntryDetails_Debit, T1.JournalEntryDetails_AccountID, T1.JournalEntryDetails_Credit)" +
                    "\r\n    FROM (\r\n        SELECT \r\n            T.ID AS JournalEntryDetails_ID, \r\n   " +
                    "         T.Modified AS JournalEntryDetails_Modified, \r\n            T.ModifiedByID" +
                    " AS JournalEntryDetails_ModifiedByID, \r\n            T.JournalEntryID AS JournalEn" +
                    "tryDetails_JournalEntryID, \r\n            T.Credit AS JournalEntryDetails_Debit, \r\n" +
                    "            T.AccountID AS JournalEntryDetails_AccountID, \r\n            T.Debit AS" +
                    " JournalEntryDetails_Credit, \r\n            True AS _from0\r\n        FROM Callator" +
                    "Container.JournalEntryDetailSet AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Builds the query view for CallatorStoreContainer.CompanyDivisionTaxReports by joining
        /// the report entity set with the association that links each report to its
        /// CompanyDivisionSalesTax.
        /// </summary>
        private KeyValuePair<string, string> GetView108()
        {
            StringBuilder builder = new StringBuilder(2998);
            // T3 names the joined subquery that the constructor reads from.
            builder.Append("\r\n    SELECT VALUE -- Constructing CompanyDivisionTaxReports\r\n        [Callator");
            builder.Append(".Store.CompanyDivisionTaxReports](T3.CompanyDivisionTaxReports_ID, T3.CompanyDi");
            builder.Append("visionTaxReports_Modified, T3.CompanyDivisionTaxReports_ModifiedByID, T3.Company");
            builder.Append("DivisionTaxReports_CompanyDivisionTaxID, T3.CompanyDivisionTaxReports_FilingDate");
            builder.Append(", T3.CompanyDivisionTaxReports_EnteredByID, T3.CompanyDivisionTaxReports_FiledBy");
            builder.Append("ID, T3.CompanyDivisionTaxReports_TotalAR, T3.CompanyDivisionTaxReports_TotalAP, ");
            builder.Append("T3.CompanyDivisionTaxReports_Notes, T3.CompanyDivisionTaxReports_TaxAR, T3.Compa");
            builder.Append("nyDivisionTaxReports_TaxAP, T3.CompanyDivisionTaxReports_PeriodEnding, T3.Compan");
            builder.Append("yDivisionTaxReports_TotalJournalCredits, T3.CompanyDivisionTaxReports_TotalJourn");
            // ID and CompanyDivisionTaxID are taken from the association branch T1, and every
            // other column from the entity branch T2.
            builder.Append("alDebits)\r\n    FROM (\r\n        SELECT T1.CompanyDivisionTaxReports_ID, T2.Compan");
            builder.Append("yDivisionTaxReports_Modified, T2.CompanyDivisionTaxReports_ModifiedByID, T1.Comp");
            builder.Append("anyDivisionTaxReports_CompanyDivisionTaxID, T2.CompanyDivisionTaxReports_FilingD");
            builder.Append("ate, T2.CompanyDivisionTaxReports_EnteredByID, T2.CompanyDivisionTaxReports_File");
            builder.Append("dByID, T2.CompanyDivisionTaxReports_TotalAR, T2.CompanyDivisionTaxReports_TotalA");
            builder.Append("P, T2.CompanyDivisionTaxReports_Notes, T2.CompanyDivisionTaxReports_TaxAR, T2.Co");
            builder.Append("mpanyDivisionTaxReports_TaxAP, T2.CompanyDivisionTaxReports_PeriodEnding, T2.Com");
            builder.Append("panyDivisionTaxReports_TotalJournalCredits, T2.CompanyDivisionTaxReports_TotalJo");
            // The _from0 and _from1 flags travel into T3, but the constructor does not read them.
            builder.Append("urnalDebits, T2._from0, T1._from1\r\n        FROM  (\r\n            SELECT \r\n       ");
            builder.Append("         Key(T.CompanyDivisionTaxReports).ID AS CompanyDivisionTaxReports_ID, \r\n");
            builder.Append("                Key(T.CompanyDivisionSalesTax).ID AS CompanyDivisionTaxReports_C");
            builder.Append("ompanyDivisionTaxID, \r\n                True AS _from1\r\n            FROM Callator");
            // T1 reads the FK_CompanyDivisionTaxReports_CompanyDivisionTaxes association and uses
            // Key to pull out the two IDs it relates.
            builder.Append("Container.FK_CompanyDivisionTaxReports_CompanyDivisionTaxes AS T) AS T1\r\n     ");
            // Because this is an inner join, a tax report with no CompanyDivisionSalesTax link has
            // no match in T1 and produces no store row.
            builder.Append("       INNER JOIN (\r\n            SELECT \r\n                T.ID AS CompanyDivisio");
            builder.Append("nTaxReports_ID, \r\n                T.Modified AS CompanyDivisionTaxReports_Modifi");
            builder.Append("ed, \r\n                T.ModifiedByID AS CompanyDivisionTaxReports_ModifiedByID, ");
            builder.Append("\r\n                T.FilingDate AS CompanyDivisionTaxReports_FilingDate, \r\n      ");
            builder.Append("          T.EnteredByID AS CompanyDivisionTaxReports_EnteredByID, \r\n            ");
            builder.Append("    T.FiledByID AS CompanyDivisionTaxReports_FiledByID, \r\n                T.Tota");
            builder.Append("lAR AS CompanyDivisionTaxReports_TotalAR, \r\n                T.TotalAP AS Company");
            builder.Append("DivisionTaxReports_TotalAP, \r\n                T.Notes AS CompanyDivisionTaxRepor");
            builder.Append("ts_Notes, \r\n                T.TaxAR AS CompanyDivisionTaxReports_TaxAR, \r\n      ");
            builder.Append("          T.TaxAP AS CompanyDivisionTaxReports_TaxAP, \r\n                T.Period");
            builder.Append("Ending AS CompanyDivisionTaxReports_PeriodEnding, \r\n                T.TotalJourn");
            builder.Append("alDebits AS CompanyDivisionTaxReports_TotalJournalCredits, \r\n                T.T");
            builder.Append("otalJournalCredits AS CompanyDivisionTaxReports_TotalJournalDebits, \r\n          ");
            builder.Append("      True AS _from0\r\n            FROM CallatorContainer.CompanyDivisionSalesT");
            builder.Append("axReportSet AS T) AS T2\r\n            ON T1.CompanyDivisionTaxReports_ID = T2.Com");
            builder.Append("panyDivisionTaxReports_ID\r\n    ) AS T3");
            return new KeyValuePair<string, string>("CallatorStoreContainer.CompanyDivisionTaxReports", builder.ToString());
        }
        /// <summary>
        /// Builds the query view for CallatorStoreContainer.MemberBillDetails as a single
        /// projection over BillDetailSet, with several columns renamed on the way.
        /// </summary>
        private KeyValuePair<string, string> GetView109()
        {
            // The query has no joins, so every BillDetailSet entity yields exactly one store row;
            // the capacity is only a sizing hint, as in the other builders.
            StringBuilder builder = new StringBuilder(2110);
            builder.Append("\r\n    SELECT VALUE -- Constructing MemberBillDetails\r\n        [Callator.Store.");
            builder.Append("MemberBillDetails](T1.MemberBillDetails_ID, T1.MemberBillDetails_Modified, T1.Me");
            builder.Append("mberBillDetails_ModifiedByID, T1.MemberBillDetails_MemberBillID, T1.MemberBillDe");
            builder.Append("tails_Cost, T1.MemberBillDetails_Description, T1.MemberBillDetails_Product, T1.M");
            builder.Append("emberBillDetails_Units, T1.MemberBillDetails_CompanyDivisionAccountID, T1.Member");
            builder.Append("BillDetails_CompanyDepartmentID, T1.MemberBillDetails_CaseID, T1.MemberBillDetai");
            builder.Append("ls_Tax1Amount, T1.MemberBillDetails_Tax2Amount, T1.MemberBillDetails_Taxes, T1.M");
            builder.Append("emberBillDetails_ProductID, T1.MemberBillDetails_PackageID, T1.MemberBillDetails");
            builder.Append("_ProductUOMID, T1.MemberBillDetails_ShipmentManifestID, T1.MemberBillDetails_Res");
            builder.Append("ponsibleUserID, T1.MemberBillDetails_InventoryLocationID)\r\n    FROM (\r\n        S");
            builder.Append("ELECT \r\n            T.ID AS MemberBillDetails_ID, \r\n            T.Modified AS Me");
            builder.Append("mberBillDetails_Modified, \r\n            T.ModifiedByID AS MemberBillDetails_Modi");
            // BillID fills MemberBillID. Further on, AccountID and DepartmentID fill
            // CompanyDivisionAccountID and CompanyDepartmentID.
            builder.Append("fiedByID, \r\n            T.BillID AS MemberBillDetails_MemberBillID, \r\n          ");
            builder.Append("  T.Cost AS MemberBillDetails_Cost, \r\n            T.Description AS MemberBillDet");
            // Item feeds the Product column, which is separate from the ProductID column selected
            // below.
            builder.Append("ails_Description, \r\n            T.Item AS MemberBillDetails_Product, \r\n         ");
            builder.Append("   T.Units AS MemberBillDetails_Units, \r\n            T.AccountID AS MemberBillDe");
            builder.Append("tails_CompanyDivisionAccountID, \r\n            T.DepartmentID AS MemberBillDetail");
            builder.Append("s_CompanyDepartmentID, \r\n            T.CaseID AS MemberBillDetails_CaseID, \r\n   ");
            builder.Append("         T.Tax1Amount AS MemberBillDetails_Tax1Amount, \r\n            T.Tax2Amoun");
            builder.Append("t AS MemberBillDetails_Tax2Amount, \r\n            T.Taxes AS MemberBillDetails_Ta");
            builder.Append("xes, \r\n            T.ProductID AS MemberBillDetails_ProductID, \r\n            T.P");
            // UnitOfMeasureID fills the ProductUOMID column.
            builder.Append("ackageID AS MemberBillDetails_PackageID, \r\n            T.UnitOfMeasureID AS Memb");
            builder.Append("erBillDetails_ProductUOMID, \r\n            T.ShipmentManifestID AS MemberBillDeta");
            builder.Append("ils_ShipmentManifestID, \r\n            T.ResponsibleUserID AS MemberBillDetails_R");
            builder.Append("esponsibleUserID, \r\n            T.InventoryLocationID AS MemberBillDetails_Inven");
            builder.Append("toryLocationID, \r\n            True AS _from0\r\n        FROM CallatorContainer.B");
            builder.Append("illDetailSet AS T\r\n    ) AS T1");
            // Like the other methods, this one builds a fresh string and pair on each call and
            // caches nothing.
            return new KeyValuePair<string, string>("CallatorStoreContainer.MemberBillDetails", builder.ToString());
        }
    }
}
