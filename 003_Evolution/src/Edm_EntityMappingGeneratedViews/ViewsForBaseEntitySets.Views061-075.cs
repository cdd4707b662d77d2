/*
 * Maps conceptual entity and association sets onto store tables: each private method returns a
 * store set name paired with an Entity SQL query. Each query reads one conceptual entity set,
 * renames its properties to the store column names, and then either projects them directly or
 * inner-joins them with one or two association sets. Those association sets supply foreign-key
 * columns through Key(...).ID on an association end. An inner SELECT gathers and aliases the
 * columns, and the outer SELECT VALUE passes them positionally to the store type's constructor.
 * The methods share no state and can be called in any order, since each builds a new pair from
 * string literals.
 */
namespace Edm_EntityMappingGeneratedViews
{
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : System.Data.Mapping.EntityViewContainer
    {
        #region View Accessors

        /// <summary>
        /// Each GetViewNN method returns a pair: the store entity set name and an Entity SQL query
        /// that builds that set from conceptual sets. The key must match a set in
        /// CallatorStoreContainer exactly.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView61()
        {
            // This view reads a single source, so every store column comes from one conceptual set
            // and no join is needed. ArticleID becomes KnowledgeBaseID and RelatedArticleID
            // becomes RelatedKnowledgeBaseID; the other properties keep their names. The constant
            // _from0 column marks rows from this source and stays in the inner SELECT, but it is
            // not passed to the constructor. The six constructor arguments are positional, so
            // their order must follow the store type's property order.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorStoreContainer.KnowledgeBaseRelatedArticles", 
                @"
    SELECT VALUE -- Constructing KnowledgeBaseRelatedArticles
        [Callator.Store.KnowledgeBaseRelatedArticles](T1.KnowledgeBaseRelatedArticles_ID, T1.KnowledgeBaseRelatedArticles_Modified, T1.KnowledgeBaseRelatedArticles_ModifiedByID, T1.KnowledgeBaseRelatedArticles_KnowledgeBaseID, T1.KnowledgeBaseRelatedArticles_RelatedKnowledgeBaseID, T1.KnowledgeBaseRelatedArticles_Comment)
    FROM (
        SELECT 
            T.ID AS KnowledgeBaseRelatedArticles_ID, 
            T.Modified AS KnowledgeBaseRelatedArticles_Modified, 
            T.ModifiedByID AS KnowledgeBaseRelatedArticles_ModifiedByID, 
            T.ArticleID AS KnowledgeBaseRelatedArticles_KnowledgeBaseID, 
            T.RelatedArticleID AS KnowledgeBaseRelatedArticles_RelatedKnowledgeBaseID, 
            T.Comment AS KnowledgeBaseRelatedArticles_Comment, 
            True AS _from0
        FROM CallatorContainer.KnowledgeBaseRelatedArticleSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the store table that links knowledge-base articles to user types, reading from
        /// the conceptual security-profile link set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView62()
        {
            // This is a plain projection with two renames: ArticleID becomes KnowledgeBaseID and
            // SecurityProfileID becomes UserTypeID. If either property is renamed in the
            // conceptual model, the matching T.… reference here must change with it, or the query
            // no longer resolves.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorStoreContainer.KnowledgeBaseUserTypes", 
                @"
    SELECT VALUE -- Constructing KnowledgeBaseUserTypes
        [Callator.Store.KnowledgeBaseUserTypes](T1.KnowledgeBaseUserTypes_ID, T1.KnowledgeBaseUserTypes_Modified, T1.KnowledgeBaseUserTypes_ModifiedByID, T1.KnowledgeBaseUserTypes_KnowledgeBaseID, T1.KnowledgeBaseUserTypes_UserTypeID)
    FROM (
        SELECT 
            T.ID AS KnowledgeBaseUserTypes_ID, 
            T.Modified AS KnowledgeBaseUserTypes_Modified, 
            T.ModifiedByID AS KnowledgeBaseUserTypes_ModifiedByID, 
            T.ArticleID AS KnowledgeBaseUserTypes_KnowledgeBaseID, 
            T.SecurityProfileID AS KnowledgeBaseUserTypes_UserTypeID, 
            True AS _from0
        FROM CallatorContainer.KnowledgeBaseSecurityProfileSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Projects the conceptual web-access set for articles into the store table of the same
        /// shape, storing the article link under the KnowledgeBaseID column.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView63()
        {
            // The source set and the store set are both called KnowledgeBaseWebAccess, and only
            // the container prefix tells them apart. Only ArticleID is renamed, and
            // WebAccessTypeID passes through unchanged.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorStoreContainer.KnowledgeBaseWebAccess", 
                @"
    SELECT VALUE -- Constructing KnowledgeBaseWebAccess
        [Callator.Store.KnowledgeBaseWebAccess](T1.KnowledgeBaseWebAccess_ID, T1.KnowledgeBaseWebAccess_Modified, T1.KnowledgeBaseWebAccess_ModifiedByID, T1.KnowledgeBaseWebAccess_WebAccessTypeID, T1.KnowledgeBaseWebAccess_KnowledgeBaseID)
    FROM (
        SELECT 
            T.ID AS KnowledgeBaseWebAccess_ID, 
            T.Modified AS KnowledgeBaseWebAccess_Modified, 
            T.ModifiedByID AS KnowledgeBaseWebAccess_ModifiedByID, 
            T.WebAccessTypeID AS KnowledgeBaseWebAccess_WebAccessTypeID, 
            T.ArticleID AS KnowledgeBaseWebAccess_KnowledgeBaseID, 
            True AS _from0
        FROM CallatorContainer.KnowledgeBaseWebAccess AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds press-release images from two conceptual sources: the image entity set gives the
        /// scalar columns and the image-to-release association gives the foreign key.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView64()
        {
            // T1 reads the association and turns each link into an (image ID, release ID) pair
            // through Key(...).ID on each end, while T2 reads the image entity's own columns. The
            // INNER JOIN on image ID drops any image that has no association row. Example: image 7
            // linked to release 3 yields one row with ID 7 and PressReleaseID 3, plus image 7's
            // ContentID, FileName and Image.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorStoreContainer.PressReleaseImages", 
                @"
    SELECT VALUE -- Constructing PressReleaseImages
        [Callator.Store.PressReleaseImages](T3.PressReleaseImages_ID, T3.PressReleaseImages_Modified, T3.PressReleaseImages_ModifiedByID, T3.PressReleaseImages_ContentID, T3.PressReleaseImages_FileName, T3.PressReleaseImages_Image, T3.PressReleaseImages_PressReleaseID)
    FROM (
        SELECT T1.PressReleaseImages_ID, T2.PressReleaseImages_Modified, T2.PressReleaseImages_ModifiedByID, T2.PressReleaseImages_ContentID, T2.PressReleaseImages_FileName, T2.PressReleaseImages_Image, T1.PressReleaseImages_PressReleaseID, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.PressReleaseImages).ID AS PressReleaseImages_ID, 
                Key(T.PressReleases).ID AS PressReleaseImages_PressReleaseID, 
                True AS _from1
            FROM CallatorContainer.FK_PressReleaseImages_PressReleases AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS PressReleaseImages_ID, 
                T.Modified AS PressReleaseImages_Modified, 
                T.ModifiedByID AS PressReleaseImages_ModifiedByID, 
                T.ContentID AS PressReleaseImages_ContentID, 
                T.FileName AS PressReleaseImages_FileName, 
                T.Image AS PressReleaseImages_Image, 
                True AS _from0
            FROM CallatorContainer.PressReleaseImages AS T) AS T2
            ON T1.PressReleaseImages_ID = T2.PressReleaseImages_ID
    ) AS T3");
        }

        /// <summary>
        /// Builds localized press releases from three sources: an association to the release, an
        /// association to the company division, and the localized entity set itself.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView65()
        {
            // T1 and T2 each map a localized row's ID to one foreign key, and T3 supplies the
            // scalar columns. Both joins compare against T1's ID, so a row comes out only if it is
            // present in both association sets and in the entity set. RegionID is read as a plain
            // scalar from T3, unlike the two keys taken from associations. The flags _from2,
            // _from1 and _from0 are carried through the joins but not passed to the constructor.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorStoreContainer.PressReleaseLocalized", 
                @"
    SELECT VALUE -- Constructing PressReleaseLocalized
        [Callator.Store.PressReleaseLocalized](T4.PressReleaseLocalized_ID, T4.PressReleaseLocalized_Modified, T4.PressReleaseLocalized_ModifiedByID, T4.PressReleaseLocalized_PressReleaseID, T4.PressReleaseLocalized_CompanyDivisionID, T4.PressReleaseLocalized_RegionID, T4.PressReleaseLocalized_Subject, T4.PressReleaseLocalized_ShortRelease, T4.PressReleaseLocalized_Release, T4.PressReleaseLocalized_Photo, T4.PressReleaseLocalized_Date, T4.PressReleaseLocalized_Keywords, T4.PressReleaseLocalized_WebDescription)
    FROM (
        SELECT T1.PressReleaseLocalized_ID, T3.PressReleaseLocalized_Modified, T3.PressReleaseLocalized_ModifiedByID, T1.PressReleaseLocalized_PressReleaseID, T2.PressReleaseLocalized_CompanyDivisionID, T3.PressReleaseLocalized_RegionID, T3.PressReleaseLocalized_Subject, T3.PressReleaseLocalized_ShortRelease, T3.PressReleaseLocalized_Release, T3.PressReleaseLocalized_Photo, T3.PressReleaseLocalized_Date, T3.PressReleaseLocalized_Keywords, T3.PressReleaseLocalized_WebDescription, T3._from0, T2._from1, T1._from2
        FROM  (
            SELECT 
                Key(T.PressReleaseLocalized).ID AS PressReleaseLocalized_ID, 
                Key(T.PressReleases).ID AS PressReleaseLocalized_PressReleaseID, 
                True AS _from2
            FROM CallatorContainer.FK_PressReleaseLocalized_PressReleases AS T) AS T1
            INNER JOIN (
            SELECT 
                Key(T.PressReleaseLocalized).ID AS PressReleaseLocalized_ID, 
                Key(T.CompanyDivision).ID AS PressReleaseLocalized_CompanyDivisionID, 
                True AS _from1
            FROM CallatorContainer.FK_PressReleaseLocalized_CompanyDivisions AS T) AS T2
            ON T1.PressReleaseLocalized_ID = T2.PressReleaseLocalized_ID
            INNER JOIN (
            SELECT 
                T.ID AS PressReleaseLocalized_ID, 
                T.Modified AS PressReleaseLocalized_Modified, 
                T.ModifiedByID AS PressReleaseLocalized_ModifiedByID, 
                T.RegionID AS PressReleaseLocalized_RegionID, 
                T.Subject AS PressReleaseLocalized_Subject, 
                T.ShortRelease AS PressReleaseLocalized_ShortRelease, 
                T.Release AS PressReleaseLocalized_Release, 
                T.Photo AS PressReleaseLocalized_Photo, 
                T.Date AS PressReleaseLocalized_Date, 
                T.Keywords AS PressReleaseLocalized_Keywords, 
                T.WebDescription AS PressReleaseLocalized_WebDescription, 
                True AS _from0
            FROM CallatorContainer.PressReleaseLocalized AS T) AS T3
            ON T1.PressReleaseLocalized_ID = T3.PressReleaseLocalized_ID
    ) AS T4");
        }

        /// <summary>
        /// Builds localized press-release images, pairing each image with the localized release it
        /// belongs to.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView66()
        {
            // This follows the same join shape as the press-release image view. The association
            // gives the PressReleaseLocalizedID key, and PressReleaseLocalizedImageSet gives
            // ContentID, FileName and Image. The outer SELECT takes ID from T1 and the rest from
            // T2; because the join is on equal IDs, either side yields the same key value.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorStoreContainer.PressReleaseLocalizedImages", 
                @"
    SELECT VALUE -- Constructing PressReleaseLocalizedImages
        [Callator.Store.PressReleaseLocalizedImages](T3.PressReleaseLocalizedImages_ID, T3.PressReleaseLocalizedImages_Modified, T3.PressReleaseLocalizedImages_ModifiedByID, T3.PressReleaseLocalizedImages_ContentID, T3.PressReleaseLocalizedImages_FileName, T3.PressReleaseLocalizedImages_Image, T3.PressReleaseLocalizedImages_PressReleaseLocalizedID)
    FROM (
        SELECT T1.PressReleaseLocalizedImages_ID, T2.PressReleaseLocalizedImages_Modified, T2.PressReleaseLocalizedImages_ModifiedByID, T2.PressReleaseLocalizedImages_ContentID, T2.PressReleaseLocalizedImages_FileName, T2.PressReleaseLocalizedImages_Image, T1.PressReleaseLocalizedImages_PressReleaseLocalizedID, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.PressReleaseLocalizedImages).ID AS PressReleaseLocalizedImages_ID, 
                Key(T.PressReleaseLocalized).ID AS PressReleaseLocalizedImages_PressReleaseLocalizedID, 
                True AS _from1
            FROM CallatorContainer.FK_PressReleaseLocalizedImages_PressReleaseLocalized AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS PressReleaseLocalizedImages_ID, 
                T.Modified AS PressReleaseLocalizedImages_Modified, 
                T.ModifiedByID AS PressReleaseLocalizedImages_ModifiedByID, 
                T.ContentID AS PressReleaseLocalizedImages_ContentID, 
                T.FileName AS PressReleaseLocalizedImages_FileName, 
                T.Image AS PressReleaseLocalizedImages_Image, 
                True AS _from0
            FROM CallatorContainer.PressReleaseLocalizedImageSet AS T) AS T2
            ON T1.PressReleaseLocalizedImages_ID = T2.PressReleaseLocalizedImages_ID
    ) AS T3");
        }

        /// <summary>
        /// Builds the store table that links one press release to another, reading straight from
        /// one conceptual set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView67()
        {
            // RelatedArticleID in the conceptual set becomes RelatedReleaseID in the store.
            // PressReleaseID is the second constructor argument, right after ID, matching its
            // place in the store type. Moving any argument shifts every later value into a
            // different column.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorStoreContainer.PressReleaseRelated", 
                @"
    SELECT VALUE -- Constructing PressReleaseRelated
        [Callator.Store.PressReleaseRelated](T1.PressReleaseRelated_ID, T1.PressReleaseRelated_PressReleaseID, T1.PressReleaseRelated_Modified, T1.PressReleaseRelated_ModifiedByID, T1.PressReleaseRelated_RelatedReleaseID)
    FROM (
        SELECT 
            T.ID AS PressReleaseRelated_ID, 
            T.PressReleaseID AS PressReleaseRelated_PressReleaseID, 
            T.Modified AS PressReleaseRelated_Modified, 
            T.ModifiedByID AS PressReleaseRelated_ModifiedByID, 
            T.RelatedArticleID AS PressReleaseRelated_RelatedReleaseID, 
            True AS _from0
        FROM CallatorContainer.PressReleaseRelated AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the release-to-product link table by copying the conceptual set column for
        /// column.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView68()
        {
            // There are no renames here: each store column takes the property of the same name, so
            // the projection adds only the store-name aliases and the _from0 marker.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorStoreContainer.PressReleaseRelatedProducts", 
                @"
    SELECT VALUE -- Constructing PressReleaseRelatedProducts
        [Callator.Store.PressReleaseRelatedProducts](T1.PressReleaseRelatedProducts_ID, T1.PressReleaseRelatedProducts_Modified, T1.PressReleaseRelatedProducts_ModifiedByID, T1.PressReleaseRelatedProducts_PressReleaseID, T1.PressReleaseRelatedProducts_ProductID)
    FROM (
        SELECT 
            T.ID AS PressReleaseRelatedProducts_ID, 
            T.Modified AS PressReleaseRelatedProducts_Modified, 
            T.ModifiedByID AS PressReleaseRelatedProducts_ModifiedByID, 
            T.PressReleaseID AS PressReleaseRelatedProducts_PressReleaseID, 
            T.ProductID AS PressReleaseRelatedProducts_ProductID, 
            True AS _from0
        FROM CallatorContainer.PressReleaseRelatedProducts AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the main press-release table from the release entity set and the
        /// release-to-author association.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView69()
        {
            // The author key is not a scalar on the entity set; it comes from the Employee end of
            // FK_PressReleases_Users and is stored as WrittenByID. CategoryID is renamed
            // PrimaryCategoryID, while SecondaryCategoryID keeps its name. Because the join is
            // inner, a release with no author link is left out of this store set. The nineteen
            // constructor arguments follow the store type's order, which puts WrittenByID fourth,
            // between ModifiedByID and Date.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorStoreContainer.PressReleases", 
                @"
    SELECT VALUE -- Constructing PressReleases
        [Callator.Store.PressReleases](T3.PressReleases_ID, T3.PressReleases_Modified, T3.PressReleases_ModifiedByID, T3.PressReleases_WrittenByID, T3.PressReleases_Date, T3.PressReleases_Subject, T3.PressReleases_PrimaryCategoryID, T3.PressReleases_SecondaryCategoryID, T3.PressReleases_AddToWelcomeRotation, T3.PressReleases_AddToPressRelationRotation, T3.PressReleases_AddToMemberServicesRotation, T3.PressReleases_AddToEvolutionUserTodayPage, T3.PressReleases_AllowUnregisteredUsers, T3.PressReleases_ShortRelease, T3.PressReleases_Release, T3.PressReleases_Photo, T3.PressReleases_Code, T3.PressReleases_Keywords, T3.PressReleases_WebDescription)
    FROM (
        SELECT T1.PressReleases_ID, T2.PressReleases_Modified, T2.PressReleases_ModifiedByID, T1.PressReleases_WrittenByID, T2.PressReleases_Date, T2.PressReleases_Subject, T2.PressReleases_PrimaryCategoryID, T2.PressReleases_SecondaryCategoryID, T2.PressReleases_AddToWelcomeRotation, T2.PressReleases_AddToPressRelationRotation, T2.PressReleases_AddToMemberServicesRotation, T2.PressReleases_AddToEvolutionUserTodayPage, T2.PressReleases_AllowUnregisteredUsers, T2.PressReleases_ShortRelease, T2.PressReleases_Release, T2.PressReleases_Photo, T2.PressReleases_Code, T2.PressReleases_Keywords, T2.PressReleases_WebDescription, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.PressReleases).ID AS PressReleases_ID, 
                Key(T.Employee).ID AS PressReleases_WrittenByID, 
                True AS _from1
            FROM CallatorContainer.FK_PressReleases_Users AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS PressReleases_ID, 
                T.Modified AS PressReleases_Modified, 
                T.ModifiedByID AS PressReleases_ModifiedByID, 
                T.Date AS PressReleases_Date, 
                T.Subject AS PressReleases_Subject, 
                T.CategoryID AS PressReleases_PrimaryCategoryID, 
                T.SecondaryCategoryID AS PressReleases_SecondaryCategoryID, 
                T.AddToWelcomeRotation AS PressReleases_AddToWelcomeRotation, 
                T.AddToPressRelationRotation AS PressReleases_AddToPressRelationRotation, 
                T.AddToMemberServicesRotation AS PressReleases_AddToMemberServicesRotation, 
                T.AddToEvolutionUserTodayPage AS PressReleases_AddToEvolutionUserTodayPage, 
                T.AllowUnregisteredUsers AS PressReleases_AllowUnregisteredUsers, 
                T.ShortRelease AS PressReleases_ShortRelease, 
                T.Release AS PressReleases_Release, 
                T.Photo AS PressReleases_Photo, 
                T.Code AS PressReleases_Code, 
                T.Keywords AS PressReleases_Keywords, 
                T.WebDescription AS PressReleases_WebDescription, 
                True AS _from0
            FROM CallatorContainer.PressReleaseSet AS T) AS T2
            ON T1.PressReleases_ID = T2.PressReleases_ID
    ) AS T3");
        }

        /// <summary>
        /// Builds the release-to-user-type link table from two associations plus the link entity
        /// set, which here supplies only ID and the audit columns.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView70()
        {
            // T1 takes the release key from PressReleasePressReleaseUserTypes, and T2 takes the
            // user-type key from the SecurityProfile end of FK_PressReleaseUserTypes_UserTypes. T3
            // adds Modified and ModifiedByID. Both foreign keys therefore come from associations,
            // and a link row comes out only when its ID is present in all three sources.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorStoreContainer.PressReleaseUserTypes", 
                @"
    SELECT VALUE -- Constructing PressReleaseUserTypes
        [Callator.Store.PressReleaseUserTypes](T4.PressReleaseUserTypes_ID, T4.PressReleaseUserTypes_Modified, T4.PressReleaseUserTypes_ModifiedByID, T4.PressReleaseUserTypes_UserTypeID, T4.PressReleaseUserTypes_PressReleaseID)
    FROM (
        SELECT T1.PressReleaseUserTypes_ID, T3.PressReleaseUserTypes_Modified, T3.PressReleaseUserTypes_ModifiedByID, T2.PressReleaseUserTypes_UserTypeID, T1.PressReleaseUserTypes_PressReleaseID, T3._from0, T2._from1, T1._from2
        FROM  (
            SELECT 
                Key(T.PressReleaseUserTypes).ID AS PressReleaseUserTypes_ID, 
                Key(T.PressRelease).ID AS PressReleaseUserTypes_PressReleaseID, 
                True AS _from2
            FROM CallatorContainer.PressReleasePressReleaseUserTypes AS T) AS T1
            INNER JOIN (
            SELECT 
                Key(T.PressReleaseUserTypes).ID AS PressReleaseUserTypes_ID, 
                Key(T.SecurityProfile).ID AS PressReleaseUserTypes_UserTypeID, 
                True AS _from1
            FROM CallatorContainer.FK_PressReleaseUserTypes_UserTypes AS T) AS T2
            ON T1.PressReleaseUserTypes_ID = T2.PressReleaseUserTypes_ID
            INNER JOIN (
            SELECT 
                T.ID AS PressReleaseUserTypes_ID, 
                T.Modified AS PressReleaseUserTypes_Modified, 
                T.ModifiedByID AS PressReleaseUserTypes_ModifiedByID, 
                True AS _from0
            FROM CallatorContainer.PressReleaseUserTypes AS T) AS T3
            ON T1.PressReleaseUserTypes_ID = T3.PressReleaseUserTypes_ID
    ) AS T4");
        }

        /// <summary>
        /// Builds the release web-access table, taking both the web-access type and the release
        /// from associations.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView71()
        {
            // Here T1 is the web-access-type association and T2 is the release association, the
            // opposite of the user-type view. So T1 feeds WebAccessTypeID and T2 feeds
            // PressReleaseID. The constructor places PressReleaseID second, ahead of the audit
            // columns, following the store type's order.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorStoreContainer.PressReleaseWebAccess", 
                @"
    SELECT VALUE -- Constructing PressReleaseWebAccess
        [Callator.Store.PressReleaseWebAccess](T4.PressReleaseWebAccess_ID, T4.PressReleaseWebAccess_PressReleaseID, T4.PressReleaseWebAccess_Modified, T4.PressReleaseWebAccess_ModifiedByID, T4.PressReleaseWebAccess_WebAccessTypeID)
    FROM (
        SELECT T1.PressReleaseWebAccess_ID, T2.PressReleaseWebAccess_PressReleaseID, T3.PressReleaseWebAccess_Modified, T3.PressReleaseWebAccess_ModifiedByID, T1.PressReleaseWebAccess_WebAccessTypeID, T3._from0, T2._from1, T1._from2
        FROM  (
            SELECT 
                Key(T.PressReleaseWebAccess).ID AS PressReleaseWebAccess_ID, 
                Key(T.WebAccessType).ID AS PressReleaseWebAccess_WebAccessTypeID, 
                True AS _from2
            FROM CallatorContainer.FK_PressReleaseWebAccess_WebAccessTypes AS T) AS T1
            INNER JOIN (
            SELECT 
                Key(T.PressReleaseWebAccess).ID AS PressReleaseWebAccess_ID, 
                Key(T.PressReleases).ID AS PressReleaseWebAccess_PressReleaseID, 
                True AS _from1
            FROM CallatorContainer.FK_PressReleaseWebAccess_PressReleases AS T) AS T2
            ON T1.PressReleaseWebAccess_ID = T2.PressReleaseWebAccess_ID
            INNER JOIN (
            SELECT 
                T.ID AS PressReleaseWebAccess_ID, 
                T.Modified AS PressReleaseWebAccess_Modified, 
                T.ModifiedByID AS PressReleaseWebAccess_ModifiedByID, 
                True AS _from0
            FROM CallatorContainer.PressReleaseWebAccess AS T) AS T3
            ON T1.PressReleaseWebAccess_ID = T3.PressReleaseWebAccess_ID
    ) AS T4");
        }

        /// <summary>
        /// Builds the product photo table as a direct copy of the conceptual photo set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView72()
        {
            // ProductID is a plain scalar here, not an association key, so there is no join and
            // each photo in the set yields one store row. Caption, Photo, FileName, Thumbnail and
            // DefaultImage keep their names.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorStoreContainer.ProductPhotos", 
                @"
    SELECT VALUE -- Constructing ProductPhotos
        [Callator.Store.ProductPhotos](T1.ProductPhotos_ID, T1.ProductPhotos_Modified, T1.ProductPhotos_ModifiedByID, T1.ProductPhotos_Caption, T1.ProductPhotos_ProductID, T1.ProductPhotos_Photo, T1.ProductPhotos_FileName, T1.ProductPhotos_Thumbnail, T1.ProductPhotos_DefaultImage)
    FROM (
        SELECT 
            T.ID AS ProductPhotos_ID, 
            T.Modified AS ProductPhotos_Modified, 
            T.ModifiedByID AS ProductPhotos_ModifiedByID, 
            T.Caption AS ProductPhotos_Caption, 
            T.ProductID AS ProductPhotos_ProductID, 
            T.Photo AS ProductPhotos_Photo, 
            T.FileName AS ProductPhotos_FileName, 
            T.Thumbnail AS ProductPhotos_Thumbnail, 
            T.DefaultImage AS ProductPhotos_DefaultImage, 
            True AS _from0
        FROM CallatorContainer.ProductPhotoSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds the product specification table from the conceptual specification set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView73()
        {
            // SpecificationID becomes SpecDescID and DBValue becomes Value, while ProductID passes
            // through as a scalar.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorStoreContainer.ProductSpecs", 
                @"
    SELECT VALUE -- Constructing ProductSpecs
        [Callator.Store.ProductSpecs](T1.ProductSpecs_ID, T1.ProductSpecs_Modified, T1.ProductSpecs_ModifiedByID, T1.ProductSpecs_ProductID, T1.ProductSpecs_SpecDescID, T1.ProductSpecs_Value)
    FROM (
        SELECT 
            T.ID AS ProductSpecs_ID, 
            T.Modified AS ProductSpecs_Modified, 
            T.ModifiedByID AS ProductSpecs_ModifiedByID, 
            T.ProductID AS ProductSpecs_ProductID, 
            T.SpecificationID AS ProductSpecs_SpecDescID, 
            T.DBValue AS ProductSpecs_Value, 
            True AS _from0
        FROM CallatorContainer.ProductSpecificationSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Builds specification detail rows, taking the parent specification key from an
        /// association and the value from the detail entity set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView74()
        {
            // T1 maps each detail ID to its specification ID through
            // FK_SpecificationDetails_Specifications, and T2 supplies ValueItem and the audit
            // columns. The inner join drops any detail that has no association row.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorStoreContainer.SpecificationDetails", 
                @"
    SELECT VALUE -- Constructing SpecificationDetails
        [Callator.Store.SpecificationDetails](T3.SpecificationDetails_ID, T3.SpecificationDetails_Modified, T3.SpecificationDetails_ModifiedByID, T3.SpecificationDetails_SpecificationID, T3.SpecificationDetails_ValueItem)
    FROM (
        SELECT T1.SpecificationDetails_ID, T2.SpecificationDetails_Modified, T2.SpecificationDetails_ModifiedByID, T1.SpecificationDetails_SpecificationID, T2.SpecificationDetails_ValueItem, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.SpecificationDetails).ID AS SpecificationDetails_ID, 
                Key(T.Specifications).ID AS SpecificationDetails_SpecificationID, 
                True AS _from1
            FROM CallatorContainer.FK_SpecificationDetails_Specifications AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS SpecificationDetails_ID, 
                T.Modified AS SpecificationDetails_Modified, 
                T.ModifiedByID AS SpecificationDetails_ModifiedByID, 
                T.ValueItem AS SpecificationDetails_ValueItem, 
                True AS _from0
            FROM CallatorContainer.SpecificationDetailSet AS T) AS T2
            ON T1.SpecificationDetails_ID = T2.SpecificationDetails_ID
    ) AS T3");
        }

        /// <summary>
        /// Builds localized specification details, where the parent detail key comes from an
        /// association but the specification and region keys are scalars.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string,string> GetView75()
        {
            // SpecDetailID is read from the SpecificationDetail end of the association in T1,
            // while SpecID and RegionID come from the entity set in T2 as ordinary properties. The
            // outer SELECT interleaves the two sources to fit the constructor's order: ID and
            // SpecDetailID come from T1, and everything else comes from T2.
            return new System.Collections.Generic.KeyValuePair<string,string>("CallatorStoreContainer.SpecificationDetailsLocalized", 
                @"
    SELECT VALUE -- Constructing SpecificationDetailsLocalized
        [Callator.Store.SpecificationDetailsLocalized](T3.SpecificationDetailsLocalized_ID, T3.SpecificationDetailsLocalized_Modified, T3.SpecificationDetailsLocalized_ModifiedByID, T3.SpecificationDetailsLocalized_SpecID, T3.SpecificationDetailsLocalized_SpecDetailID, T3.SpecificationDetailsLocalized_RegionID, T3.SpecificationDetailsLocalized_ValueItem)
    FROM (
        SELECT T1.SpecificationDetailsLocalized_ID, T2.SpecificationDetailsLocalized_Modified, T2.SpecificationDetailsLocalized_ModifiedByID, T2.SpecificationDetailsLocalized_SpecID, T1.SpecificationDetailsLocalized_SpecDetailID, T2.SpecificationDetailsLocalized_RegionID, T2.SpecificationDetailsLocalized_ValueItem, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.SpecificationDetailsLocalized).ID AS SpecificationDetailsLocalized_ID, 
                Key(T.SpecificationDetail).ID AS SpecificationDetailsLocalized_SpecDetailID, 
                True AS _from1
            FROM CallatorContainer.SpecificationDetailSpecificationDetailsLocalized AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS SpecificationDetailsLocalized_ID, 
                T.Modified AS SpecificationDetailsLocalized_Modified, 
                T.ModifiedByID AS SpecificationDetailsLocalized_ModifiedByID, 
                T.SpecID AS SpecificationDetailsLocalized_SpecID, 
                T.RegionID AS SpecificationDetailsLocalized_RegionID, 
                T.ValueItem AS SpecificationDetailsLocalized_ValueItem, 
                True AS _from0
            FROM CallatorContainer.SpecificationDetailLocalizationSet AS T) AS T2
            ON T1.SpecificationDetailsLocalized_ID = T2.SpecificationDetailsLocalized_ID
    ) AS T3");
        }

        #endregion

    }
}
