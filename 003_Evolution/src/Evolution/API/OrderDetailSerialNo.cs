/*
 * An Entity Framework entity that holds one serial number recorded against an order line
 * (OrderDetail). Scalar properties wrap backing fields and report changes through
 * ReportPropertyChanging and ReportPropertyChanged, so an attached object context can track edits.
 * The OrderDetail link is stored by the relationship manager under the named foreign key, not in a
 * field. The OrderDetail factory overloads give the entity a new ID, link it to the line and add
 * it to that line's data context. Saving then refuses the entity until its serial number is no
 * longer empty.
 */
using System;

namespace Evolution.API
{
    /// <summary>
    /// Maps the class to the EDM entity type OrderDetailSerialNo in the Callator namespace;
    /// IsReference=true makes data contract serialization keep shared object references instead of
    /// duplicating them.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Callator", Name="OrderDetailSerialNo")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class OrderDetailSerialNo : CallatorObject, Evolution.API.ICallatorObject
    {
        /// <summary>
        /// Entity key value; the EDM attribute below marks it as the key and non-nullable.
        /// </summary>
        private global::System.Guid _ID;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Guid ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // Change events are raised only when the key actually differs, so reassigning the
                // same Guid is silent.
                if ((this._ID != value))
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }

        private global::System.DateTime _Modified;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Modified
        {
            get
            {
                return this._Modified;
            }
            set
            {
                // Unlike ID, this setter reports a change on every assignment, even when the value
                // is unchanged.
                this.ReportPropertyChanging("Modified");
                this._Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }

        private global::System.Nullable<global::System.Guid> _ModifiedByID;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return this._ModifiedByID;
            }
            set
            {
                // Null is allowed here, matching IsNullable=true on the mapping.
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }

        private string _SerialNo;

        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string SerialNo
        {
            get
            {
                return this._SerialNo;
            }
            set
            {
                this.ReportPropertyChanging("SerialNo");
                // The true argument allows null, so null passes through, while an empty string is
                // stored as is and caught later by Saving.
                this._SerialNo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "SerialNo");
                this.ReportPropertyChanged("SerialNo");
            }
        }

        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Callator", "FK_MemberOrderDetailSerialNos_MemberOrderDetails", "MemberOrderDetails")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        public OrderDetail OrderDetail
        {
            get
            {
                // Reads the related entity through the shared relationship name; gives null when
                // no order line is linked or loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<OrderDetail>("Callator.FK_MemberOrderDetailSerialNos_MemberOrderDetails", "MemberOrderDetails").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<OrderDetail>("Callator.FK_MemberOrderDetailSerialNos_MemberOrderDetails", "MemberOrderDetails").Value = value;
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<OrderDetail> OrderDetailReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<OrderDetail>("Callator.FK_MemberOrderDetailSerialNos_MemberOrderDetails", "MemberOrderDetails");
            }
            set
            {
                // A null assignment is ignored, so the existing reference object is never cleared
                // through this setter.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<OrderDetail>("Callator.FK_MemberOrderDetailSerialNos_MemberOrderDetails", "MemberOrderDetails", value);
                }
            }
        }
        /// <summary>
        /// True when an item in stock in the order's warehouse, for this line's product and
        /// package, carries this serial number.
        /// </summary>
        public bool SerialNumberIsValid
        {
            // Returns the negation of what the order's CheckOrderDetailSN reports for this entity
            // and its line; reading it fails with a null reference if the line or its Order is not
            // set.
            get { return !OrderDetail.Order.CheckOrderDetailSN(this, OrderDetail); }
        }

        public override void Refresh()
        {
            if (_Updating) return;
        }

        public override ValidationResults Saving()
        {
            // An empty serial number records a field error on SerialNo and stops the save with
            // Invalid.
            if (Caltanex.Validation.Empty(_SerialNo))
            {
                AddError("SerialNo", "Please enter a serial #");
                return ValidationResults.Invalid;
            }

            return ValidationResults.Valid;
        }

        public override UpdateResults Saved()
        {
            // No post-save work is done; the result is always success.
            return UpdateResults.Successfull;
        }

        #region Factory Method
        /// <summary>
        /// Create a new OrderDetailSerialNo object.
        /// </summary>
        public static OrderDetailSerialNo CreateOrderDetailSerialNo(OrderDetail od)
        {
            OrderDetailSerialNo orderdetailserialno = new OrderDetailSerialNo();
            // Fields are written directly, so no change notifications fire while the object is
            // being built.
            orderdetailserialno._ID = Database.NewGuid();
            orderdetailserialno.OrderDetail = od;
            // Starting with an empty string means Saving rejects the entity until a real serial
            // number is assigned.
            orderdetailserialno._SerialNo = string.Empty;
            // Requires od to have a DataContext; the new entity is added to it here, so it will be
            // inserted on the next save.
            od.DataContext.AddToOrderDetailSerialNoSet(orderdetailserialno);
            orderdetailserialno._Updating = false;
            return orderdetailserialno;
        }

        public static OrderDetailSerialNo CreateOrderDetailSerialNo(OrderDetail od, string SerialNo)
        {
            OrderDetailSerialNo orderdetailserialno = CreateOrderDetailSerialNo(od);
            // The serial number is written to the field with _Updating set, so no change
            // notification fires; _Updating is cleared again before the entity is returned.
            orderdetailserialno._Updating = true;
            orderdetailserialno._SerialNo = SerialNo;
            orderdetailserialno._Updating = false;
            return orderdetailserialno;
        }

        /// <summary>
        /// Create a new OrderDetailSerialNo object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="modified">Initial value of the Modified property.</param>
        public static OrderDetailSerialNo CreateOrderDetailSerialNo(global::System.Guid id, global::System.DateTime modified)
        {
            OrderDetailSerialNo orderdetailserialno = new OrderDetailSerialNo();
            // Uses the property setters, so change events fire; this overload neither links an
            // order line nor adds the entity to a context.
            orderdetailserialno.ID = id;
            orderdetailserialno.Modified = modified;
            return orderdetailserialno;
        }
        #endregion
    }
}
