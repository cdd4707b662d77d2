namespace Edm_EntityMappingGeneratedViews
{
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : System.Data.Mapping.EntityViewContainer
    {
        private System.Collections.Generic.KeyValuePair<string, string> GetView46()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.CompanyDivisionWebSiteURLs", @"
    SELECT VALUE -- Constructing CompanyDivisionWebSiteURLs
        [Callator.Store.CompanyDivisionWebSiteURLs](T3.CompanyDivisionWebSiteURLs_ID, T3.CompanyDivisionWebSiteURLs_Modified, T3.CompanyDivisionWebSiteURLs_ModifiedByID, T3.CompanyDivisionWebSiteURLs_CompanyDivisionWebSiteID, T3.CompanyDivisionWebSiteURLs_URL)
    FROM (
        SELECT T1.CompanyDivisionWebSiteURLs_ID, T2.CompanyDivisionWebSiteURLs_Modified, T2.CompanyDivisionWebSiteURLs_ModifiedByID, T1.CompanyDivisionWebSiteURLs_CompanyDivisionWebSiteID, T2.CompanyDivisionWebSiteURLs_URL, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.CompanyDivisionWebSiteURL).ID AS CompanyDivisionWebSiteURLs_ID, 
                Key(T.CompanyDivisionWebSite).ID AS CompanyDivisionWebSiteURLs_CompanyDivisionWebSiteID, 
                True AS _from1
            FROM CallatorContainer.CompanyDivisionWebSiteCompanyDivisionWebSiteURL AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS CompanyDivisionWebSiteURLs_ID, 
                T.Modified AS CompanyDivisionWebSiteURLs_Modified, 
                T.ModifiedByID AS CompanyDivisionWebSiteURLs_ModifiedByID, 
                T.URL AS CompanyDivisionWebSiteURLs_URL, 
                True AS _from0
            FROM CallatorContainer.CompanyDivisionWebSiteURLSet AS T) AS T2
            ON T1.CompanyDivisionWebSiteURLs_ID = T2.CompanyDivisionWebSiteURLs_ID
    ) AS T3");
        }
        private System.Collections.Generic.KeyValuePair<string, string> GetView47()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2793);
            builder.Append(@"
    SELECT VALUE -- Constructing MemberContacts
        [Callator.Store.MemberContacts](T1.MemberContacts_ID, T1.MemberContacts_Modified, T1.MemberContacts_ModifiedByID, T1.MemberContacts_MemberID, T1.MemberContacts_UserID, T1.MemberContacts_CategoryID, T1.MemberContacts_Description, T1.MemberContacts_Date, T1.MemberContacts_Notes, T1.MemberContacts_Duration, T1.MemberContacts_ContactName, T1.MemberContacts_Priority, T1.MemberContacts_Reminder, T1.MemberContacts_Complete, T1.MemberContacts_ContactedBy, T1.MemberContacts_Direction, T1.MemberContacts_ScreenGrab, T1.MemberContacts_ContactID, T1.MemberContacts_Directions, T1.MemberContacts_StackTrace, T1.MemberContacts_InnerError, T1.MemberContacts_DeveloperComments, T1.MemberContacts_Expected, T1.MemberContacts_EnteredBy, T1.MemberContacts_IncidentStatus, T1.MemberContacts_MemberProductID, T1.MemberContacts_FileNo, T1.MemberContacts_SupervisorID, T1.MemberContacts_MemberOpertunityID, T1.MemberContacts_ProjectID)
    FROM (
        SELECT 
            T.ID AS MemberContacts_ID, 
            T.Modified AS MemberContacts_Modified, 
            T.ModifiedByID AS MemberContacts_ModifiedByID, 
            T.ContactID AS MemberContacts_MemberID, 
            T.AssignedToID AS MemberContacts_UserID, 
            T.CategoryID AS MemberContacts_CategoryID, 
            T.Subject AS MemberContacts_Description, 
            T.Date AS MemberContacts_Date, 
            T.Notes AS MemberContacts_Notes, 
            T.Duration AS MemberContacts_Duration, 
            T.ContactName AS MemberContacts_ContactName, 
            T.Priority AS MemberContacts_Priority, 
            T.Reminder AS MemberContacts_Reminder, 
            T.Complete AS MemberContacts_Complete, 
            T.ContactedBy AS MemberContacts_ContactedBy, 
            CAST(T.Direction AS [Edm.Byte]) AS MemberContacts_Direction, 
            T.ScreenGrab AS MemberContacts_ScreenGrab, 
            T.ContactPersonID AS MemberContacts_ContactID, 
            T.Directions AS MemberContacts_Directions, 
            T.Steps AS MemberContacts_StackTrace, 
            T.Error AS MemberContacts_InnerError, 
            T.Resolution AS MemberContacts_DeveloperComments, 
            T.Expected AS MemberContacts_Expected, 
            T.EnteredByID AS MemberContacts_EnteredBy, 
            T.StatusID AS MemberContacts_IncidentStatus, 
            T.ProductOwnedID AS MemberContacts_MemberProductID, 
            T.FileNo AS MemberContacts_FileNo, 
            T.SupervisorID AS MemberContacts_SupervisorID, 
            T.OpportunityID AS MemberContacts_MemberOpertunityID, 
            T.ProjectID AS MemberContacts_ProjectID, 
            True AS _from0
        FROM CallatorContainer.ContactInteractionSet AS T
    ) AS T1");
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.MemberContacts", builder.ToString());
        }
        private System.Collections.Generic.KeyValuePair<string, string> GetView48()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.MemberPersonCommunications", @"
    SELECT VALUE -- Constructing MemberPersonCommunications
        [Callator.Store.MemberPersonCommunications](T1.MemberPersonCommunications_ID, T1.MemberPersonCommunications_Modified, T1.MemberPersonCommunications_ModifiedByID, T1.MemberPersonCommunications_MemberPersonID, T1.MemberPersonCommunications_CommunicationID)
    FROM (
        SELECT 
            T.ID AS MemberPersonCommunications_ID, 
            T.Modified AS MemberPersonCommunications_Modified, 
            T.ModifiedByID AS MemberPersonCommunications_ModifiedByID, 
            T.ContactPersonID AS MemberPersonCommunications_MemberPersonID, 
            T.CommunicationID AS MemberPersonCommunications_CommunicationID, 
            True AS _from0
        FROM CallatorContainer.ContactPersonCommunicationSet AS T
    ) AS T1");
        }
        private System.Collections.Generic.KeyValuePair<string, string> GetView49()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.CompanyDivisionWebSitePageLanguageInfo", @"
    SELECT VALUE -- Constructing CompanyDivisionWebSitePageLanguageInfo
        [Callator.Store.CompanyDivisionWebSitePageLanguageInfo](T1.CompanyDivisionWebSitePageLanguageInfo_ID, T1.CompanyDivisionWebSitePageLanguageInfo_Modified, T1.CompanyDivisionWebSitePageLanguageInfo_ModifiedByID, T1.CompanyDivisionWebSitePageLanguageInfo_CompanyDivisionWebSiteLanguageID, T1.CompanyDivisionWebSitePageLanguageInfo_CompanyDivisionWebSitePageID, T1.CompanyDivisionWebSitePageLanguageInfo_Description, T1.CompanyDivisionWebSitePageLanguageInfo_Keywords, T1.CompanyDivisionWebSitePageLanguageInfo_PageTitle)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionWebSitePageLanguageInfo_ID, 
            T.Modified AS CompanyDivisionWebSitePageLanguageInfo_Modified, 
            T.ModifiedByID AS CompanyDivisionWebSitePageLanguageInfo_ModifiedByID, 
            T.LanguageID AS CompanyDivisionWebSitePageLanguageInfo_CompanyDivisionWebSiteLanguageID, 
            T.PageID AS CompanyDivisionWebSitePageLanguageInfo_CompanyDivisionWebSitePageID, 
            T.Description AS CompanyDivisionWebSitePageLanguageInfo_Description, 
            T.Keywords AS CompanyDivisionWebSitePageLanguageInfo_Keywords, 
            T.PageTitle AS CompanyDivisionWebSitePageLanguageInfo_PageTitle, 
            True AS _from0
        FROM CallatorContainer.CompanyDivisionWebSitePageLanguageInfo AS T
    ) AS T1");
        }
        private System.Collections.Generic.KeyValuePair<string, string> GetView50()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.CompanyDivisionWebSitePages", @"
    SELECT VALUE -- Constructing CompanyDivisionWebSitePages
        [Callator.Store.CompanyDivisionWebSitePages](T1.CompanyDivisionWebSitePages_ID, T1.CompanyDivisionWebSitePages_Modified, T1.CompanyDivisionWebSitePages_ModifiedByID, T1.CompanyDivisionWebSitePages_CompanyDivisionWebSiteID, T1.CompanyDivisionWebSitePages_ExistingPage, T1.CompanyDivisionWebSitePages_RealPagePath, T1.CompanyDivisionWebSitePages_URL)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionWebSitePages_ID, 
            T.Modified AS CompanyDivisionWebSitePages_Modified, 
            T.ModifiedByID AS CompanyDivisionWebSitePages_ModifiedByID, 
            T.WebSiteID AS CompanyDivisionWebSitePages_CompanyDivisionWebSiteID, 
            T.ExistingPage AS CompanyDivisionWebSitePages_ExistingPage, 
            T.RealPagePath AS CompanyDivisionWebSitePages_RealPagePath, 
            T.URL AS CompanyDivisionWebSitePages_URL, 
            True AS _from0
        FROM CallatorContainer.CompanyDivisionWebSitePageSet AS T
    ) AS T1");
        }
        private System.Collections.Generic.KeyValuePair<string, string> GetView51()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.CompanyDivisionWebSitePageText", @"
    SELECT VALUE -- Constructing CompanyDivisionWebSitePageText
        [Callator.Store.CompanyDivisionWebSitePageText](T1.CompanyDivisionWebSitePageText_ID, T1.CompanyDivisionWebSitePageText_Modified, T1.CompanyDivisionWebSitePageText_ModifiedByID, T1.CompanyDivisionWebSitePageText_CompanyDivisionWebSiteLanguageID, T1.CompanyDivisionWebSitePageText_CompanyDivisionWebSitePageID, T1.CompanyDivisionWebSitePageText_Value, T1.CompanyDivisionWebSitePageText_ValueKey)
    FROM (
        SELECT 
            T.ID AS CompanyDivisionWebSitePageText_ID, 
            T.Modified AS CompanyDivisionWebSitePageText_Modified, 
            T.ModifiedByID AS CompanyDivisionWebSitePageText_ModifiedByID, 
            T.LanguageID AS CompanyDivisionWebSitePageText_CompanyDivisionWebSiteLanguageID, 
            T.PageID AS CompanyDivisionWebSitePageText_CompanyDivisionWebSitePageID, 
            T.[Value] AS CompanyDivisionWebSitePageText_Value, 
            T.ValueKey AS CompanyDivisionWebSitePageText_ValueKey, 
            True AS _from0
        FROM CallatorContainer.CompanyDivisionWebSitePageText AS T
    ) AS T1");
        }
        private System.Collections.Generic.KeyValuePair<string, string> GetView52()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.CompanyDivisionWebSitePageTemplateKeys", @"
    SELECT VALUE -- Constructing CompanyDivisionWebSitePageTemplateKeys
        [Callator.Store.CompanyDivisionWebSitePageTemplateKeys](T3.CompanyDivisionWebSitePageTemplateKeys_ID, T3.CompanyDivisionWebSitePageTemplateKeys_Modified, T3.CompanyDivisionWebSitePageTemplateKeys_ModifiedByID, T3.CompanyDivisionWebSitePageTemplateKeys_CompanyDivisionWebSitePageTemplateID, T3.CompanyDivisionWebSitePageTemplateKeys_ValueKey)
    FROM (
        SELECT T1.CompanyDivisionWebSitePageTemplateKeys_ID, T2.CompanyDivisionWebSitePageTemplateKeys_Modified, T2.CompanyDivisionWebSitePageTemplateKeys_ModifiedByID, T1.CompanyDivisionWebSitePageTemplateKeys_CompanyDivisionWebSitePageTemplateID, T2.CompanyDivisionWebSitePageTemplateKeys_ValueKey, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.CompanyDivisionWebSitePageTemplateKey).ID AS CompanyDivisionWebSitePageTemplateKeys_ID, 
                Key(T.CompanyDivisionWebSitePageTemplate).ID AS CompanyDivisionWebSitePageTemplateKeys_CompanyDivisionWebSitePageTemplateID, 
                True AS _from1
            FROM CallatorContainer.CompanyDivisionWebSitePageTemplateCompanyDivisionWebSitePageTemplateKey AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS CompanyDivisionWebSitePageTemplateKeys_ID, 
                T.Modified AS CompanyDivisionWebSitePageTemplateKeys_Modified, 
                T.ModifiedByID AS CompanyDivisionWebSitePageTemplateKeys_ModifiedByID, 
                T.ValueKey AS CompanyDivisionWebSitePageTemplateKeys_ValueKey, 
                True AS _from0
            FROM CallatorContainer.CompanyDivisionWebSitePageTemplateKeySet AS T) AS T2
            ON T1.CompanyDivisionWebSitePageTemplateKeys_ID = T2.CompanyDivisionWebSitePageTemplateKeys_ID
    ) AS T3");
        }
        private System.Collections.Generic.KeyValuePair<string, string> GetView53()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.CompanyDivisionWebSitePageTemplates", @"
    SELECT VALUE -- Constructing CompanyDivisionWebSitePageTemplates
        [Callator.Store.CompanyDivisionWebSitePageTemplates](T3.CompanyDivisionWebSitePageTemplates_ID, T3.CompanyDivisionWebSitePageTemplates_Modified, T3.CompanyDivisionWebSitePageTemplates_ModifiedByID, T3.CompanyDivisionWebSitePageTemplates_CompanyDivisionWebSiteID, T3.CompanyDivisionWebSitePageTemplates_Name, T3.CompanyDivisionWebSitePageTemplates_RealPagePath)
    FROM (
        SELECT T1.CompanyDivisionWebSitePageTemplates_ID, T2.CompanyDivisionWebSitePageTemplates_Modified, T2.CompanyDivisionWebSitePageTemplates_ModifiedByID, T1.CompanyDivisionWebSitePageTemplates_CompanyDivisionWebSiteID, T2.CompanyDivisionWebSitePageTemplates_Name, T2.CompanyDivisionWebSitePageTemplates_RealPagePath, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.CompanyDivisionWebSitePageTemplate).ID AS CompanyDivisionWebSitePageTemplates_ID, 
                Key(T.CompanyDivisionWebSite).ID AS CompanyDivisionWebSitePageTemplates_CompanyDivisionWebSiteID, 
                True AS _from1
            FROM CallatorContainer.CompanyDivisionWebSiteCompanyDivisionWebSitePageTemplate AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS CompanyDivisionWebSitePageTemplates_ID, 
                T.Modified AS CompanyDivisionWebSitePageTemplates_Modified, 
                T.ModifiedByID AS CompanyDivisionWebSitePageTemplates_ModifiedByID, 
                T.Name AS CompanyDivisionWebSitePageTemplates_Name, 
                T.RealPagePath AS CompanyDivisionWebSitePageTemplates_RealPagePath, 
                True AS _from0
            FROM CallatorContainer.CompanyDivisionWebSitePageTemplateSet AS T) AS T2
            ON T1.CompanyDivisionWebSitePageTemplates_ID = T2.CompanyDivisionWebSitePageTemplates_ID
    ) AS T3");
        }
        private System.Collections.Generic.KeyValuePair<string, string> GetView54()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.Documents", @"
    SELECT VALUE -- Constructing Documents
        [Callator.Store.Documents](T1.Documents_ID, T1.Documents_Modified, T1.Documents_ModifiedByID, T1.Documents_CategoryID, T1.Documents_FileName, T1.Documents_Description, T1.Documents_CreationDate, T1.Documents_DocumentType, T1.Documents_ItemID, T1.Documents_ParentDocumentID, T1.Documents_DocumentID, T1.Documents_Keywords, T1.Documents_Notes, T1.Documents_Path, T1.Documents_Document)
    FROM (
        SELECT 
            T.ID AS Documents_ID, 
            T.Modified AS Documents_Modified, 
            T.ModifiedByID AS Documents_ModifiedByID, 
            T.CategoryID AS Documents_CategoryID, 
            T.FileName AS Documents_FileName, 
            T.Description AS Documents_Description, 
            T.CreationDate AS Documents_CreationDate, 
            CAST(T.DocumentType AS [Edm.Byte]) AS Documents_DocumentType, 
            T.ItemID AS Documents_ItemID, 
            T.ParentDocumentID AS Documents_ParentDocumentID, 
            T.DocumentID AS Documents_DocumentID, 
            T.Keywords AS Documents_Keywords, 
            T.Notes AS Documents_Notes, 
            T.Path AS Documents_Path, 
            T.Content AS Documents_Document, 
            True AS _from0
        FROM CallatorContainer.DocumentSet AS T
    ) AS T1");
        }
        private System.Collections.Generic.KeyValuePair<string, string> GetView55()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.DocumentWebAccess", @"
    SELECT VALUE -- Constructing DocumentWebAccess
        [Callator.Store.DocumentWebAccess](T1.DocumentWebAccess_ID, T1.DocumentWebAccess_Modified, T1.DocumentWebAccess_ModifiedByID, T1.DocumentWebAccess_DocumentID, T1.DocumentWebAccess_WebAccessTypeID)
    FROM (
        SELECT 
            T.ID AS DocumentWebAccess_ID, 
            T.Modified AS DocumentWebAccess_Modified, 
            T.ModifiedByID AS DocumentWebAccess_ModifiedByID, 
            T.DocumentID AS DocumentWebAccess_DocumentID, 
            T.WebAccessTypeID AS DocumentWebAccess_WebAccessTypeID, 
            True AS _from0
        FROM CallatorContainer.DocumentWebAccess AS T
    ) AS T1");
        }
        private System.Collections.Generic.KeyValuePair<string, string> GetView56()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.KnowledgeBase", @"
    SELECT VALUE -- Constructing KnowledgeBase
        [Callator.Store.KnowledgeBase](T1.KnowledgeBase_ID, T1.KnowledgeBase_Modified, T1.KnowledgeBase_ModifiedByID, T1.KnowledgeBase_Subject, T1.KnowledgeBase_Article, T1.KnowledgeBase_CreatedBy, T1.KnowledgeBase_Date, T1.KnowledgeBase_Private, T1.KnowledgeBase_ArticleDate, T1.KnowledgeBase_ShortDescription, T1.KnowledgeBase_ParentID, T1.KnowledgeBase_ShowInHelp, T1.KnowledgeBase_ShowInHelpIndex, T1.KnowledgeBase_Rank, T1.KnowledgeBase_Keywords, T1.KnowledgeBase_WebDescription)
    FROM (
        SELECT 
            T.ID AS KnowledgeBase_ID, 
            T.Modified AS KnowledgeBase_Modified, 
            T.ModifiedByID AS KnowledgeBase_ModifiedByID, 
            T.Subject AS KnowledgeBase_Subject, 
            T.Article AS KnowledgeBase_Article, 
            T.CreatedBy AS KnowledgeBase_CreatedBy, 
            T.Date AS KnowledgeBase_Date, 
            T.Private AS KnowledgeBase_Private, 
            T.ArticleDate AS KnowledgeBase_ArticleDate, 
            T.ShortDescription AS KnowledgeBase_ShortDescription, 
            T.ParentID AS KnowledgeBase_ParentID, 
            T.DefaultArticle AS KnowledgeBase_ShowInHelp, 
            T.ShowInHelpIndex AS KnowledgeBase_ShowInHelpIndex, 
            T.Rank AS KnowledgeBase_Rank, 
            T.Keywords AS KnowledgeBase_Keywords, 
            T.WebDescription AS KnowledgeBase_WebDescription, 
            True AS _from0
        FROM CallatorContainer.KnowledgeBaseArticleSet AS T
    ) AS T1");
        }
        private System.Collections.Generic.KeyValuePair<string, string> GetView57()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.KnowledgeBaseCategories", @"
    SELECT VALUE -- Constructing KnowledgeBaseCategories
        [Callator.Store.KnowledgeBaseCategories](T1.KnowledgeBaseCategories_ID, T1.KnowledgeBaseCategories_Modified, T1.KnowledgeBaseCategories_ModifiedByID, T1.KnowledgeBaseCategories_KnowledgeBaseID, T1.KnowledgeBaseCategories_CategoryID, T1.KnowledgeBaseCategories_Rank)
    FROM (
        SELECT 
            T.ID AS KnowledgeBaseCategories_ID, 
            T.Modified AS KnowledgeBaseCategories_Modified, 
            T.ModifiedByID AS KnowledgeBaseCategories_ModifiedByID, 
            T.ArticleID AS KnowledgeBaseCategories_KnowledgeBaseID, 
            T.CategoryID AS KnowledgeBaseCategories_CategoryID, 
            T.Rank AS KnowledgeBaseCategories_Rank, 
            True AS _from0
        FROM CallatorContainer.KnowledgeBaseCategorySet AS T
    ) AS T1");
        }
        private System.Collections.Generic.KeyValuePair<string, string> GetView58()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.KnowledgeBaseImages", @"
    SELECT VALUE -- Constructing KnowledgeBaseImages
        [Callator.Store.KnowledgeBaseImages](T3.KnowledgeBaseImages_ID, T3.KnowledgeBaseImages_Modified, T3.KnowledgeBaseImages_ModifiedByID, T3.KnowledgeBaseImages_ContentID, T3.KnowledgeBaseImages_FileName, T3.KnowledgeBaseImages_Image, T3.KnowledgeBaseImages_KnowledgeBaseID)
    FROM (
        SELECT T1.KnowledgeBaseImages_ID, T1.KnowledgeBaseImages_Modified, T1.KnowledgeBaseImages_ModifiedByID, T1.KnowledgeBaseImages_ContentID, T1.KnowledgeBaseImages_FileName, T1.KnowledgeBaseImages_Image, T2.KnowledgeBaseImages_KnowledgeBaseID, T1._from0, (T2._from1 AND T2._from1 IS NOT NULL) AS _from1
        FROM  (
            SELECT 
                T.ID AS KnowledgeBaseImages_ID, 
                T.Modified AS KnowledgeBaseImages_Modified, 
                T.ModifiedByID AS KnowledgeBaseImages_ModifiedByID, 
                T.ContentID AS KnowledgeBaseImages_ContentID, 
                T.FileName AS KnowledgeBaseImages_FileName, 
                T.Image AS KnowledgeBaseImages_Image, 
                True AS _from0
            FROM CallatorContainer.KnowledgeBaseImageSet AS T) AS T1
            LEFT OUTER JOIN (
            SELECT 
                Key(T.KnowledgeBaseImages).ID AS KnowledgeBaseImages_ID, 
                Key(T.KnowledgeBase).ID AS KnowledgeBaseImages_KnowledgeBaseID, 
                True AS _from1
            FROM CallatorContainer.FK_KnowledgeBaseImages_KnowledgeBase AS T) AS T2
            ON T1.KnowledgeBaseImages_ID = T2.KnowledgeBaseImages_ID
    ) AS T3");
        }
        private System.Collections.Generic.KeyValuePair<string, string> GetView59()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.KnowledgeBaseLocalizedImages", @"
    SELECT VALUE -- Constructing KnowledgeBaseLocalizedImages
        [Callator.Store.KnowledgeBaseLocalizedImages](T3.KnowledgeBaseLocalizedImages_ID, T3.KnowledgeBaseLocalizedImages_Modified, T3.KnowledgeBaseLocalizedImages_ModifiedByID, T3.KnowledgeBaseLocalizedImages_ContentID, T3.KnowledgeBaseLocalizedImages_FileName, T3.KnowledgeBaseLocalizedImages_Image, T3.KnowledgeBaseLocalizedImages_KnowledgeBaseLocalizedID)
    FROM (
        SELECT T1.KnowledgeBaseLocalizedImages_ID, T2.KnowledgeBaseLocalizedImages_Modified, T2.KnowledgeBaseLocalizedImages_ModifiedByID, T2.KnowledgeBaseLocalizedImages_ContentID, T2.KnowledgeBaseLocalizedImages_FileName, T2.KnowledgeBaseLocalizedImages_Image, T1.KnowledgeBaseLocalizedImages_KnowledgeBaseLocalizedID, T2._from0, T1._from1
        FROM  (
            SELECT 
                Key(T.KnowledgeBaseLocalizedImages).ID AS KnowledgeBaseLocalizedImages_ID, 
                Key(T.KnowledgeBaseLocalized).ID AS KnowledgeBaseLocalizedImages_KnowledgeBaseLocalizedID, 
                True AS _from1
            FROM CallatorContainer.KnowledgeBaseLocalizedKnowledgeBaseLocalizedImages AS T) AS T1
            INNER JOIN (
            SELECT 
                T.ID AS KnowledgeBaseLocalizedImages_ID, 
                T.Modified AS KnowledgeBaseLocalizedImages_Modified, 
                T.ModifiedByID AS KnowledgeBaseLocalizedImages_ModifiedByID, 
                T.ContentID AS KnowledgeBaseLocalizedImages_ContentID, 
                T.FileName AS KnowledgeBaseLocalizedImages_FileName, 
                T.Image AS KnowledgeBaseLocalizedImages_Image, 
                True AS _from0
            FROM CallatorContainer.KnowledgeBaseLocalizedImages AS T) AS T2
            ON T1.KnowledgeBaseLocalizedImages_ID = T2.KnowledgeBaseLocalizedImages_ID
    ) AS T3");
        }
        private System.Collections.Generic.KeyValuePair<string, string> GetView60()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.KnowledgeBaseProducts", @"
    SELECT VALUE -- Constructing KnowledgeBaseProducts
        [Callator.Store.KnowledgeBaseProducts](T1.KnowledgeBaseProducts_ID, T1.KnowledgeBaseProducts_Modified, T1.KnowledgeBaseProducts_ModifiedByID, T1.KnowledgeBaseProducts_KnowledgeBaseID, T1.KnowledgeBaseProducts_ProductID, T1.KnowledgeBaseProducts_Comment)
    FROM (
        SELECT 
            T.ID AS KnowledgeBaseProducts_ID, 
            T.Modified AS KnowledgeBaseProducts_Modified, 
            T.ModifiedByID AS KnowledgeBaseProducts_ModifiedByID, 
            T.ArticleID AS KnowledgeBaseProducts_KnowledgeBaseID, 
            T.ProductID AS KnowledgeBaseProducts_ProductID, 
            T.Comment AS KnowledgeBaseProducts_Comment, 
            True AS _from0
        FROM CallatorContainer.KnowledgeBaseProducts AS T
    ) AS T1");
        }
    }
}
