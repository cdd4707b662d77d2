/*
 * Supplies five Entity SQL mapping views, each returned as a pair whose key is the fully qualified
 * entity set being built and whose value is the query that builds it from the matching set in the
 * other container. Views 611 and 614 fill store-side sets in CallatorStoreContainer from
 * conceptual sets in CallatorContainer, while 612, 613 and 615 go the other way. Each query has
 * two steps: an inner SELECT renames source columns to prefixed aliases, and the outer SELECT
 * VALUE passes those aliases to the target entity type's constructor. Paired views for the same
 * data must stay mirror images, or reading and writing would disagree.
 */
namespace Edm_EntityMappingGeneratedViews
{
    

    /// <summary>
    /// The class representing the EntityContainer ViewsForBaseEntitySets.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySetsF074580C89DC6B674643A476BD0CB503757907451FC2CEF3A35C95C073B50C3A : global::System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Builds the store InventoryAdjustments set from the conceptual set of the same name. The
        /// conceptual EmployeeID column feeds the store entity's UserID, which reverses the rename
        /// in GetView613, so a change to either view needs the matching change in the other.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView611()
        {
            // Constructor arguments bind by position, not by alias. The sixth argument,
            // InventoryAdjustments_UserID, is filled from T.EmployeeID, so reordering the list
            // would put values in the wrong properties.
            return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorStoreContainer.InventoryAdjustments", @"
    SELECT VALUE -- Constructing InventoryAdjustments
        [Callator.Store.InventoryAdjustments](T1.InventoryAdjustments_ID, T1.InventoryAdjustments_Modified, T1.InventoryAdjustments_ModifiedByID, T1.InventoryAdjustments_Reason, T1.InventoryAdjustments_ItemID, T1.InventoryAdjustments_UserID, T1.InventoryAdjustments_Date)
    FROM (
        SELECT 
            T.ID AS InventoryAdjustments_ID, 
            T.Modified AS InventoryAdjustments_Modified, 
            T.ModifiedByID AS InventoryAdjustments_ModifiedByID, 
            T.Reason AS InventoryAdjustments_Reason, 
            T.ItemID AS InventoryAdjustments_ItemID, 
            T.EmployeeID AS InventoryAdjustments_UserID, 
            T.Date AS InventoryAdjustments_Date, 
            True AS _from0
        FROM CallatorContainer.InventoryAdjustments AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the conceptual InventoryAdjustmentDetails set from the store table of the same
        /// name. All eight columns keep their names and only gain the InventoryAdjustmentDetail_
        /// prefix. The constructed type is the singular InventoryAdjustmentDetail.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView612()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorContainer.InventoryAdjustmentDetails", @"
    SELECT VALUE -- Constructing InventoryAdjustmentDetails
        [Callator.InventoryAdjustmentDetail](T1.InventoryAdjustmentDetail_ID, T1.InventoryAdjustmentDetail_Modified, T1.InventoryAdjustmentDetail_ModifiedByID, T1.InventoryAdjustmentDetail_UnitChange, T1.InventoryAdjustmentDetail_InventoryID, T1.InventoryAdjustmentDetail_InventoryAdjustmentID, T1.InventoryAdjustmentDetail_ValueChange, T1.InventoryAdjustmentDetail_InventoryLocationID)
    FROM (
        SELECT 
            T.ID AS InventoryAdjustmentDetail_ID, 
            T.Modified AS InventoryAdjustmentDetail_Modified, 
            T.ModifiedByID AS InventoryAdjustmentDetail_ModifiedByID, 
            T.UnitChange AS InventoryAdjustmentDetail_UnitChange, 
            T.InventoryID AS InventoryAdjustmentDetail_InventoryID, 
            T.InventoryAdjustmentID AS InventoryAdjustmentDetail_InventoryAdjustmentID, 
            T.ValueChange AS InventoryAdjustmentDetail_ValueChange, 
            T.InventoryLocationID AS InventoryAdjustmentDetail_InventoryLocationID, 
            True AS _from0
        FROM CallatorStoreContainer.InventoryAdjustmentDetails AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the conceptual InventoryAdjustments set from the store table, turning store
        /// UserID into InventoryAdjustment_EmployeeID. This is the inverse of GetView611.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView613()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorContainer.InventoryAdjustments", @"
    SELECT VALUE -- Constructing InventoryAdjustments
        [Callator.InventoryAdjustment](T1.InventoryAdjustment_ID, T1.InventoryAdjustment_Modified, T1.InventoryAdjustment_ModifiedByID, T1.InventoryAdjustment_Reason, T1.InventoryAdjustment_ItemID, T1.InventoryAdjustment_EmployeeID, T1.InventoryAdjustment_Date)
    FROM (
        SELECT 
            T.ID AS InventoryAdjustment_ID, 
            T.Modified AS InventoryAdjustment_Modified, 
            T.ModifiedByID AS InventoryAdjustment_ModifiedByID, 
            T.Reason AS InventoryAdjustment_Reason, 
            T.ItemID AS InventoryAdjustment_ItemID, 
            T.UserID AS InventoryAdjustment_EmployeeID, 
            T.Date AS InventoryAdjustment_Date, 
            True AS _from0
        FROM CallatorStoreContainer.InventoryAdjustments AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the singular store set YearEnd from the plural conceptual set YearEnds. All nine
        /// columns pass through with unchanged names, in the order the Callator.Store.YearEnd
        /// constructor expects.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView614()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorStoreContainer.YearEnd", @"
    SELECT VALUE -- Constructing YearEnd
        [Callator.Store.YearEnd](T1.YearEnd_ID, T1.YearEnd_Modified, T1.YearEnd_ModifiedByID, T1.YearEnd_CompanyDivisionID, T1.YearEnd_YearEndingDate, T1.YearEnd_RunByID, T1.YearEnd_RunOn, T1.YearEnd_CompanyDivisionAccountID, T1.YearEnd_Notes)
    FROM (
        SELECT 
            T.ID AS YearEnd_ID, 
            T.Modified AS YearEnd_Modified, 
            T.ModifiedByID AS YearEnd_ModifiedByID, 
            T.CompanyDivisionID AS YearEnd_CompanyDivisionID, 
            T.YearEndingDate AS YearEnd_YearEndingDate, 
            T.RunByID AS YearEnd_RunByID, 
            T.RunOn AS YearEnd_RunOn, 
            T.CompanyDivisionAccountID AS YearEnd_CompanyDivisionAccountID, 
            T.Notes AS YearEnd_Notes, 
            True AS _from0
        FROM CallatorContainer.YearEnds AS T
    ) AS T1");
        }
        /// <summary>
        /// Inverse of GetView614: it fills the conceptual YearEnds set from the store YearEnd set.
        /// Because both views list the same nine columns in the same order, a column added to the
        /// entity must be added to both views.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView615()
        {
            return new System.Collections.Generic.KeyValuePair<string, string>(@"CallatorContainer.YearEnds", @"
    SELECT VALUE -- Constructing YearEnds
        [Callator.YearEnd](T1.YearEnd_ID, T1.YearEnd_Modified, T1.YearEnd_ModifiedByID, T1.YearEnd_CompanyDivisionID, T1.YearEnd_YearEndingDate, T1.YearEnd_RunByID, T1.YearEnd_RunOn, T1.YearEnd_CompanyDivisionAccountID, T1.YearEnd_Notes)
    FROM (
        SELECT 
            T.ID AS YearEnd_ID, 
            T.Modified AS YearEnd_Modified, 
            T.ModifiedByID AS YearEnd_ModifiedByID, 
            T.CompanyDivisionID AS YearEnd_CompanyDivisionID, 
            T.YearEndingDate AS YearEnd_YearEndingDate, 
            T.RunByID AS YearEnd_RunByID, 
            T.RunOn AS YearEnd_RunOn, 
            T.CompanyDivisionAccountID AS YearEnd_CompanyDivisionAccountID, 
            T.Notes AS YearEnd_Notes, 
            True AS _from0
        FROM CallatorStoreContainer.YearEnd AS T
    ) AS T1");
        }
    }
}
