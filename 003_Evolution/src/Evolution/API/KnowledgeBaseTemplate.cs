/*
 * Maps the Callator model's KnowledgeBaseTemplate entity: a key, modification audit fields, an
 * optional name and a required template string. The setters bracket each write with change
 * notifications and use SetValidValue. The string overloads enforce that Name may be null but
 * Template may not. There are two factories. One builds, fills and adds a new instance to a
 * CallatorContainer without firing setters. The other only builds a detached instance through the
 * setters.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Dynamic;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Evolution.API
{
    #region Entities

    [Serializable, DataContract(IsReference = true), EdmEntityType(NamespaceName = "Callator", Name = "KnowledgeBaseTemplate")]
    public class KnowledgeBaseTemplate : CallatorObject, ICallatorObject
    {
        /// <summary>
        /// Does nothing, so a refresh leaves every field as it is.
        /// </summary>
        public override void Refresh()
        {

        }

        public override UpdateResults Saved()
        {
            return UpdateResults.Successfull;
        }

        /// <summary>
        /// Always returns Valid. A null Template is already rejected in its setter, not here.
        /// </summary>
        public override ValidationResults Saving()
        {
            return ValidationResults.Valid;
        }

        /// <summary>
        /// Writes backing fields directly, bypassing the setters, so no change notifications fire
        /// while the instance is filled. Name and Template start as empty strings rather than null.
        /// If DataContext is null, the call throws only after the fields are set.
        /// </summary>
        public static KnowledgeBaseTemplate CreateKnowledgeBaseTemplate(CallatorContainer DataContext)
        {
            KnowledgeBaseTemplate subject = new KnowledgeBaseTemplate();
            subject._ID = Database.NewGuid();
            subject._Modified = System.DateTime.UtcNow;
            subject._Name = string.Empty;
            subject._Template = string.Empty;

            // The entity is handed to the container only after every field is filled, so it is
            // complete when the container receives it.
            DataContext.AddToKnowledgeBaseTemplates(subject);
            // The inherited _Updating flag is cleared only after the entity has been added to the
            // container.
            subject._Updating = false;
            return subject;
        }

        /// <summary>
        /// Uses the public setters and adds nothing to a context. A null template makes the
        /// Template setter throw a ConstraintException, and Name stays null.
        /// </summary>
        public static KnowledgeBaseTemplate CreateKnowledgeBaseTemplate(global::System.Guid id, global::System.DateTime modified, global::System.String template)
        {
            KnowledgeBaseTemplate knowledgeBaseTemplate = new KnowledgeBaseTemplate();
            knowledgeBaseTemplate.ID = id;
            knowledgeBaseTemplate.Modified = modified;
            knowledgeBaseTemplate.Template = template;
            return knowledgeBaseTemplate;
        }

        private global::System.Guid _ID;
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false), DataMember()]
        public global::System.Guid ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Key setter: an equal Guid returns early and raises no change notifications.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    this._ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ID");
                    this.ReportPropertyChanged("ID");
                }
            }
        }

        private global::System.DateTime _Modified;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false), DataMember()]
        public global::System.DateTime Modified
        {
            get
            {
                return _Modified;
            }
            set
            {
                this.ReportPropertyChanging("Modified");
                this._Modified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "Modified");
                this.ReportPropertyChanged("Modified");
            }
        }

        private Nullable<global::System.Guid> _ModifiedByID;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember()]
        public Nullable<global::System.Guid> ModifiedByID
        {
            get
            {
                return _ModifiedByID;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedByID");
                this._ModifiedByID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "ModifiedByID");
                this.ReportPropertyChanged("ModifiedByID");
            }
        }

        private global::System.String _Name;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true), DataMember()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                this.ReportPropertyChanging("Name");
                // The true argument lets a null Name be stored, matching IsNullable = true.
                this._Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "Name");
                this.ReportPropertyChanged("Name");
            }
        }

        private global::System.String _Template;
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = false), DataMember()]
        public global::System.String Template
        {
            get
            {
                return _Template;
            }
            set
            {
                this.ReportPropertyChanging("Template");
                // The false argument makes SetValidValue throw a ConstraintException for null; an
                // empty string is still accepted.
                this._Template = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false, "Template");
                this.ReportPropertyChanged("Template");
            }
        }
    }

    #endregion
}
