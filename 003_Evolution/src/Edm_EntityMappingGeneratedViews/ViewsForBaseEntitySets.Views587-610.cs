/*
 * Supplies Entity Framework with ready-made mapping views for a run of entity sets, each as a pair
 * of an extent name and an Entity SQL query string. The class extends EntityViewContainer, and its
 * private GetViewNNN methods can only be reached from inside the class, through the index-based
 * view lookup that base type defines. Most entity sets appear as two adjacent methods: one writes
 * conceptual entities to store rows, and the next reads them back. No method reads or writes
 * shared state, and each call builds a new pair, so call order does not matter. The two queries of
 * a pair must stay exact mirror images of each other.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : global::System.Data.Mapping.EntityViewContainer
    {
        
        /// <summary>
        /// Each GetViewNNN returns a pair. The key is the extent the view defines, and the value is
        /// an Entity SQL query that builds that extent from the other side of the mapping. A key
        /// under CallatorContainer is a query view, which reads conceptual entities from store
        /// rows. A key under CallatorStoreContainer is an update view, which derives store rows
        /// from conceptual entities. Each view here is a straight column-for-column projection with
        /// no filter, so every row maps to exactly one entity and back. The views must match the
        /// model and mapping they were generated from. Any change to a column, property or type, on
        /// either side, requires both views of the pair to change together.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView587()
        {
            // Status, Priority and Role are CAST from their store values to the model's enum types
            // Callator.TaskStatuses, Callator.Priorities and Callator.TaskAssigneeTypes; the other
            // seventeen properties pass through unchanged. Entity SQL type constructors bind
            // arguments by position, so the list in the outer SELECT must follow the declared
            // property order of Callator.TaskDisplay. The inner SELECT also projects a constant
            // True as _from0, which the constructor never reads, so it does not affect the entity;
            // every view below carries the same column.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.TaskDisplays",@"
    SELECT VALUE -- Constructing TaskDisplays
        [Callator.TaskDisplay](T1.TaskDisplay_ID, T1.TaskDisplay_Modified, T1.TaskDisplay_ModifiedByID, T1.TaskDisplay_Subject, T1.TaskDisplay_Category, T1.TaskDisplay_DueDate, T1.TaskDisplay_StartDate, T1.TaskDisplay_CompletedOn, T1.TaskDisplay_EstCompleteDate, T1.TaskDisplay_PercentComplete, T1.TaskDisplay_Status, T1.TaskDisplay_Employees, T1.TaskDisplay_Guests, T1.TaskDisplay_Projects, T1.TaskDisplay_Priority, T1.TaskDisplay_Rank, T1.TaskDisplay_isNew, T1.TaskDisplay_EmployeeID, T1.TaskDisplay_LastViewedOn, T1.TaskDisplay_Role)
    FROM (
        SELECT 
            T.ID AS TaskDisplay_ID, 
            T.Modified AS TaskDisplay_Modified, 
            T.ModifiedByID AS TaskDisplay_ModifiedByID, 
            T.Subject AS TaskDisplay_Subject, 
            T.Category AS TaskDisplay_Category, 
            T.DueDate AS TaskDisplay_DueDate, 
            T.StartDate AS TaskDisplay_StartDate, 
            T.CompletedOn AS TaskDisplay_CompletedOn, 
            T.EstCompleteDate AS TaskDisplay_EstCompleteDate, 
            T.PercentComplete AS TaskDisplay_PercentComplete, 
            CAST(T.Status AS [Callator.TaskStatuses]) AS TaskDisplay_Status, 
            T.Employees AS TaskDisplay_Employees, 
            T.Guests AS TaskDisplay_Guests, 
            T.Projects AS TaskDisplay_Projects, 
            CAST(T.Priority AS [Callator.Priorities]) AS TaskDisplay_Priority, 
            T.Rank AS TaskDisplay_Rank, 
            T.isNew AS TaskDisplay_isNew, 
            T.EmployeeID AS TaskDisplay_EmployeeID, 
            T.LastViewedOn AS TaskDisplay_LastViewedOn, 
            CAST(T.Role AS [Callator.TaskAssigneeTypes]) AS TaskDisplay_Role, 
            True AS _from0
        FROM CallatorStoreContainer.TaskDisplay AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Writes each conceptual CollaborationDisplays entity into one
        /// Callator.Store.CollaborationDisplay row, taking all sixteen values with no CAST and no
        /// filter.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView588()
        {
            // Here Modified, ModifiedByID, ContactID and ContactPersonID come right after ID,
            // while GetView589 lists them later, because each constructor follows the property
            // order of its own type. Reordering one list to match the other would shift values
            // into the wrong positions. End is written as T.[End] because END is an Entity SQL
            // keyword, and the brackets mark it as an identifier.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.CollaborationDisplay",@"
    SELECT VALUE -- Constructing CollaborationDisplay
        [Callator.Store.CollaborationDisplay](T1.CollaborationDisplay_ID, T1.CollaborationDisplay_Modified, T1.CollaborationDisplay_ModifiedByID, T1.CollaborationDisplay_ContactID, T1.CollaborationDisplay_ContactPersonID, T1.CollaborationDisplay_Type, T1.CollaborationDisplay_Subject, T1.CollaborationDisplay_Start, T1.CollaborationDisplay_End, T1.CollaborationDisplay_DueDate, T1.CollaborationDisplay_PercentComplete, T1.CollaborationDisplay_EstCompleteDate, T1.CollaborationDisplay_Employees, T1.CollaborationDisplay_Guests, T1.CollaborationDisplay_Priority, T1.CollaborationDisplay_Attachment)
    FROM (
        SELECT 
            T.ID AS CollaborationDisplay_ID, 
            T.Modified AS CollaborationDisplay_Modified, 
            T.ModifiedByID AS CollaborationDisplay_ModifiedByID, 
            T.ContactID AS CollaborationDisplay_ContactID, 
            T.ContactPersonID AS CollaborationDisplay_ContactPersonID, 
            T.Type AS CollaborationDisplay_Type, 
            T.Subject AS CollaborationDisplay_Subject, 
            T.Start AS CollaborationDisplay_Start, 
            T.[End] AS CollaborationDisplay_End, 
            T.DueDate AS CollaborationDisplay_DueDate, 
            T.PercentComplete AS CollaborationDisplay_PercentComplete, 
            T.EstCompleteDate AS CollaborationDisplay_EstCompleteDate, 
            T.Employees AS CollaborationDisplay_Employees, 
            T.Guests AS CollaborationDisplay_Guests, 
            T.Priority AS CollaborationDisplay_Priority, 
            T.Attachment AS CollaborationDisplay_Attachment, 
            True AS _from0
        FROM CallatorContainer.CollaborationDisplays AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Reads store CollaborationDisplay rows back into Callator.CollaborationDisplay entities
        /// and undoes GetView588 one column at a time.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView589()
        {
            // The same sixteen values flow back here under the same aliases. A column added to one
            // view of this pair needs its counterpart in the other; otherwise a value saved
            // through GetView588 would not come back when this view loads it.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.CollaborationDisplays",@"
    SELECT VALUE -- Constructing CollaborationDisplays
        [Callator.CollaborationDisplay](T1.CollaborationDisplay_ID, T1.CollaborationDisplay_Type, T1.CollaborationDisplay_Subject, T1.CollaborationDisplay_Start, T1.CollaborationDisplay_End, T1.CollaborationDisplay_DueDate, T1.CollaborationDisplay_PercentComplete, T1.CollaborationDisplay_EstCompleteDate, T1.CollaborationDisplay_Modified, T1.CollaborationDisplay_ModifiedByID, T1.CollaborationDisplay_Employees, T1.CollaborationDisplay_Guests, T1.CollaborationDisplay_ContactID, T1.CollaborationDisplay_Priority, T1.CollaborationDisplay_ContactPersonID, T1.CollaborationDisplay_Attachment)
    FROM (
        SELECT 
            T.ID AS CollaborationDisplay_ID, 
            T.Type AS CollaborationDisplay_Type, 
            T.Subject AS CollaborationDisplay_Subject, 
            T.Start AS CollaborationDisplay_Start, 
            T.[End] AS CollaborationDisplay_End, 
            T.DueDate AS CollaborationDisplay_DueDate, 
            T.PercentComplete AS CollaborationDisplay_PercentComplete, 
            T.EstCompleteDate AS CollaborationDisplay_EstCompleteDate, 
            T.Modified AS CollaborationDisplay_Modified, 
            T.ModifiedByID AS CollaborationDisplay_ModifiedByID, 
            T.Employees AS CollaborationDisplay_Employees, 
            T.Guests AS CollaborationDisplay_Guests, 
            T.ContactID AS CollaborationDisplay_ContactID, 
            T.Priority AS CollaborationDisplay_Priority, 
            T.ContactPersonID AS CollaborationDisplay_ContactPersonID, 
            T.Attachment AS CollaborationDisplay_Attachment, 
            True AS _from0
        FROM CallatorStoreContainer.CollaborationDisplay AS T
    ) AS T1");
        }
        
        /// <summary>
        /// The conceptual set and the store table are both named FreightTerms, so the container
        /// prefix in the key is the only thing that tells this view apart from GetView591.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView590()
        {
            // The row type is the plural Callator.Store.FreightTerms, while the entity type in
            // GetView591 is the singular Callator.FreightTerm. The five columns ID, Modified,
            // ModifiedByID, Name and Description are copied in that order.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.FreightTerms",@"
    SELECT VALUE -- Constructing FreightTerms
        [Callator.Store.FreightTerms](T1.FreightTerms_ID, T1.FreightTerms_Modified, T1.FreightTerms_ModifiedByID, T1.FreightTerms_Name, T1.FreightTerms_Description)
    FROM (
        SELECT 
            T.ID AS FreightTerms_ID, 
            T.Modified AS FreightTerms_Modified, 
            T.ModifiedByID AS FreightTerms_ModifiedByID, 
            T.Name AS FreightTerms_Name, 
            T.Description AS FreightTerms_Description, 
            True AS _from0
        FROM CallatorContainer.FreightTerms AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Rebuilds Callator.FreightTerm entities from the FreightTerms table and mirrors
        /// GetView590 column for column.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView591()
        {
            // The arguments follow the same five-column order as the update view, so any new
            // column must be added at the matching position on both sides.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.FreightTerms",@"
    SELECT VALUE -- Constructing FreightTerms
        [Callator.FreightTerm](T1.FreightTerm_ID, T1.FreightTerm_Modified, T1.FreightTerm_ModifiedByID, T1.FreightTerm_Name, T1.FreightTerm_Description)
    FROM (
        SELECT 
            T.ID AS FreightTerm_ID, 
            T.Modified AS FreightTerm_Modified, 
            T.ModifiedByID AS FreightTerm_ModifiedByID, 
            T.Name AS FreightTerm_Name, 
            T.Description AS FreightTerm_Description, 
            True AS _from0
        FROM CallatorStoreContainer.FreightTerms AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Writes conceptual Industries entities to the store table of the same name. The shape is
        /// the same five columns as FreightTerms, and only the type names differ.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView592()
        {
            // Callator.Store.Industries is the plural store row type, while the conceptual type
            // built in GetView593 is Callator.Industry.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.Industries",@"
    SELECT VALUE -- Constructing Industries
        [Callator.Store.Industries](T1.Industries_ID, T1.Industries_Modified, T1.Industries_ModifiedByID, T1.Industries_Name, T1.Industries_Description)
    FROM (
        SELECT 
            T.ID AS Industries_ID, 
            T.Modified AS Industries_Modified, 
            T.ModifiedByID AS Industries_ModifiedByID, 
            T.Name AS Industries_Name, 
            T.Description AS Industries_Description, 
            True AS _from0
        FROM CallatorContainer.Industries AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Reads Industries rows into Callator.Industry entities and is the inverse of GetView592.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView593()
        {
            // No value is converted, so a stored Name or Description reaches the entity as it is
            // and is written back the same way by GetView592.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.Industries",@"
    SELECT VALUE -- Constructing Industries
        [Callator.Industry](T1.Industry_ID, T1.Industry_Modified, T1.Industry_ModifiedByID, T1.Industry_Name, T1.Industry_Description)
    FROM (
        SELECT 
            T.ID AS Industry_ID, 
            T.Modified AS Industry_Modified, 
            T.ModifiedByID AS Industry_ModifiedByID, 
            T.Name AS Industry_Name, 
            T.Description AS Industry_Description, 
            True AS _from0
        FROM CallatorStoreContainer.Industries AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Writes conceptual Probabilities entities to the store table of the same name with five
        /// copied columns.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView594()
        {
            // Description comes before Name here, the reverse of the FreightTerms and Industries
            // views. Because the constructor binds by position, the order must match the declared
            // properties of Callator.Store.Probabilities and cannot be copied from those other
            // views.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.Probabilities",@"
    SELECT VALUE -- Constructing Probabilities
        [Callator.Store.Probabilities](T1.Probabilities_ID, T1.Probabilities_Modified, T1.Probabilities_ModifiedByID, T1.Probabilities_Description, T1.Probabilities_Name)
    FROM (
        SELECT 
            T.ID AS Probabilities_ID, 
            T.Modified AS Probabilities_Modified, 
            T.ModifiedByID AS Probabilities_ModifiedByID, 
            T.Description AS Probabilities_Description, 
            T.Name AS Probabilities_Name, 
            True AS _from0
        FROM CallatorContainer.Probabilities AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Reads Probabilities rows into Callator.Probability entities and mirrors GetView594.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView595()
        {
            // The conceptual type also declares Description before Name, so both views of this
            // pair list the columns in the same order.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.Probabilities",@"
    SELECT VALUE -- Constructing Probabilities
        [Callator.Probability](T1.Probability_ID, T1.Probability_Modified, T1.Probability_ModifiedByID, T1.Probability_Description, T1.Probability_Name)
    FROM (
        SELECT 
            T.ID AS Probability_ID, 
            T.Modified AS Probability_Modified, 
            T.ModifiedByID AS Probability_ModifiedByID, 
            T.Description AS Probability_Description, 
            T.Name AS Probability_Name, 
            True AS _from0
        FROM CallatorStoreContainer.Probabilities AS T
    ) AS T1");
        }
        
        /// <summary>
        /// The two sides of this mapping have different names: entities from the conceptual
        /// WebStatistics set are written to the store table MailingStatistics.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView596()
        {
            // Two values are translated on the way. The entity's ContactPersonID goes into the
            // store column ContactID, so an entity with ContactPersonID 42 yields a row with
            // ContactID 42. The entity's Type, which GetView597 builds as the enum
            // Callator.WebStatisticTypes, is CAST to Edm.Int32 so that it fits the store column.
            // The aliases name the store side, so MailingStatistics_ContactID is the target and
            // not the source.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.MailingStatistics",@"
    SELECT VALUE -- Constructing MailingStatistics
        [Callator.Store.MailingStatistics](T1.MailingStatistics_ID, T1.MailingStatistics_Modified, T1.MailingStatistics_ModifiedByID, T1.MailingStatistics_ContactID, T1.MailingStatistics_Details, T1.MailingStatistics_Type, T1.MailingStatistics_Date)
    FROM (
        SELECT 
            T.ID AS MailingStatistics_ID, 
            T.Modified AS MailingStatistics_Modified, 
            T.ModifiedByID AS MailingStatistics_ModifiedByID, 
            T.ContactPersonID AS MailingStatistics_ContactID, 
            T.Details AS MailingStatistics_Details, 
            CAST(T.Type AS [Edm.Int32]) AS MailingStatistics_Type, 
            T.Date AS MailingStatistics_Date, 
            True AS _from0
        FROM CallatorContainer.WebStatistics AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Reads MailingStatistics rows into Callator.WebStatistic entities and undoes both
        /// translations made in GetView596.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView597()
        {
            // The store ContactID moves back into ContactPersonID, and the integer Type is CAST to
            // Callator.WebStatisticTypes. A row with Type 3 therefore yields an entity whose Type
            // has the underlying value 3, and GetView596 turns it back into 3 on save. The rename
            // and the CAST must stay exact mirrors of the ones in GetView596, or a property would
            // not round-trip into the same column.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.WebStatistics",@"
    SELECT VALUE -- Constructing WebStatistics
        [Callator.WebStatistic](T1.WebStatistic_ID, T1.WebStatistic_Modified, T1.WebStatistic_ModifiedByID, T1.WebStatistic_ContactPersonID, T1.WebStatistic_Details, T1.WebStatistic_Type, T1.WebStatistic_Date)
    FROM (
        SELECT 
            T.ID AS WebStatistic_ID, 
            T.Modified AS WebStatistic_Modified, 
            T.ModifiedByID AS WebStatistic_ModifiedByID, 
            T.ContactID AS WebStatistic_ContactPersonID, 
            T.Details AS WebStatistic_Details, 
            CAST(T.Type AS [Callator.WebStatisticTypes]) AS WebStatistic_Type, 
            T.Date AS WebStatistic_Date, 
            True AS _from0
        FROM CallatorStoreContainer.MailingStatistics AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Writes conceptual Nationalities entities to the store table of the same name. It has the
        /// same five-column shape as the Probabilities views, with Description before Name.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView598()
        {
            // All five columns are copied unchanged. The plural Callator.Store.Nationalities pairs
            // with the singular Callator.Nationality used by GetView599.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.Nationalities",@"
    SELECT VALUE -- Constructing Nationalities
        [Callator.Store.Nationalities](T1.Nationalities_ID, T1.Nationalities_Modified, T1.Nationalities_ModifiedByID, T1.Nationalities_Description, T1.Nationalities_Name)
    FROM (
        SELECT 
            T.ID AS Nationalities_ID, 
            T.Modified AS Nationalities_Modified, 
            T.ModifiedByID AS Nationalities_ModifiedByID, 
            T.Description AS Nationalities_Description, 
            T.Name AS Nationalities_Name, 
            True AS _from0
        FROM CallatorContainer.Nationalities AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Reads Nationalities rows into Callator.Nationality entities and is the inverse of
        /// GetView598.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView599()
        {
            // The argument order ID, Modified, ModifiedByID, Description, Name matches the update
            // view, so neither list can change without the other.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.Nationalities",@"
    SELECT VALUE -- Constructing Nationalities
        [Callator.Nationality](T1.Nationality_ID, T1.Nationality_Modified, T1.Nationality_ModifiedByID, T1.Nationality_Description, T1.Nationality_Name)
    FROM (
        SELECT 
            T.ID AS Nationality_ID, 
            T.Modified AS Nationality_Modified, 
            T.ModifiedByID AS Nationality_ModifiedByID, 
            T.Description AS Nationality_Description, 
            T.Name AS Nationality_Name, 
            True AS _from0
        FROM CallatorStoreContainer.Nationalities AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Writes conceptual Religions entities to the store table of the same name. It follows the
        /// same Description-before-Name layout as Nationalities.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView600()
        {
            // No filter and no CAST, so each conceptual Religions entity yields exactly one
            // Callator.Store.Religions row.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.Religions",@"
    SELECT VALUE -- Constructing Religions
        [Callator.Store.Religions](T1.Religions_ID, T1.Religions_Modified, T1.Religions_ModifiedByID, T1.Religions_Description, T1.Religions_Name)
    FROM (
        SELECT 
            T.ID AS Religions_ID, 
            T.Modified AS Religions_Modified, 
            T.ModifiedByID AS Religions_ModifiedByID, 
            T.Description AS Religions_Description, 
            T.Name AS Religions_Name, 
            True AS _from0
        FROM CallatorContainer.Religions AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Reads Religions rows into Callator.Religion entities and mirrors GetView600.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView601()
        {
            // The five aliases use the singular Religion_ prefix of the entity type. The column
            // order itself is unchanged from the update view.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.Religions",@"
    SELECT VALUE -- Constructing Religions
        [Callator.Religion](T1.Religion_ID, T1.Religion_Modified, T1.Religion_ModifiedByID, T1.Religion_Description, T1.Religion_Name)
    FROM (
        SELECT 
            T.ID AS Religion_ID, 
            T.Modified AS Religion_Modified, 
            T.ModifiedByID AS Religion_ModifiedByID, 
            T.Description AS Religion_Description, 
            T.Name AS Religion_Name, 
            True AS _from0
        FROM CallatorStoreContainer.Religions AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Writes conceptual KnowledgeBaseTemplates entities to the store table of the same name.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView602()
        {
            // Name and Template follow the three shared columns ID, Modified and ModifiedByID, and
            // the same order is used in GetView603.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.KnowledgeBaseTemplates",@"
    SELECT VALUE -- Constructing KnowledgeBaseTemplates
        [Callator.Store.KnowledgeBaseTemplates](T1.KnowledgeBaseTemplates_ID, T1.KnowledgeBaseTemplates_Modified, T1.KnowledgeBaseTemplates_ModifiedByID, T1.KnowledgeBaseTemplates_Name, T1.KnowledgeBaseTemplates_Template)
    FROM (
        SELECT 
            T.ID AS KnowledgeBaseTemplates_ID, 
            T.Modified AS KnowledgeBaseTemplates_Modified, 
            T.ModifiedByID AS KnowledgeBaseTemplates_ModifiedByID, 
            T.Name AS KnowledgeBaseTemplates_Name, 
            T.Template AS KnowledgeBaseTemplates_Template, 
            True AS _from0
        FROM CallatorContainer.KnowledgeBaseTemplates AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Reads KnowledgeBaseTemplates rows into Callator.KnowledgeBaseTemplate entities and is
        /// the inverse of GetView602.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView603()
        {
            // Template is copied as is in both directions, so its store column and entity property
            // must keep compatible types for the round trip to hold.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.KnowledgeBaseTemplates",@"
    SELECT VALUE -- Constructing KnowledgeBaseTemplates
        [Callator.KnowledgeBaseTemplate](T1.KnowledgeBaseTemplate_ID, T1.KnowledgeBaseTemplate_Modified, T1.KnowledgeBaseTemplate_ModifiedByID, T1.KnowledgeBaseTemplate_Name, T1.KnowledgeBaseTemplate_Template)
    FROM (
        SELECT 
            T.ID AS KnowledgeBaseTemplate_ID, 
            T.Modified AS KnowledgeBaseTemplate_Modified, 
            T.ModifiedByID AS KnowledgeBaseTemplate_ModifiedByID, 
            T.Name AS KnowledgeBaseTemplate_Name, 
            T.Template AS KnowledgeBaseTemplate_Template, 
            True AS _from0
        FROM CallatorStoreContainer.KnowledgeBaseTemplates AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Writes conceptual ProjectCustomDatas entities to the store set ProjectCustomData, whose
        /// name has no trailing s, unlike the conceptual set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView604()
        {
            // The entity property DBValue goes into the store column Value under the alias
            // ProjectCustomData_Value, which names the target and not the source. CustomDataID and
            // ProjectID are copied as plain values, and no join is made to the entities they refer
            // to.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.ProjectCustomData",@"
    SELECT VALUE -- Constructing ProjectCustomData
        [Callator.Store.ProjectCustomData](T1.ProjectCustomData_ID, T1.ProjectCustomData_Modified, T1.ProjectCustomData_ModifiedByID, T1.ProjectCustomData_Value, T1.ProjectCustomData_CustomDataID, T1.ProjectCustomData_ProjectID)
    FROM (
        SELECT 
            T.ID AS ProjectCustomData_ID, 
            T.Modified AS ProjectCustomData_Modified, 
            T.ModifiedByID AS ProjectCustomData_ModifiedByID, 
            T.DBValue AS ProjectCustomData_Value, 
            T.CustomDataID AS ProjectCustomData_CustomDataID, 
            T.ProjectID AS ProjectCustomData_ProjectID, 
            True AS _from0
        FROM CallatorContainer.ProjectCustomDatas AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Reads ProjectCustomData rows into Callator.ProjectCustomData entities and undoes the
        /// DBValue-to-Value rename made in GetView604.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView605()
        {
            // T.[Value] is bracketed because VALUE is an Entity SQL keyword, as in SELECT VALUE at
            // the top of the query, and the brackets mark it as a column name. The value is
            // renamed back to DBValue so that it lands in the fourth constructor position, the one
            // GetView604 reads.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.ProjectCustomDatas",@"
    SELECT VALUE -- Constructing ProjectCustomDatas
        [Callator.ProjectCustomData](T1.ProjectCustomData_ID, T1.ProjectCustomData_Modified, T1.ProjectCustomData_ModifiedByID, T1.ProjectCustomData_DBValue, T1.ProjectCustomData_CustomDataID, T1.ProjectCustomData_ProjectID)
    FROM (
        SELECT 
            T.ID AS ProjectCustomData_ID, 
            T.Modified AS ProjectCustomData_Modified, 
            T.ModifiedByID AS ProjectCustomData_ModifiedByID, 
            T.[Value] AS ProjectCustomData_DBValue, 
            T.CustomDataID AS ProjectCustomData_CustomDataID, 
            T.ProjectID AS ProjectCustomData_ProjectID, 
            True AS _from0
        FROM CallatorStoreContainer.ProjectCustomData AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Writes conceptual EmailTemplates entities to the store table of the same name, taking
        /// five columns without conversion.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView606()
        {
            // Subject precedes Email on both sides of this pair, and this order has to match the
            // declared properties of Callator.Store.EmailTemplates.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.EmailTemplates",@"
    SELECT VALUE -- Constructing EmailTemplates
        [Callator.Store.EmailTemplates](T1.EmailTemplates_ID, T1.EmailTemplates_Modified, T1.EmailTemplates_ModifiedByID, T1.EmailTemplates_Subject, T1.EmailTemplates_Email)
    FROM (
        SELECT 
            T.ID AS EmailTemplates_ID, 
            T.Modified AS EmailTemplates_Modified, 
            T.ModifiedByID AS EmailTemplates_ModifiedByID, 
            T.Subject AS EmailTemplates_Subject, 
            T.Email AS EmailTemplates_Email, 
            True AS _from0
        FROM CallatorContainer.EmailTemplates AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Reads EmailTemplates rows into Callator.EmailTemplate entities and mirrors GetView606.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView607()
        {
            // Every row becomes one entity with the same five values, so the key ID maps to the
            // same key value on load as on save.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.EmailTemplates",@"
    SELECT VALUE -- Constructing EmailTemplates
        [Callator.EmailTemplate](T1.EmailTemplate_ID, T1.EmailTemplate_Modified, T1.EmailTemplate_ModifiedByID, T1.EmailTemplate_Subject, T1.EmailTemplate_Email)
    FROM (
        SELECT 
            T.ID AS EmailTemplate_ID, 
            T.Modified AS EmailTemplate_Modified, 
            T.ModifiedByID AS EmailTemplate_ModifiedByID, 
            T.Subject AS EmailTemplate_Subject, 
            T.Email AS EmailTemplate_Email, 
            True AS _from0
        FROM CallatorStoreContainer.EmailTemplates AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Writes conceptual LocationDataIPs entities to the store set LocationDataIP, whose name
        /// has no trailing s, unlike the conceptual set.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView608()
        {
            // All seventeen columns are copied unchanged and in the same order on both sides.
            // BeginIP, EndIP, BeginIPNum and EndIPNum are separate columns. These views derive
            // none of them from another, so whatever writes the entities has to keep the textual
            // and numeric forms consistent.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.LocationDataIP",@"
    SELECT VALUE -- Constructing LocationDataIP
        [Callator.Store.LocationDataIP](T1.LocationDataIP_ID, T1.LocationDataIP_BeginIP, T1.LocationDataIP_EndIP, T1.LocationDataIP_Netmask, T1.LocationDataIP_BeginIPNum, T1.LocationDataIP_EndIPNum, T1.LocationDataIP_CountryCode, T1.LocationDataIP_CountryName, T1.LocationDataIP_Modified, T1.LocationDataIP_ModifiedByID, T1.LocationDataIP_City, T1.LocationDataIP_Region, T1.LocationDataIP_PostalCode, T1.LocationDataIP_MetroCode, T1.LocationDataIP_AreaCode, T1.LocationDataIP_Latitude, T1.LocationDataIP_Longitude)
    FROM (
        SELECT 
            T.ID AS LocationDataIP_ID, 
            T.BeginIP AS LocationDataIP_BeginIP, 
            T.EndIP AS LocationDataIP_EndIP, 
            T.Netmask AS LocationDataIP_Netmask, 
            T.BeginIPNum AS LocationDataIP_BeginIPNum, 
            T.EndIPNum AS LocationDataIP_EndIPNum, 
            T.CountryCode AS LocationDataIP_CountryCode, 
            T.CountryName AS LocationDataIP_CountryName, 
            T.Modified AS LocationDataIP_Modified, 
            T.ModifiedByID AS LocationDataIP_ModifiedByID, 
            T.City AS LocationDataIP_City, 
            T.Region AS LocationDataIP_Region, 
            T.PostalCode AS LocationDataIP_PostalCode, 
            T.MetroCode AS LocationDataIP_MetroCode, 
            T.AreaCode AS LocationDataIP_AreaCode, 
            T.Latitude AS LocationDataIP_Latitude, 
            T.Longitude AS LocationDataIP_Longitude, 
            True AS _from0
        FROM CallatorContainer.LocationDataIPs AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Reads LocationDataIP rows into Callator.LocationDataIP entities and is the
        /// column-for-column inverse of GetView608.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView609()
        {
            // The constructor uses the same seventeen positions as the update view, from ID
            // through Longitude. Inserting a column anywhere other than at the matching place in
            // both lists would shift every value after it.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorContainer.LocationDataIPs",@"
    SELECT VALUE -- Constructing LocationDataIPs
        [Callator.LocationDataIP](T1.LocationDataIP_ID, T1.LocationDataIP_BeginIP, T1.LocationDataIP_EndIP, T1.LocationDataIP_Netmask, T1.LocationDataIP_BeginIPNum, T1.LocationDataIP_EndIPNum, T1.LocationDataIP_CountryCode, T1.LocationDataIP_CountryName, T1.LocationDataIP_Modified, T1.LocationDataIP_ModifiedByID, T1.LocationDataIP_City, T1.LocationDataIP_Region, T1.LocationDataIP_PostalCode, T1.LocationDataIP_MetroCode, T1.LocationDataIP_AreaCode, T1.LocationDataIP_Latitude, T1.LocationDataIP_Longitude)
    FROM (
        SELECT 
            T.ID AS LocationDataIP_ID, 
            T.BeginIP AS LocationDataIP_BeginIP, 
            T.EndIP AS LocationDataIP_EndIP, 
            T.Netmask AS LocationDataIP_Netmask, 
            T.BeginIPNum AS LocationDataIP_BeginIPNum, 
            T.EndIPNum AS LocationDataIP_EndIPNum, 
            T.CountryCode AS LocationDataIP_CountryCode, 
            T.CountryName AS LocationDataIP_CountryName, 
            T.Modified AS LocationDataIP_Modified, 
            T.ModifiedByID AS LocationDataIP_ModifiedByID, 
            T.City AS LocationDataIP_City, 
            T.Region AS LocationDataIP_Region, 
            T.PostalCode AS LocationDataIP_PostalCode, 
            T.MetroCode AS LocationDataIP_MetroCode, 
            T.AreaCode AS LocationDataIP_AreaCode, 
            T.Latitude AS LocationDataIP_Latitude, 
            T.Longitude AS LocationDataIP_Longitude, 
            True AS _from0
        FROM CallatorStoreContainer.LocationDataIP AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Writes conceptual InventoryAdjustmentDetails entities to the store table of the same
        /// name.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView610()
        {
            // All eight columns are copied unchanged. UnitChange and ValueChange are stored
            // exactly as the entity holds them, with no arithmetic. InventoryID,
            // InventoryAdjustmentID and InventoryLocationID are plain values: the query joins
            // nothing, so each entity becomes one row without reading any related entity.
            return new System.Collections.Generic.KeyValuePair<string, string>("CallatorStoreContainer.InventoryAdjustmentDetails",@"
    SELECT VALUE -- Constructing InventoryAdjustmentDetails
        [Callator.Store.InventoryAdjustmentDetails](T1.InventoryAdjustmentDetails_ID, T1.InventoryAdjustmentDetails_Modified, T1.InventoryAdjustmentDetails_ModifiedByID, T1.InventoryAdjustmentDetails_UnitChange, T1.InventoryAdjustmentDetails_InventoryID, T1.InventoryAdjustmentDetails_InventoryAdjustmentID, T1.InventoryAdjustmentDetails_ValueChange, T1.InventoryAdjustmentDetails_InventoryLocationID)
    FROM (
        SELECT 
            T.ID AS InventoryAdjustmentDetails_ID, 
            T.Modified AS InventoryAdjustmentDetails_Modified, 
            T.ModifiedByID AS InventoryAdjustmentDetails_ModifiedByID, 
            T.UnitChange AS InventoryAdjustmentDetails_UnitChange, 
            T.InventoryID AS InventoryAdjustmentDetails_InventoryID, 
            T.InventoryAdjustmentID AS InventoryAdjustmentDetails_InventoryAdjustmentID, 
            T.ValueChange AS InventoryAdjustmentDetails_ValueChange, 
            T.InventoryLocationID AS InventoryAdjustmentDetails_InventoryLocationID, 
            True AS _from0
        FROM CallatorContainer.InventoryAdjustmentDetails AS T
    ) AS T1");
        }
    }
}
