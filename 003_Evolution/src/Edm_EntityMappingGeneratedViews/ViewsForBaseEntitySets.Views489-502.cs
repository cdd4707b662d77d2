#pragma warning disable 1591

namespace Edm_EntityMappingGeneratedViews
{
    /// <summary>
    /// Implements the ability to retrieve generated mapping views from the assembly
    /// </summary>
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Returns the view for the association between communications and their locations. The key
        /// names the association set in CallatorContainer, and the value is the Entity SQL query
        /// that the framework runs in place of reading that set directly. If the key does not match
        /// the association set name in the conceptual model, the view is not paired with that set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView489()
        {
            // The query works from the inside out. The innermost select reads
            // CommunicationLocations rows whose CommunicationID is not null and renames
            // CommunicationID and ID to the end key columns. The next level wraps ID in a
            // reference into CommunicationLocationSet, and the level above wraps CommunicationID
            // in a reference into CommunicationSet. SELECT VALUE then passes both references to
            // the association type constructor, whose arguments follow the order of the type's
            // ends. For example, a row with ID 7 and CommunicationID 3 yields Communication 3
            // linked to CommunicationLocation 7, while a row with a null CommunicationID yields
            // nothing.
            return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorContainer.FK_CommunicationLocations_Communications", @"
    SELECT VALUE -- Constructing FK_CommunicationLocations_Communications
        [Callator.FK_CommunicationLocations_Communications](T3.[FK_CommunicationLocations_Communications.Communications], T3.[FK_CommunicationLocations_Communications.CommunicationLocations])
    FROM (
        SELECT -- Constructing Communications
            CreateRef(CallatorContainer.CommunicationSet, row(T2.[FK_CommunicationLocations_Communications.Communications.ID]), [Callator.Communication]) AS [FK_CommunicationLocations_Communications.Communications], 
            T2.[FK_CommunicationLocations_Communications.CommunicationLocations]
        FROM (
            SELECT -- Constructing CommunicationLocations
                T1.[FK_CommunicationLocations_Communications.Communications.ID], 
                CreateRef(CallatorContainer.CommunicationLocationSet, row(T1.[FK_CommunicationLocations_Communications.CommunicationLocations.ID]), [Callator.CommunicationLocation]) AS [FK_CommunicationLocations_Communications.CommunicationLocations]
            FROM (
                SELECT 
                    T.CommunicationID AS [FK_CommunicationLocations_Communications.Communications.ID], 
                    T.ID AS [FK_CommunicationLocations_Communications.CommunicationLocations.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.CommunicationLocations AS T
                WHERE T.CommunicationID IS NOT NULL
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Returns the view for the association set keyed
        /// FK_CommunicationsLocalized_Communications. It is built from the CommunicationsLocalized
        /// store table in the same layered way as GetView489.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView490()
        {
            // The WHERE clause drops rows with a null CommunicationID, so only localized rows tied
            // to a communication become association instances. Each remaining row's ID keys a
            // reference into CommunicationLocalizedSet, and its CommunicationID keys a reference
            // into CommunicationSet. For instance, ID 12 with CommunicationID 5 gives
            // Communication 5 paired with CommunicationLocalized 12.
            return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorContainer.FK_CommunicationsLocalized_Communications", @"
    SELECT VALUE -- Constructing FK_CommunicationsLocalized_Communications
        [Callator.FK_CommunicationsLocalized_Communications](T3.[FK_CommunicationsLocalized_Communications.Communications], T3.[FK_CommunicationsLocalized_Communications.CommunicationsLocalized])
    FROM (
        SELECT -- Constructing Communications
            CreateRef(CallatorContainer.CommunicationSet, row(T2.[FK_CommunicationsLocalized_Communications.Communications.ID]), [Callator.Communication]) AS [FK_CommunicationsLocalized_Communications.Communications], 
            T2.[FK_CommunicationsLocalized_Communications.CommunicationsLocalized]
        FROM (
            SELECT -- Constructing CommunicationsLocalized
                T1.[FK_CommunicationsLocalized_Communications.Communications.ID], 
                CreateRef(CallatorContainer.CommunicationLocalizedSet, row(T1.[FK_CommunicationsLocalized_Communications.CommunicationsLocalized.ID]), [Callator.CommunicationLocalized]) AS [FK_CommunicationsLocalized_Communications.CommunicationsLocalized]
            FROM (
                SELECT 
                    T.CommunicationID AS [FK_CommunicationsLocalized_Communications.Communications.ID], 
                    T.ID AS [FK_CommunicationsLocalized_Communications.CommunicationsLocalized.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.CommunicationsLocalized AS T
                WHERE T.CommunicationID IS NOT NULL
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Returns the view for the CompanyDivisionWebSiteCompanyDivisionWebSiteURL association
        /// set, read from the CompanyDivisionWebSiteURLs table.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView491()
        {
            // This query has no IS NOT NULL filter, so every row of CompanyDivisionWebSiteURLs
            // produces one association row. The site reference is keyed by
            // CompanyDivisionWebSiteID and the URL reference by ID. Column aliases here use
            // underscores instead of bracketed dotted names; either form works as long as each
            // level reads the alias that the level below produced.
            return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorContainer.CompanyDivisionWebSiteCompanyDivisionWebSiteURL", @"
    SELECT VALUE -- Constructing CompanyDivisionWebSiteCompanyDivisionWebSiteURL
        [Callator.CompanyDivisionWebSiteCompanyDivisionWebSiteURL](T3.CompanyDivisionWebSiteCompanyDivisionWebSiteURL_CompanyDivisionWebSite, T3.CompanyDivisionWebSiteCompanyDivisionWebSiteURL_CompanyDivisionWebSiteURL)
    FROM (
        SELECT -- Constructing CompanyDivisionWebSite
            CreateRef(CallatorContainer.CompanyDivisionWebSiteSet, row(T2.CompanyDivisionWebSiteCompanyDivisionWebSiteURL_CompanyDivisionWebSite_ID), [Callator.CompanyDivisionWebSite]) AS CompanyDivisionWebSiteCompanyDivisionWebSiteURL_CompanyDivisionWebSite, 
            T2.CompanyDivisionWebSiteCompanyDivisionWebSiteURL_CompanyDivisionWebSiteURL
        FROM (
            SELECT -- Constructing CompanyDivisionWebSiteURL
                T1.CompanyDivisionWebSiteCompanyDivisionWebSiteURL_CompanyDivisionWebSite_ID, 
                CreateRef(CallatorContainer.CompanyDivisionWebSiteURLSet, row(T1.CompanyDivisionWebSiteCompanyDivisionWebSiteURL_CompanyDivisionWebSiteURL_ID), [Callator.CompanyDivisionWebSiteURL]) AS CompanyDivisionWebSiteCompanyDivisionWebSiteURL_CompanyDivisionWebSiteURL
            FROM (
                SELECT 
                    T.CompanyDivisionWebSiteID AS CompanyDivisionWebSiteCompanyDivisionWebSiteURL_CompanyDivisionWebSite_ID, 
                    T.ID AS CompanyDivisionWebSiteCompanyDivisionWebSiteURL_CompanyDivisionWebSiteURL_ID, 
                    True AS _from0
                FROM CallatorStoreContainer.CompanyDivisionWebSiteURLs AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Returns the view pairing page templates with their keys, read from the
        /// CompanyDivisionWebSitePageTemplateKeys table.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView492()
        {
            // Each key row gives one association: CompanyDivisionWebSitePageTemplateID becomes a
            // reference into CompanyDivisionWebSitePageTemplateSet, and ID becomes a reference
            // into CompanyDivisionWebSitePageTemplateKeySet. Renaming a column alias in the
            // innermost select means changing the matching alias at both outer levels, because
            // each level reads the names the inner one produced.
            return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorContainer.CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey", @"
    SELECT VALUE -- Constructing CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey
        [Callator.CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey](T3.CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey_CompanyDivisionWebSitePageTemplate, T3.CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey_CompanyDivisionWebSitePageTemplateKey)
    FROM (
        SELECT -- Constructing CompanyDivisionWebSitePageTemplate
            CreateRef(CallatorContainer.CompanyDivisionWebSitePageTemplateSet, row(T2.CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey_CompanyDivisionWebSitePageTemplate_ID), [Callator.CompanyDivisionWebSitePageTemplate]) AS CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey_CompanyDivisionWebSitePageTemplate, 
            T2.CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey_CompanyDivisionWebSitePageTemplateKey
        FROM (
            SELECT -- Constructing CompanyDivisionWebSitePageTemplateKey
                T1.CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey_CompanyDivisionWebSitePageTemplate_ID, 
                CreateRef(CallatorContainer.CompanyDivisionWebSitePageTemplateKeySet, row(T1.CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey_CompanyDivisionWebSitePageTemplateKey_ID), [Callator.CompanyDivisionWebSitePageTemplateKey]) AS CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey_CompanyDivisionWebSitePageTemplateKey
            FROM (
                SELECT 
                    T.CompanyDivisionWebSitePageTemplateID AS CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey_CompanyDivisionWebSitePageTemplate_ID, 
                    T.ID AS CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey_CompanyDivisionWebSitePageTemplateKey_ID, 
                    True AS _from0
                FROM CallatorStoreContainer.CompanyDivisionWebSitePageTemplateKeys AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Returns the view pairing web sites with page templates, read from the
        /// CompanyDivisionWebSitePageTemplates table.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView493()
        {
            // Here the table's own ID keys the template end and its CompanyDivisionWebSiteID keys
            // the web site end. With no filter, every template row becomes one association row. A
            // row with ID 4 and CompanyDivisionWebSiteID 9 therefore links web site 9 to template
            // 4.
            return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorContainer.CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate", @"
    SELECT VALUE -- Constructing CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate
        [Callator.CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate](T3.CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate_CompanyDivisionWebSite, T3.CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate_CompanyDivisionWebSitePageTemplate)
    FROM (
        SELECT -- Constructing CompanyDivisionWebSite
            CreateRef(CallatorContainer.CompanyDivisionWebSiteSet, row(T2.CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate_CompanyDivisionWebSite_ID), [Callator.CompanyDivisionWebSite]) AS CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate_CompanyDivisionWebSite, 
            T2.CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate_CompanyDivisionWebSitePageTemplate
        FROM (
            SELECT -- Constructing CompanyDivisionWebSitePageTemplate
                T1.CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate_CompanyDivisionWebSite_ID, 
                CreateRef(CallatorContainer.CompanyDivisionWebSitePageTemplateSet, row(T1.CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate_CompanyDivisionWebSitePageTemplate_ID), [Callator.CompanyDivisionWebSitePageTemplate]) AS CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate_CompanyDivisionWebSitePageTemplate
            FROM (
                SELECT 
                    T.CompanyDivisionWebSiteID AS CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate_CompanyDivisionWebSite_ID, 
                    T.ID AS CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate_CompanyDivisionWebSitePageTemplate_ID, 
                    True AS _from0
                FROM CallatorStoreContainer.CompanyDivisionWebSitePageTemplates AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Returns the view linking company divisions to localized press releases, read from the
        /// PressReleaseLocalized table.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView494()
        {
            // The dependent reference uses the entity set named
            // CallatorContainer.PressReleaseLocalized, which has no Set suffix, so that name must
            // match the conceptual container exactly. The principal reference is keyed by
            // CompanyDivisionID into CompanyDivisionSet. GetView497 reads the same
            // PressReleaseLocalized table through PressReleaseID instead, so one row can take part
            // in both associations.
            return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorContainer.FK_PressReleaseLocalized_CompanyDivisions", @"
    SELECT VALUE -- Constructing FK_PressReleaseLocalized_CompanyDivisions
        [Callator.FK_PressReleaseLocalized_CompanyDivisions](T3.[FK_PressReleaseLocalized_CompanyDivisions.CompanyDivision], T3.[FK_PressReleaseLocalized_CompanyDivisions.PressReleaseLocalized])
    FROM (
        SELECT -- Constructing CompanyDivision
            CreateRef(CallatorContainer.CompanyDivisionSet, row(T2.[FK_PressReleaseLocalized_CompanyDivisions.CompanyDivision.ID]), [Callator.CompanyDivision]) AS [FK_PressReleaseLocalized_CompanyDivisions.CompanyDivision], 
            T2.[FK_PressReleaseLocalized_CompanyDivisions.PressReleaseLocalized]
        FROM (
            SELECT -- Constructing PressReleaseLocalized
                T1.[FK_PressReleaseLocalized_CompanyDivisions.CompanyDivision.ID], 
                CreateRef(CallatorContainer.PressReleaseLocalized, row(T1.[FK_PressReleaseLocalized_CompanyDivisions.PressReleaseLocalized.ID]), [Callator.PressReleaseLocalized]) AS [FK_PressReleaseLocalized_CompanyDivisions.PressReleaseLocalized]
            FROM (
                SELECT 
                    T.CompanyDivisionID AS [FK_PressReleaseLocalized_CompanyDivisions.CompanyDivision.ID], 
                    T.ID AS [FK_PressReleaseLocalized_CompanyDivisions.PressReleaseLocalized.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.PressReleaseLocalized AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Returns the view linking knowledge base articles to their images, read from the
        /// KnowledgeBaseImages table.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView495()
        {
            // Images with a null KnowledgeBaseID are filtered out before any reference is built,
            // so through this association they belong to no article. The principal end is built in
            // KnowledgeBaseArticleSet with type KnowledgeBaseArticle, even though the
            // association's end is named KnowledgeBase. The end name and the entity set name are
            // separate names in the model.
            return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorContainer.FK_KnowledgeBaseImages_KnowledgeBase", @"
    SELECT VALUE -- Constructing FK_KnowledgeBaseImages_KnowledgeBase
        [Callator.FK_KnowledgeBaseImages_KnowledgeBase](T3.[FK_KnowledgeBaseImages_KnowledgeBase.KnowledgeBase], T3.[FK_KnowledgeBaseImages_KnowledgeBase.KnowledgeBaseImages])
    FROM (
        SELECT -- Constructing KnowledgeBase
            CreateRef(CallatorContainer.KnowledgeBaseArticleSet, row(T2.[FK_KnowledgeBaseImages_KnowledgeBase.KnowledgeBase.ID]), [Callator.KnowledgeBaseArticle]) AS [FK_KnowledgeBaseImages_KnowledgeBase.KnowledgeBase], 
            T2.[FK_KnowledgeBaseImages_KnowledgeBase.KnowledgeBaseImages]
        FROM (
            SELECT -- Constructing KnowledgeBaseImages
                T1.[FK_KnowledgeBaseImages_KnowledgeBase.KnowledgeBase.ID], 
                CreateRef(CallatorContainer.KnowledgeBaseImageSet, row(T1.[FK_KnowledgeBaseImages_KnowledgeBase.KnowledgeBaseImages.ID]), [Callator.KnowledgeBaseImage]) AS [FK_KnowledgeBaseImages_KnowledgeBase.KnowledgeBaseImages]
            FROM (
                SELECT 
                    T.KnowledgeBaseID AS [FK_KnowledgeBaseImages_KnowledgeBase.KnowledgeBase.ID], 
                    T.ID AS [FK_KnowledgeBaseImages_KnowledgeBase.KnowledgeBaseImages.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.KnowledgeBaseImages AS T
                WHERE T.KnowledgeBaseID IS NOT NULL
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Returns the view linking press releases to their images, read from the
        /// PressReleaseImages table.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView496()
        {
            // No filter is applied, so every row of PressReleaseImages yields one association row.
            // PressReleaseID keys the reference into PressReleaseSet, and ID keys the reference
            // into the entity set named PressReleaseImages, whose type has the same name.
            return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorContainer.FK_PressReleaseImages_PressReleases", @"
    SELECT VALUE -- Constructing FK_PressReleaseImages_PressReleases
        [Callator.FK_PressReleaseImages_PressReleases](T3.[FK_PressReleaseImages_PressReleases.PressReleases], T3.[FK_PressReleaseImages_PressReleases.PressReleaseImages])
    FROM (
        SELECT -- Constructing PressReleases
            CreateRef(CallatorContainer.PressReleaseSet, row(T2.[FK_PressReleaseImages_PressReleases.PressReleases.ID]), [Callator.PressRelease]) AS [FK_PressReleaseImages_PressReleases.PressReleases], 
            T2.[FK_PressReleaseImages_PressReleases.PressReleaseImages]
        FROM (
            SELECT -- Constructing PressReleaseImages
                T1.[FK_PressReleaseImages_PressReleases.PressReleases.ID], 
                CreateRef(CallatorContainer.PressReleaseImages, row(T1.[FK_PressReleaseImages_PressReleases.PressReleaseImages.ID]), [Callator.PressReleaseImages]) AS [FK_PressReleaseImages_PressReleases.PressReleaseImages]
            FROM (
                SELECT 
                    T.PressReleaseID AS [FK_PressReleaseImages_PressReleases.PressReleases.ID], 
                    T.ID AS [FK_PressReleaseImages_PressReleases.PressReleaseImages.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.PressReleaseImages AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Returns the second view over the PressReleaseLocalized table, this time linking each
        /// localized row to its press release.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView497()
        {
            // This query matches GetView494 except for the source column, PressReleaseID instead
            // of CompanyDivisionID, and the principal entity set, PressReleaseSet. A localized row
            // with ID 20, PressReleaseID 6 and CompanyDivisionID 2 appears here as PressRelease 6
            // linked to PressReleaseLocalized 20, and there as CompanyDivision 2 linked to the
            // same row.
            return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorContainer.FK_PressReleaseLocalized_PressReleases", @"
    SELECT VALUE -- Constructing FK_PressReleaseLocalized_PressReleases
        [Callator.FK_PressReleaseLocalized_PressReleases](T3.[FK_PressReleaseLocalized_PressReleases.PressReleases], T3.[FK_PressReleaseLocalized_PressReleases.PressReleaseLocalized])
    FROM (
        SELECT -- Constructing PressReleases
            CreateRef(CallatorContainer.PressReleaseSet, row(T2.[FK_PressReleaseLocalized_PressReleases.PressReleases.ID]), [Callator.PressRelease]) AS [FK_PressReleaseLocalized_PressReleases.PressReleases], 
            T2.[FK_PressReleaseLocalized_PressReleases.PressReleaseLocalized]
        FROM (
            SELECT -- Constructing PressReleaseLocalized
                T1.[FK_PressReleaseLocalized_PressReleases.PressReleases.ID], 
                CreateRef(CallatorContainer.PressReleaseLocalized, row(T1.[FK_PressReleaseLocalized_PressReleases.PressReleaseLocalized.ID]), [Callator.PressReleaseLocalized]) AS [FK_PressReleaseLocalized_PressReleases.PressReleaseLocalized]
            FROM (
                SELECT 
                    T.PressReleaseID AS [FK_PressReleaseLocalized_PressReleases.PressReleases.ID], 
                    T.ID AS [FK_PressReleaseLocalized_PressReleases.PressReleaseLocalized.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.PressReleaseLocalized AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Returns the view linking localized press releases to their images, read from the
        /// PressReleaseLocalizedImages table.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView498()
        {
            // Here PressReleaseLocalized is the principal end: PressReleaseLocalizedID keys a
            // reference into the PressReleaseLocalized entity set, and each image's ID keys a
            // reference into PressReleaseLocalizedImageSet. With no filter, every image row
            // becomes one association row.
            return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorContainer.FK_PressReleaseLocalizedImages_PressReleaseLocalized", @"
    SELECT VALUE -- Constructing FK_PressReleaseLocalizedImages_PressReleaseLocalized
        [Callator.FK_PressReleaseLocalizedImages_PressReleaseLocalized](T3.[FK_PressReleaseLocalizedImages_PressReleaseLocalized.PressReleaseLocalized], T3.[FK_PressReleaseLocalizedImages_PressReleaseLocalized.PressReleaseLocalizedImages])
    FROM (
        SELECT -- Constructing PressReleaseLocalized
            CreateRef(CallatorContainer.PressReleaseLocalized, row(T2.[FK_PressReleaseLocalizedImages_PressReleaseLocalized.PressReleaseLocalized.ID]), [Callator.PressReleaseLocalized]) AS [FK_PressReleaseLocalizedImages_PressReleaseLocalized.PressReleaseLocalized], 
            T2.[FK_PressReleaseLocalizedImages_PressReleaseLocalized.PressReleaseLocalizedImages]
        FROM (
            SELECT -- Constructing PressReleaseLocalizedImages
                T1.[FK_PressReleaseLocalizedImages_PressReleaseLocalized.PressReleaseLocalized.ID], 
                CreateRef(CallatorContainer.PressReleaseLocalizedImageSet, row(T1.[FK_PressReleaseLocalizedImages_PressReleaseLocalized.PressReleaseLocalizedImages.ID]), [Callator.PressReleaseLocalizedImage]) AS [FK_PressReleaseLocalizedImages_PressReleaseLocalized.PressReleaseLocalizedImages]
            FROM (
                SELECT 
                    T.PressReleaseLocalizedID AS [FK_PressReleaseLocalizedImages_PressReleaseLocalized.PressReleaseLocalized.ID], 
                    T.ID AS [FK_PressReleaseLocalizedImages_PressReleaseLocalized.PressReleaseLocalizedImages.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.PressReleaseLocalizedImages AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Returns the view linking press releases to the employee who wrote them, read from the
        /// PressReleases table itself.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView499()
        {
            // The foreign key column is WrittenByID, and it keys a reference into EmployeeSet even
            // though the association name ends in Users. What ties the column to that end is the
            // alias chain, not the column name. For example, a press release row with ID 15 and
            // WrittenByID 8 yields Employee 8 linked to PressRelease 15.
            return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorContainer.FK_PressReleases_Users", @"
    SELECT VALUE -- Constructing FK_PressReleases_Users
        [Callator.FK_PressReleases_Users](T3.[FK_PressReleases_Users.Employee], T3.[FK_PressReleases_Users.PressReleases])
    FROM (
        SELECT -- Constructing Employee
            CreateRef(CallatorContainer.EmployeeSet, row(T2.[FK_PressReleases_Users.Employee.ID]), [Callator.Employee]) AS [FK_PressReleases_Users.Employee], 
            T2.[FK_PressReleases_Users.PressReleases]
        FROM (
            SELECT -- Constructing PressReleases
                T1.[FK_PressReleases_Users.Employee.ID], 
                CreateRef(CallatorContainer.PressReleaseSet, row(T1.[FK_PressReleases_Users.PressReleases.ID]), [Callator.PressRelease]) AS [FK_PressReleases_Users.PressReleases]
            FROM (
                SELECT 
                    T.WrittenByID AS [FK_PressReleases_Users.Employee.ID], 
                    T.ID AS [FK_PressReleases_Users.PressReleases.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.PressReleases AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Returns the view linking press releases to their web access rows, read from the
        /// PressReleaseWebAccess table.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView500()
        {
            // PressReleaseID keys the reference into PressReleaseSet, and ID keys the reference
            // into the entity set named PressReleaseWebAccess. GetView502 reads the same table
            // again through its WebAccessTypeID column, so a change to how that table is read
            // affects both views.
            return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorContainer.FK_PressReleaseWebAccess_PressReleases", @"
    SELECT VALUE -- Constructing FK_PressReleaseWebAccess_PressReleases
        [Callator.FK_PressReleaseWebAccess_PressReleases](T3.[FK_PressReleaseWebAccess_PressReleases.PressReleases], T3.[FK_PressReleaseWebAccess_PressReleases.PressReleaseWebAccess])
    FROM (
        SELECT -- Constructing PressReleases
            CreateRef(CallatorContainer.PressReleaseSet, row(T2.[FK_PressReleaseWebAccess_PressReleases.PressReleases.ID]), [Callator.PressRelease]) AS [FK_PressReleaseWebAccess_PressReleases.PressReleases], 
            T2.[FK_PressReleaseWebAccess_PressReleases.PressReleaseWebAccess]
        FROM (
            SELECT -- Constructing PressReleaseWebAccess
                T1.[FK_PressReleaseWebAccess_PressReleases.PressReleases.ID], 
                CreateRef(CallatorContainer.PressReleaseWebAccess, row(T1.[FK_PressReleaseWebAccess_PressReleases.PressReleaseWebAccess.ID]), [Callator.PressReleaseWebAccess]) AS [FK_PressReleaseWebAccess_PressReleases.PressReleaseWebAccess]
            FROM (
                SELECT 
                    T.PressReleaseID AS [FK_PressReleaseWebAccess_PressReleases.PressReleases.ID], 
                    T.ID AS [FK_PressReleaseWebAccess_PressReleases.PressReleaseWebAccess.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.PressReleaseWebAccess AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Returns the view linking security profiles to press release user type rows, read from
        /// the PressReleaseUserTypes table.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView501()
        {
            // The UserTypeID column keys a reference into SecurityProfileSet with type
            // SecurityProfile, while the association and its second end keep the UserTypes naming.
            // Each row's ID keys a reference into the PressReleaseUserTypes entity set. No filter
            // is applied, so every row becomes one association row.
            return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorContainer.FK_PressReleaseUserTypes_UserTypes", @"
    SELECT VALUE -- Constructing FK_PressReleaseUserTypes_UserTypes
        [Callator.FK_PressReleaseUserTypes_UserTypes](T3.[FK_PressReleaseUserTypes_UserTypes.SecurityProfile], T3.[FK_PressReleaseUserTypes_UserTypes.PressReleaseUserTypes])
    FROM (
        SELECT -- Constructing SecurityProfile
            CreateRef(CallatorContainer.SecurityProfileSet, row(T2.[FK_PressReleaseUserTypes_UserTypes.SecurityProfile.ID]), [Callator.SecurityProfile]) AS [FK_PressReleaseUserTypes_UserTypes.SecurityProfile], 
            T2.[FK_PressReleaseUserTypes_UserTypes.PressReleaseUserTypes]
        FROM (
            SELECT -- Constructing PressReleaseUserTypes
                T1.[FK_PressReleaseUserTypes_UserTypes.SecurityProfile.ID], 
                CreateRef(CallatorContainer.PressReleaseUserTypes, row(T1.[FK_PressReleaseUserTypes_UserTypes.PressReleaseUserTypes.ID]), [Callator.PressReleaseUserTypes]) AS [FK_PressReleaseUserTypes_UserTypes.PressReleaseUserTypes]
            FROM (
                SELECT 
                    T.UserTypeID AS [FK_PressReleaseUserTypes_UserTypes.SecurityProfile.ID], 
                    T.ID AS [FK_PressReleaseUserTypes_UserTypes.PressReleaseUserTypes.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.PressReleaseUserTypes AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
        /// <summary>
        /// Returns the view linking web access types to press release web access rows, the second
        /// view built from the PressReleaseWebAccess table.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView502()
        {
            // WebAccessTypeID keys a reference into WebAccessTypeSet, and ID keys a reference into
            // PressReleaseWebAccess. A row with ID 30, PressReleaseID 6 and WebAccessTypeID 1
            // therefore appears here as WebAccessType 1 linked to row 30, and in GetView500 as
            // PressRelease 6 linked to row 30.
            return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorContainer.FK_PressReleaseWebAccess_WebAccessTypes", @"
    SELECT VALUE -- Constructing FK_PressReleaseWebAccess_WebAccessTypes
        [Callator.FK_PressReleaseWebAccess_WebAccessTypes](T3.[FK_PressReleaseWebAccess_WebAccessTypes.WebAccessType], T3.[FK_PressReleaseWebAccess_WebAccessTypes.PressReleaseWebAccess])
    FROM (
        SELECT -- Constructing WebAccessType
            CreateRef(CallatorContainer.WebAccessTypeSet, row(T2.[FK_PressReleaseWebAccess_WebAccessTypes.WebAccessType.ID]), [Callator.WebAccessType]) AS [FK_PressReleaseWebAccess_WebAccessTypes.WebAccessType], 
            T2.[FK_PressReleaseWebAccess_WebAccessTypes.PressReleaseWebAccess]
        FROM (
            SELECT -- Constructing PressReleaseWebAccess
                T1.[FK_PressReleaseWebAccess_WebAccessTypes.WebAccessType.ID], 
                CreateRef(CallatorContainer.PressReleaseWebAccess, row(T1.[FK_PressReleaseWebAccess_WebAccessTypes.PressReleaseWebAccess.ID]), [Callator.PressReleaseWebAccess]) AS [FK_PressReleaseWebAccess_WebAccessTypes.PressReleaseWebAccess]
            FROM (
                SELECT 
                    T.WebAccessTypeID AS [FK_PressReleaseWebAccess_WebAccessTypes.WebAccessType.ID], 
                    T.ID AS [FK_PressReleaseWebAccess_WebAccessTypes.PressReleaseWebAccess.ID], 
                    True AS _from0
                FROM CallatorStoreContainer.PressReleaseWebAccess AS T
            ) AS T1
        ) AS T2
    ) AS T3");
        }
    }
}
