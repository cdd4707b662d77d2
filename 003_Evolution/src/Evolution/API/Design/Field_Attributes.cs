/*
 * Declares metadata attributes that attach table, field, query, filter and localization settings
 * to classes and properties. Each one stores a single string or bool passed to its constructor and
 * exposes it through a read-write property. A named argument at the point of use can therefore
 * also set the value, applied after the constructor runs. None holds logic; the values only matter
 * when other code reads them back through reflection. AllowMultiple = false on every one limits
 * each target to a single instance of that attribute.
 */
using System;

namespace Evolution.API.Design
{
    /// <summary>
    /// Applies to properties; a null FieldName argument replaces the empty-string default with
    /// null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property,
    AllowMultiple = false)]
    public class DatabaseFieldAttribute : System.Attribute
    {
        protected string pFieldName = string.Empty;

        public DatabaseFieldAttribute(string FieldName)
        {
            pFieldName = FieldName;
        }

        public string FieldName
        {
            get
            {
                return this.pFieldName;
            }
            set
            {
                this.pFieldName = value;
            }
        }

    }

    /// <summary>
    /// Stores query text for a property, exposed as ActualWebQuery to match the constructor
    /// parameter name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property,
    AllowMultiple = false)]
    public class ActualWebQueryAttribute : System.Attribute
    {
        protected string m_ActualQuery = string.Empty;

        public ActualWebQueryAttribute(string ActualWebQuery)
        {
            m_ActualQuery = ActualWebQuery;
        }

        public string ActualWebQuery
        {
            get {return this.m_ActualQuery; }
            set { this.m_ActualQuery = value; }
        }

    }

    /// <summary>
    /// Has the same shape as ActualWebQueryAttribute, including the ActualWebQuery property name.
    /// Because it is a separate type, both can be applied to one property together.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property,
    AllowMultiple = false)]
    public class ActualLocalizedWebQueryAttribute : System.Attribute
    {
        protected string m_ActualQuery = string.Empty;
        
        public ActualLocalizedWebQueryAttribute(string ActualWebQuery)
        {
            m_ActualQuery = ActualWebQuery;
        }

        public string ActualWebQuery
        {
            get {return this.m_ActualQuery; }
            set { this.m_ActualQuery = value; }
        }

    }

    /// <summary>
    /// Applies to classes rather than properties and holds one filter string per class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, 
    AllowMultiple = false)]
    public class DefaultFilterAttribute : System.Attribute
    {
        protected string pFilter = string.Empty;

        public DefaultFilterAttribute(string Filter)
        {
            pFilter = Filter;
        }

        public string Filter
        {
            get 
            {
                return this.pFilter;
            }
            set 
            {
                this.pFilter = value;
            }
        }
    }

    /// <summary>
    /// Another class-level filter string, shaped like DefaultFilterAttribute. Being distinct types,
    /// both may sit on the same class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class,
    AllowMultiple = false)]
    public class WebAccessSecurityAttribute : System.Attribute
    {
        protected string pFilter = string.Empty;

        public WebAccessSecurityAttribute(string Filter)
        {
            pFilter = Filter;
        }

        public string Filter
        {
            get
            {
                return this.pFilter;
            }
            set
            {
                this.pFilter = value;
            }
        }
    }

    /// <summary>
    /// Property-level field name, separate from DatabaseFieldAttribute, so a property can carry
    /// both names.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property,
    AllowMultiple = false)]
    public class LocalizedFieldAttribute : System.Attribute
    {
        protected string pFieldName = string.Empty;

        public LocalizedFieldAttribute(string FieldName)
        {
            pFieldName = FieldName;
        }

        public string FieldName
        {
            get
            {
                return this.pFieldName;
            }
            set
            {
                this.pFieldName = value;
            }
        }
    }

    /// <summary>
    /// Property-level query string, distinct from the two web query attributes above.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property,
    AllowMultiple = false)]
    public class ActualQueryAttribute : System.Attribute
    {
        protected string pQuery = string.Empty;

        public ActualQueryAttribute(string ActualQuery)
        {
            pQuery = ActualQuery;
        }

        public string ActualQuery
        {
            get
            {
                return this.pQuery;
            }
            set
            {
                this.pQuery = value;
            }
        }
    }

    /// <summary>
    /// Its backing field is private rather than protected as in the other attributes, so a derived
    /// attribute can reach the value only through Default.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property,
    AllowMultiple = false)]
    public class HasDBDefaultAttribute : System.Attribute
    {
        private bool pDefault = false;

        public HasDBDefaultAttribute(bool Default)
        {
            pDefault = Default;
        }

        public bool Default
        {
            get
            {
                return this.pDefault;
            }
            set
            {
                this.pDefault = value;
            }
        }
    }
    /// <summary>
    /// The field's false default is always overwritten, because the only constructor requires the
    /// Required argument.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property,
    AllowMultiple = false)]
    public class RequiredFieldAttribute : System.Attribute
    {
        protected bool pRequired = false;

        public RequiredFieldAttribute(bool Required)
        {
            pRequired = Required;
        }

        public bool Required
        {
            get
            {
                return this.pRequired;
            }
            set
            {
                this.pRequired = value;
            }
        }
    }
    /// <summary>
    /// Same bool-flag shape as RequiredFieldAttribute, holding the CanList flag for a property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property,
    AllowMultiple = false)]
    public class CanListAttribute : System.Attribute
    {
        protected bool pCanList = false;

        public CanListAttribute(bool CanList)
        {
            pCanList = CanList;
        }

        public bool CanList
        {
            get
            {
                return this.pCanList;
            }
            set
            {
                this.pCanList = value;
            }
        }
    }
    /// <summary>
    /// Class-level table name; a null argument is stored as null.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class,
    AllowMultiple = false)]
    public class DatabaseTableAttribute : System.Attribute
    {
        protected string pTableName = string.Empty;

        public DatabaseTableAttribute(string TableName)
        {
            pTableName = TableName;
        }

        public string TableName
        {
            get
            {
                return this.pTableName;
            }
            set
            {
                this.pTableName = value;
            }
        }
    }

    /// <summary>
    /// Property-level name, read back through RelationshipField.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property,
    AllowMultiple = false)]
    public class RelationshipFieldAttribute : System.Attribute
    {
        protected string m_sRelationshipField = string.Empty;

        public RelationshipFieldAttribute(string RelationshipField)
        {
            m_sRelationshipField = RelationshipField;
        }

        public string RelationshipField
        {
            get
            {
                return m_sRelationshipField;
            }
            set 
            {
                m_sRelationshipField = value;
            }
        }
    }

    /// <summary>
    /// Class-level; the constructor's Table argument is read back through the Parent property, as
    /// no property named Table exists.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class,
    AllowMultiple = false)]
    public class LocalizationTableAttribute : System.Attribute
    {
        protected string m_sTable = string.Empty;

        public LocalizationTableAttribute(string Table)
        {
            m_sTable = Table ;
        }

        public string Parent
        {
            get { return this.m_sTable; }
            set { this.m_sTable = value; }
        }
    }

    /// <summary>
    /// Likewise, the Field argument is read back as Parent, so code reading this attribute must use
    /// Parent.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class,
    AllowMultiple = false)]
    public class LocalizationLinkFieldAttribute : System.Attribute
    {
        protected string m_sField = string.Empty;

        public LocalizationLinkFieldAttribute(string Field)
        {
            m_sField = Field;
        }

        public string Parent
        {
            get { return this.m_sField; }
            set { this.m_sField = value; }
        }
    }

    /// <summary>
    /// Class-level filter string, separate from DefaultFilterAttribute and
    /// WebAccessSecurityAttribute, so all three can sit on one class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class,
    AllowMultiple = false)]
    public class LocalizationFilterAttribute : System.Attribute
    {
        protected string m_Filter = string.Empty;

        public LocalizationFilterAttribute(string Filter)
        {
            m_Filter = Filter;
        }

        public string Filter
        {
            get { return this.m_Filter; }
            set { this.m_Filter = value; }
        }
    }
}
