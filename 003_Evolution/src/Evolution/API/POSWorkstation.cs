/*
 * Represents a point-of-sale workstation as an entity with a key, name, modification stamp and
 * optional warehouse key. Each setter reports the change before and after storing the value
 * through SetValidValue. The warehouse is held only as a key here, with no navigation property to
 * load it. The refresh and save hooks do no work and always report success.
 */
using System;
using System.Data.SqlClient;
using System.Data.Objects;
using System.Transactions;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Web;
using System.Data.Objects.DataClasses;
using System.Security.Permissions;
using System.ServiceModel;

namespace Evolution.API
{
    #region Entity POSWorkstation
    /// <summary>
    /// IsReference = true makes the data contract serializer write a workstation once and reference
    /// it afterwards within one graph.
    /// </summary>
    [DataContract(
        IsReference = true)]
    [EdmEntityType(NamespaceName=@"Callator", Name=@"POSWorkstation")]
    [Serializable()]
    public class POSWorkstation : CallatorObject, ICallatorObject
    {
        
        /// <summary>
        /// Only the key, timestamp and name are required; WarehouseID and ModifiedByID stay null
        /// until set, and a null name throws a ConstraintException.
        /// </summary>
        public static POSWorkstation CreatePOSWorkstation( System.Guid id, System.DateTime modified, string name)
        {
            return new POSWorkstation(){ID = id, Modified = modified, Name = name};
        }private global::System.Guid _ID;

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Skips notifications when the same key is assigned again.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.DateTime _Modified;

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                _Modified = StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }
        private Nullable<global::System.Guid> _ModifiedByID;

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                _ModifiedByID = StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }
        private global::System.String _Name;

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false, "Name");
                this.ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Nullable, unlike the warehouse key of POSTable, so a workstation may exist without a
        /// warehouse.
        /// </summary>
        private Nullable<global::System.Guid> _WarehouseID;

        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Guid> WarehouseID
        {
            get
            {
                return _WarehouseID;
            }
            set
            {
                this.ReportPropertyChanging("WarehouseID");
                _WarehouseID = StructuralObject.SetValidValue(value, "WarehouseID");
                this.ReportPropertyChanged("WarehouseID");
            }
        }
    
		
		public override void Refresh()
		{
		}
        
        /// <summary>
        /// Every workstation is reported valid without any property being read.
        /// </summary>
        public override ValidationResults Saving()
        {
			 return ValidationResults.Valid; 
        }
        
        /// <summary>
        /// Every save reports Successfull.
        /// </summary>
        public override UpdateResults Saved()
        {
			 return UpdateResults.Successfull; 
        }
    }

    #endregion
    
}
