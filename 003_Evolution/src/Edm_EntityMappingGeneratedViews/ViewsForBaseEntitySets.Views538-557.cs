namespace Edm_EntityMappingGeneratedViews {
    using System;
    using System.Collections.Generic;
    using System.Data.Mapping;
    
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : EntityViewContainer {
        private KeyValuePair<string, string> GetView538() {
            return new KeyValuePair<string, string>("CallatorStoreContainer.PressReleaseTemplates", @"
    SELECT VALUE -- Constructing PressReleaseTemplates
        [Callator.Store.PressReleaseTemplates](T1.PressReleaseTemplates_ID, T1.PressReleaseTemplates_Modified, T1.PressReleaseTemplates_ModifiedByID, T1.PressReleaseTemplates_Name, T1.PressReleaseTemplates_Template)
    FROM (
        SELECT 
            T.ID AS PressReleaseTemplates_ID, 
            T.Modified AS PressReleaseTemplates_Modified, 
            T.ModifiedByID AS PressReleaseTemplates_ModifiedByID, 
            T.Name AS PressReleaseTemplates_Name, 
            T.Template AS PressReleaseTemplates_Template, 
            True AS _from0
        FROM CallatorContainer.PressReleaseTemplates AS T
    ) AS T1");
        }
        private KeyValuePair<string, string> GetView539() {
            return new KeyValuePair<string, string>("CallatorContainer.PressReleaseTemplates", @"
    SELECT VALUE -- Constructing PressReleaseTemplates
        [Callator.PressReleaseTemplates](T1.PressReleaseTemplates_ID, T1.PressReleaseTemplates_Modified, T1.PressReleaseTemplates_ModifiedByID, T1.PressReleaseTemplates_Name, T1.PressReleaseTemplates_Template)
    FROM (
        SELECT 
            T.ID AS PressReleaseTemplates_ID, 
            T.Modified AS PressReleaseTemplates_Modified, 
            T.ModifiedByID AS PressReleaseTemplates_ModifiedByID, 
            T.Name AS PressReleaseTemplates_Name, 
            T.Template AS PressReleaseTemplates_Template, 
            True AS _from0
        FROM CallatorStoreContainer.PressReleaseTemplates AS T
    ) AS T1");
        }
        private KeyValuePair<string, string> GetView540() {
            return new KeyValuePair<string, string>("CallatorStoreContainer.LocationData", @"
    SELECT VALUE -- Constructing LocationData
        [Callator.Store.LocationData](T1.LocationData_ID, T1.LocationData_Code, T1.LocationData_CodeType, T1.LocationData_City, T1.LocationData_CityType, T1.LocationData_State, T1.LocationData_StateCode, T1.LocationData_AreaCode, T1.LocationData_Latitude, T1.LocationData_Longitude, T1.LocationData_Country, T1.LocationData_Modified, T1.LocationData_ModifiedByID)
    FROM (
        SELECT 
            T.ID AS LocationData_ID, 
            T.Code AS LocationData_Code, 
            T.CodeType AS LocationData_CodeType, 
            T.City AS LocationData_City, 
            T.CityType AS LocationData_CityType, 
            T.State AS LocationData_State, 
            T.StateCode AS LocationData_StateCode, 
            T.AreaCode AS LocationData_AreaCode, 
            T.Latitude AS LocationData_Latitude, 
            T.Longitude AS LocationData_Longitude, 
            T.Country AS LocationData_Country, 
            T.Modified AS LocationData_Modified, 
            T.ModifiedByID AS LocationData_ModifiedByID, 
            True AS _from0
        FROM CallatorContainer.LocationData AS T
    ) AS T1");
        }
        private KeyValuePair<string, string> GetView541() {
            return new KeyValuePair<string, string>("CallatorContainer.LocationData", @"
    SELECT VALUE -- Constructing LocationData
        [Callator.LocationData](T1.LocationData_ID, T1.LocationData_Code, T1.LocationData_CodeType, T1.LocationData_City, T1.LocationData_CityType, T1.LocationData_State, T1.LocationData_StateCode, T1.LocationData_AreaCode, T1.LocationData_Latitude, T1.LocationData_Longitude, T1.LocationData_Country, T1.LocationData_Modified, T1.LocationData_ModifiedByID)
    FROM (
        SELECT 
            T.ID AS LocationData_ID, 
            T.Code AS LocationData_Code, 
            T.CodeType AS LocationData_CodeType, 
            T.City AS LocationData_City, 
            T.CityType AS LocationData_CityType, 
            T.State AS LocationData_State, 
            T.StateCode AS LocationData_StateCode, 
            T.AreaCode AS LocationData_AreaCode, 
            T.Latitude AS LocationData_Latitude, 
            T.Longitude AS LocationData_Longitude, 
            T.Country AS LocationData_Country, 
            T.Modified AS LocationData_Modified, 
            T.ModifiedByID AS LocationData_ModifiedByID, 
            True AS _from0
        FROM CallatorStoreContainer.LocationData AS T
    ) AS T1");
        }
        private KeyValuePair<string, string> GetView542() {
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2393);
            builder.Append("\r\n    SELECT VALUE -- Constructing Email\r\n        [Callator.Store.Em");
            builder.Append("ail](T1.Email_ID, T1.Email_Modified, T1.Email_ModifiedByID, T1.Email_UserID");
            builder.Append(", T1.Email_FolderID, T1.Email_LocationType, T1.Email_ServerID, T1.Email_Mess" +
                    "age, T1.Email_Date, T1.Email_DueDate, T1.Email_Importance, T1.Email_Subject, T1.");
            builder.Append("Email_MessageType, T1.Email_New, T1.Email_Flag, T1.Email_Attachments, T1.Email" +
                    "_Status, T1.Email_FromAddress, T1.Email_Personal, T1.Email_RepliedOn, T1.Email_Fro" +
                    "mName, T1.Email_ReceiptType, T1.Email_ResponseType, T1.Email_ReadReceiptAddress, ");
            builder.Append("T1.Email_DeleteOriginal, T1.Email_ForwardedOn, T1.Email_NoSendLog, T1.Email_User" +
                    "EmailSettingsID, T1.Email_DeletedOn, T1.Email_MovedOn, T1.Email_RestoredOn, T1.Ema" +
                    "il_ViewedOn, T1.Email_Keywords)\r\n    FROM (\r\n        SELECT \r\n            T." +
                    "ID AS Email_ID, \r\n            T.Modified AS Email_Modified, \r\n            T.Mo" +
                    "difiedByID AS Email_ModifiedByID, \r\n            T.EmployeeID AS Email_UserID, \r" +
                    "\n            T.FolderID AS Email_FolderID, \r\n            T.LocationType AS Emai" +
                    "l_LocationType, \r\n            T.ServerID AS Email_ServerID, \r\n            T.Mes" +
                    "sage AS Email_Message, \r\n            T.Date AS Email_Date, \r\n            T.DueDat" +
                    "e AS Email_DueDate, \r\n            T.Importance AS Email_Importance, \r\n           " +
                    " T.Subject AS Email_Subject, \r\n            CAST(T.MessageType AS [Edm.Int16]) AS Em" +
                    "ail_MessageType, \r\n            T.New AS Email_New, \r\n            T.Flag AS Email_F" +
                    "lag, \r\n            T.hasAttachments AS Email_Attachments, \r\n            T.Status AS E" +
                    "mail_Status, \r\n            T.FromAddress AS Email_FromAddress, \r\n            T.Pers" +
                    "onal AS Email_Personal, \r\n            T.RepliedOn AS Email_RepliedOn, \r\n       " +
                    "     T.FromName AS Email_FromName, \r\n            T.ReceiptType AS Email_ReceiptT" +
                    "ype, \r\n            T.ResponseType AS Email_ResponseType, \r\n            T.ReadRec" +
                    "eiptAddress AS Email_ReadReceiptAddress, \r\n            T.DeleteOriginal AS Email_D" +
                    "eleteOriginal, \r\n            T.ForwardedOn AS Email_ForwardedOn, \r\n            T.N" +
                    "oSendLog AS Email_NoSendLog, \r\n            T.EmailAccountID AS Email_UserEmailSettin" +
                    "gsID, \r\n            T.DeletedOn AS Email_DeletedOn, \r\n            T.MovedOn AS Em" +
                    "ail_MovedOn, \r\n            T.RestoredOn AS Email_RestoredOn, \r\n            T.Viewed" +
                    "On AS Email_ViewedOn, \r\n            T.Keywords AS Email_Keywords, \r\n            Tru" +
                    "e AS _from0\r\n        FROM CallatorContainer.Email AS T\r\n    ) AS T1");
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.Email", builder.ToString());
        }
        private KeyValuePair<string, string> GetView543() {
            return new KeyValuePair<string, string>("CallatorStoreContainer.EmailAddresses", @"
    SELECT VALUE -- Constructing EmailAddresses
        [Callator.Store.EmailAddresses](T1.EmailAddresses_ID, T1.EmailAddresses_Modified, T1.EmailAddresses_ModifiedByID, T1.EmailAddresses_Address, T1.EmailAddresses_EmailID, T1.EmailAddresses_Name, T1.EmailAddresses_Type)
    FROM (
        SELECT 
            T.ID AS EmailAddresses_ID, 
            T.Modified AS EmailAddresses_Modified, 
            T.ModifiedByID AS EmailAddresses_ModifiedByID, 
            T.Address AS EmailAddresses_Address, 
            T.EmailID AS EmailAddresses_EmailID, 
            T.Name AS EmailAddresses_Name, 
            CAST(T.Type AS [Edm.Byte]) AS EmailAddresses_Type, 
            True AS _from0
        FROM CallatorContainer.EmailAddressSet AS T
    ) AS T1");
        }
        private KeyValuePair<string, string> GetView544() {
            return new KeyValuePair<string, string>("CallatorStoreContainer.EmailAttachments", @"
    SELECT VALUE -- Constructing EmailAttachments
        [Callator.Store.EmailAttachments](T1.EmailAttachments_ID, T1.EmailAttachments_Modified, T1.EmailAttachments_ModifiedByID, T1.EmailAttachments_EmailID, T1.EmailAttachments_FileName, T1.EmailAttachments_HTMLAttachment, T1.EmailAttachments_ContentID, T1.EmailAttachments_Attachment)
    FROM (
        SELECT 
            T.ID AS EmailAttachments_ID, 
            T.Modified AS EmailAttachments_Modified, 
            T.ModifiedByID AS EmailAttachments_ModifiedByID, 
            T.EmailID AS EmailAttachments_EmailID, 
            T.FileName AS EmailAttachments_FileName, 
            T.HTMLAttachment AS EmailAttachments_HTMLAttachment, 
            T.ContentID AS EmailAttachments_ContentID, 
            T.Attachment AS EmailAttachments_Attachment, 
            True AS _from0
        FROM CallatorContainer.EmailAttachmentSet AS T
    ) AS T1");
        }
        private KeyValuePair<string, string> GetView545() {
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2413);
            builder.Append("\r\n    SELECT VALUE -- Constructing Email\r\n        [Callator.Email](T1.Em");
            builder.Append("ail_ID, T1.Email_Modified, T1.Email_ModifiedByID, T1.Email_EmployeeID, T1.E" +
                    "mail_FolderID, T1.Email_LocationType, T1.Email_ServerID, T1.Email_Message, T1.Ema" +
                    "il_Date, T1.Email_DueDate, T1.Email_Importance, T1.Email_Subject, T1.Email_Message" +
                    "Type, T1.Email_New, T1.Email_Flag, T1.Email_hasAttachments, T1.Email_Status, T1.Em" +
                    "ail_FromAddress, T1.Email_Personal, T1.Email_RepliedOn, T1.Email_FromName, T1.Emai" +
                    "l_ReceiptType, T1.Email_ResponseType, T1.Email_ReadReceiptAddress, T1.Email_Delete" +
                    "Original, T1.Email_ForwardedOn, T1.Email_NoSendLog, T1.Email_EmailAccountID, T1.Ema" +
                    "il_DeletedOn, T1.Email_MovedOn, T1.Email_RestoredOn, T1.Email_ViewedOn, T1.Email_Ke" +
                    "ywords)\r\n    FROM (\r\n        SELECT \r\n            T.ID AS Email_ID, \r\n            T." +
                    "Modified AS Email_Modified, \r\n            T.ModifiedByID AS Email_ModifiedByID, \r\n " +
                    "           T.UserID AS Email_EmployeeID, \r\n            T.FolderID AS Email_FolderID" +
                    ", \r\n            T.LocationType AS Email_LocationType, \r\n            T.ServerID AS Email" +
                    "_ServerID, \r\n            T.Message AS Email_Message, \r\n            T.Date AS Email_Da" +
                    "te, \r\n            T.DueDate AS Email_DueDate, \r\n            T.Importance AS Email_Im" +
                    "portance, \r\n            T.Subject AS Email_Subject, \r\n            CAST(T.MessageType AS " +
                    "[Callator.EmailMessageTypes]) AS Email_MessageType, \r\n            T.New AS Email_New" +
                    ", \r\n            T.Flag AS Email_Flag, \r\n            T.Attachments AS Email_hasAttac" +
                    "hments, \r\n            T.Status AS Email_Status, \r\n            T.FromAddress AS Email_" +
                    "FromAddress, \r\n            T.Personal AS Email_Personal, \r\n            T.RepliedOn A" +
                    "S Email_RepliedOn, \r\n            T.FromName AS Email_FromName, \r\n            T.Receip" +
                    "tType AS Email_ReceiptType, \r\n            T.ResponseType AS Email_ResponseType, \r\n    " +
                    "        T.ReadReceiptAddress AS Email_ReadReceiptAddress, \r\n            T.DeleteOrigina" +
                    "l AS Email_DeleteOriginal, \r\n            T.ForwardedOn AS Email_ForwardedOn, \r\n       " +
                    "     T.NoSendLog AS Email_NoSendLog, \r\n            T.UserEmailSettingsID AS Email_Emai" +
                    "lAccountID, \r\n            T.DeletedOn AS Email_DeletedOn, \r\n            T.MovedOn A" +
                    "S Email_MovedOn, \r\n            T.RestoredOn AS Email_RestoredOn, \r\n            T.View" +
                    "edOn AS Email_ViewedOn, \r\n            T.Keywords AS Email_Keywords, \r\n            True" +
                    " AS _from0\r\n        FROM CallatorStoreContainer.Email AS T\r\n    ) AS T1");
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.Email", builder.ToString());
        }
        private KeyValuePair<string, string> GetView546() {
            return new KeyValuePair<string, string>("CallatorContainer.EmailAddressSet", @"
    SELECT VALUE -- Constructing EmailAddressSet
        [Callator.EmailAddress](T1.EmailAddress_ID, T1.EmailAddress_Modified, T1.EmailAddress_ModifiedByID, T1.EmailAddress_Address, T1.EmailAddress_Name, T1.EmailAddress_Type, T1.EmailAddress_EmailID)
    FROM (
        SELECT 
            T.ID AS EmailAddress_ID, 
            T.Modified AS EmailAddress_Modified, 
            T.ModifiedByID AS EmailAddress_ModifiedByID, 
            T.Address AS EmailAddress_Address, 
            T.Name AS EmailAddress_Name, 
            CAST(T.Type AS [Callator.EmailAddressTypes]) AS EmailAddress_Type, 
            T.EmailID AS EmailAddress_EmailID, 
            True AS _from0
        FROM CallatorStoreContainer.EmailAddresses AS T
    ) AS T1");
        }
        private KeyValuePair<string, string> GetView547() {
            return new KeyValuePair<string, string>("CallatorContainer.EmailAttachmentSet", @"
    SELECT VALUE -- Constructing EmailAttachmentSet
        [Callator.EmailAttachment](T1.EmailAttachment_ID, T1.EmailAttachment_Modified, T1.EmailAttachment_ModifiedByID, T1.EmailAttachment_FileName, T1.EmailAttachment_HTMLAttachment, T1.EmailAttachment_ContentID, T1.EmailAttachment_Attachment, T1.EmailAttachment_EmailID)
    FROM (
        SELECT 
            T.ID AS EmailAttachment_ID, 
            T.Modified AS EmailAttachment_Modified, 
            T.ModifiedByID AS EmailAttachment_ModifiedByID, 
            T.FileName AS EmailAttachment_FileName, 
            T.HTMLAttachment AS EmailAttachment_HTMLAttachment, 
            T.ContentID AS EmailAttachment_ContentID, 
            T.Attachment AS EmailAttachment_Attachment, 
            T.EmailID AS EmailAttachment_EmailID, 
            True AS _from0
        FROM CallatorStoreContainer.EmailAttachments AS T
    ) AS T1");
        }
        private KeyValuePair<string, string> GetView548() {
            return new KeyValuePair<string, string>("CallatorStoreContainer.ProductAssemblies", @"
    SELECT VALUE -- Constructing ProductAssemblies
        [Callator.Store.ProductAssemblies](T1.ProductAssemblies_ID, T1.ProductAssemblies_Modified, T1.ProductAssemblies_ModifiedByID, T1.ProductAssemblies_AssemblyPackageID, T1.ProductAssemblies_AssemblyProductID, T1.ProductAssemblies_Note, T1.ProductAssemblies_PackageID, T1.ProductAssemblies_ProductID, T1.ProductAssemblies_Units)
    FROM (
        SELECT 
            T.ID AS ProductAssemblies_ID, 
            T.Modified AS ProductAssemblies_Modified, 
            T.ModifiedByID AS ProductAssemblies_ModifiedByID, 
            T.AssemblyPackageID AS ProductAssemblies_AssemblyPackageID, 
            T.AssemblyProductID AS ProductAssemblies_AssemblyProductID, 
            T.Note AS ProductAssemblies_Note, 
            T.PackageID AS ProductAssemblies_PackageID, 
            T.ProductID AS ProductAssemblies_ProductID, 
            T.Units AS ProductAssemblies_Units, 
            True AS _from0
        FROM CallatorContainer.ProductAssemblyItems AS T
    ) AS T1");
        }
        private KeyValuePair<string, string> GetView549() {
            return new KeyValuePair<string, string>("CallatorContainer.ProductAssemblyItems", @"
    SELECT VALUE -- Constructing ProductAssemblyItems
        [Callator.ProductAssemblyItem](T1.ProductAssemblyItem_ID, T1.ProductAssemblyItem_Modified, T1.ProductAssemblyItem_ModifiedByID, T1.ProductAssemblyItem_Note, T1.ProductAssemblyItem_Units, T1.ProductAssemblyItem_ProductID, T1.ProductAssemblyItem_AssemblyProductID, T1.ProductAssemblyItem_PackageID, T1.ProductAssemblyItem_AssemblyPackageID)
    FROM (
        SELECT 
            T.ID AS ProductAssemblyItem_ID, 
            T.Modified AS ProductAssemblyItem_Modified, 
            T.ModifiedByID AS ProductAssemblyItem_ModifiedByID, 
            T.Note AS ProductAssemblyItem_Note, 
            T.Units AS ProductAssemblyItem_Units, 
            T.ProductID AS ProductAssemblyItem_ProductID, 
            T.AssemblyProductID AS ProductAssemblyItem_AssemblyProductID, 
            T.PackageID AS ProductAssemblyItem_PackageID, 
            T.AssemblyPackageID AS ProductAssemblyItem_AssemblyPackageID, 
            True AS _from0
        FROM CallatorStoreContainer.ProductAssemblies AS T
    ) AS T1");
        }
        private KeyValuePair<string, string> GetView550() {
            return new KeyValuePair<string, string>("CallatorStoreContainer.History", @"
    SELECT VALUE -- Constructing History
        [Callator.Store.History](T1.History_ID, T1.History_Modified, T1.History_ModifiedByID, T1.History_UserID, T1.History_Description, T1.History_ItemID, T1.History_Reason, T1.History_WorkstationID, T1.History_ReasonID)
    FROM (
        SELECT 
            T.ID AS History_ID, 
            T.Modified AS History_Modified, 
            T.ModifiedByID AS History_ModifiedByID, 
            T.EmployeeID AS History_UserID, 
            T.Description AS History_Description, 
            T.ItemID AS History_ItemID, 
            T.Reason AS History_Reason, 
            T.WorkstationID AS History_WorkstationID, 
            T.ReasonID AS History_ReasonID, 
            True AS _from0
        FROM CallatorContainer.Histories AS T
    ) AS T1");
        }
        private KeyValuePair<string, string> GetView551() {
            return new KeyValuePair<string, string>("CallatorContainer.Histories", @"
    SELECT VALUE -- Constructing Histories
        [Callator.History](T1.History_ID, T1.History_Modified, T1.History_ModifiedByID, T1.History_Description, T1.History_ItemID, T1.History_Reason, T1.History_WorkstationID, T1.History_ReasonID, T1.History_EmployeeID)
    FROM (
        SELECT 
            T.ID AS History_ID, 
            T.Modified AS History_Modified, 
            T.ModifiedByID AS History_ModifiedByID, 
            T.Description AS History_Description, 
            T.ItemID AS History_ItemID, 
            T.Reason AS History_Reason, 
            T.WorkstationID AS History_WorkstationID, 
            T.ReasonID AS History_ReasonID, 
            T.UserID AS History_EmployeeID, 
            True AS _from0
        FROM CallatorStoreContainer.History AS T
    ) AS T1");
        }
        private KeyValuePair<string, string> GetView552() {
            return new KeyValuePair<string, string>("CallatorStoreContainer.ProductSupplierDiscountSchedules", @"
    SELECT VALUE -- Constructing ProductSupplierDiscountSchedules
        [Callator.Store.ProductSupplierDiscountSchedules](T1.ProductSupplierDiscountSchedules_ID, T1.ProductSupplierDiscountSchedules_Modified, T1.ProductSupplierDiscountSchedules_ModifiedByID, T1.ProductSupplierDiscountSchedules_Cost, T1.ProductSupplierDiscountSchedules_FromUnits, T1.ProductSupplierDiscountSchedules_ProductSupplierID, T1.ProductSupplierDiscountSchedules_ToUnits)
    FROM (
        SELECT 
            T.ID AS ProductSupplierDiscountSchedules_ID, 
            T.Modified AS ProductSupplierDiscountSchedules_Modified, 
            T.ModifiedByID AS ProductSupplierDiscountSchedules_ModifiedByID, 
            T.Cost AS ProductSupplierDiscountSchedules_Cost, 
            T.FromUnits AS ProductSupplierDiscountSchedules_FromUnits, 
            T.ProductSupplierID AS ProductSupplierDiscountSchedules_ProductSupplierID, 
            T.ToUnits AS ProductSupplierDiscountSchedules_ToUnits, 
            True AS _from0
        FROM CallatorContainer.ProductSupplierDiscounts AS T
    ) AS T1");
        }
        private KeyValuePair<string, string> GetView553() {
            return new KeyValuePair<string, string>("CallatorContainer.ProductSupplierDiscounts", @"
    SELECT VALUE -- Constructing ProductSupplierDiscounts
        [Callator.ProductSupplierDiscount](T1.ProductSupplierDiscount_ID, T1.ProductSupplierDiscount_Modified, T1.ProductSupplierDiscount_ModifiedByID, T1.ProductSupplierDiscount_Cost, T1.ProductSupplierDiscount_FromUnits, T1.ProductSupplierDiscount_ProductSupplierID, T1.ProductSupplierDiscount_ToUnits)
    FROM (
        SELECT 
            T.ID AS ProductSupplierDiscount_ID, 
            T.Modified AS ProductSupplierDiscount_Modified, 
            T.ModifiedByID AS ProductSupplierDiscount_ModifiedByID, 
            T.Cost AS ProductSupplierDiscount_Cost, 
            T.FromUnits AS ProductSupplierDiscount_FromUnits, 
            T.ProductSupplierID AS ProductSupplierDiscount_ProductSupplierID, 
            T.ToUnits AS ProductSupplierDiscount_ToUnits, 
            True AS _from0
        FROM CallatorStoreContainer.ProductSupplierDiscountSchedules AS T
    ) AS T1");
        }
        private KeyValuePair<string, string> GetView554() {
            return new KeyValuePair<string, string>("CallatorStoreContainer.TaxServices", @"
    SELECT VALUE -- Constructing TaxServices
        [Callator.Store.TaxServices](T1.TaxServices_ID, T1.TaxServices_Modified, T1.TaxServices_ModifiedByID, T1.TaxServices_CompanyDivisionID, T1.TaxServices_ServiceName, T1.TaxServices_ServiceObjectType)
    FROM (
        SELECT 
            T.ID AS TaxServices_ID, 
            T.Modified AS TaxServices_Modified, 
            T.ModifiedByID AS TaxServices_ModifiedByID, 
            T.CompanyDivisionID AS TaxServices_CompanyDivisionID, 
            T.ServiceName AS TaxServices_ServiceName, 
            T.ServiceObjectType AS TaxServices_ServiceObjectType, 
            True AS _from0
        FROM CallatorContainer.TaxServices AS T
    ) AS T1");
        }
        private KeyValuePair<string, string> GetView555() {
            return new KeyValuePair<string, string>("CallatorContainer.TaxServices", @"
    SELECT VALUE -- Constructing TaxServices
        [Callator.TaxService](T1.TaxService_ID, T1.TaxService_Modified, T1.TaxService_ModifiedByID, T1.TaxService_CompanyDivisionID, T1.TaxService_ServiceName, T1.TaxService_ServiceObjectType)
    FROM (
        SELECT 
            T.ID AS TaxService_ID, 
            T.Modified AS TaxService_Modified, 
            T.ModifiedByID AS TaxService_ModifiedByID, 
            T.CompanyDivisionID AS TaxService_CompanyDivisionID, 
            T.ServiceName AS TaxService_ServiceName, 
            T.ServiceObjectType AS TaxService_ServiceObjectType, 
            True AS _from0
        FROM CallatorStoreContainer.TaxServices AS T
    ) AS T1");
        }
        private KeyValuePair<string, string> GetView556() {
            return new KeyValuePair<string, string>("CallatorStoreContainer.TaxServiceSettings", @"
    SELECT VALUE -- Constructing TaxServiceSettings
        [Callator.Store.TaxServiceSettings](T1.TaxServiceSettings_ID, T1.TaxServiceSettings_Modified, T1.TaxServiceSettings_ModifiedByID, T1.TaxServiceSettings_DataType, T1.TaxServiceSettings_FriendlyName, T1.TaxServiceSettings_PropertyName, T1.TaxServiceSettings_TaxServiceID, T1.TaxServiceSettings_UserEditable, T1.TaxServiceSettings_Value)
    FROM (
        SELECT 
            T.ID AS TaxServiceSettings_ID, 
            T.Modified AS TaxServiceSettings_Modified, 
            T.ModifiedByID AS TaxServiceSettings_ModifiedByID, 
            T.DataType AS TaxServiceSettings_DataType, 
            T.FriendlyName AS TaxServiceSettings_FriendlyName, 
            T.PropertyName AS TaxServiceSettings_PropertyName, 
            T.TaxServiceID AS TaxServiceSettings_TaxServiceID, 
            T.UserEditable AS TaxServiceSettings_UserEditable, 
            T.[Value] AS TaxServiceSettings_Value, 
            True AS _from0
        FROM CallatorContainer.TaxServiceSettings AS T
    ) AS T1");
        }
        private KeyValuePair<string, string> GetView557() {
            return new KeyValuePair<string, string>("CallatorContainer.TaxServiceSettings", @"
    SELECT VALUE -- Constructing TaxServiceSettings
        [Callator.TaxServiceSetting](T1.TaxServiceSetting_ID, T1.TaxServiceSetting_Modified, T1.TaxServiceSetting_ModifiedByID, T1.TaxServiceSetting_DataType, T1.TaxServiceSetting_FriendlyName, T1.TaxServiceSetting_PropertyName, T1.TaxServiceSetting_TaxServiceID, T1.TaxServiceSetting_UserEditable, T1.TaxServiceSetting_Value)
    FROM (
        SELECT 
            T.ID AS TaxServiceSetting_ID, 
            T.Modified AS TaxServiceSetting_Modified, 
            T.ModifiedByID AS TaxServiceSetting_ModifiedByID, 
            T.DataType AS TaxServiceSetting_DataType, 
            T.FriendlyName AS TaxServiceSetting_FriendlyName, 
            T.PropertyName AS TaxServiceSetting_PropertyName, 
            T.TaxServiceID AS TaxServiceSetting_TaxServiceID, 
            T.UserEditable AS TaxServiceSetting_UserEditable, 
            T.[Value] AS TaxServiceSetting_Value, 
            True AS _from0
        FROM CallatorStoreContainer.TaxServiceSettings AS T
    ) AS T1");
        }
    }
}
