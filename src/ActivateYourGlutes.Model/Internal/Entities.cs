/*
 * Defines two Entity Framework entity classes: MeasurementType, a kind of body measurement with
 * its links to measurements, goals and accounts plus logic to label, convert and validate values,
 * and ErrorLog, a log entry record. Every scalar setter runs the same sequence: a partial
 * "changing" hook, ReportPropertyChanging, SetValidValue, ReportPropertyChanged, then a partial
 * "changed" hook, so the context's change tracking sees each assignment. Navigation properties do
 * no work of their own; they ask the RelationshipManager for the collection or reference by
 * relationship name and target role. The unit-aware members of MeasurementType resolve an
 * ILocalisationProvider from the service locator on every call, so that locator must be configured
 * before Unit, LocaliseValue or DelocaliseValue is used.
 */
#pragma warning disable 1591

namespace ActivateYourGlutes.Model.Internal
{
    #region Entities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FeelTheBurn.Model.Internal", Name="MeasurementType")]
    public partial class MeasurementType : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Sets the four non-nullable scalars through their public setters, so change notifications
        /// and null checks run just as for later edits; the new object is not added to any context
        /// here.
        /// </summary>
        public static MeasurementType CreateMeasurementType(int measurementTypeId, global::System.String description, global::System.String type, global::System.Int32 displayOrder)
        {
            MeasurementType measurementType = new MeasurementType();
            measurementType.MeasurementTypeId = measurementTypeId;
            measurementType.Description = description;
            measurementType.Type = type;
            measurementType.DisplayOrder = displayOrder;
            return measurementType;
        }

        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty=true marks this as the entity key that the context uses to identify
        /// the row.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int MeasurementTypeId
        {
            get
            {
                return _MeasurementTypeId;
            }
            set
            {
                // If no other part of this partial class implements the hook, C# removes the call,
                // so the hook costs nothing by default.
                this.OnMeasurementTypeIdChanging(value);
                this.ReportPropertyChanging("MeasurementTypeId");
                // For an int, SetValidValue just returns the value; the call keeps every setter in
                // the same form.
                _MeasurementTypeId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MeasurementTypeId");
                this.OnMeasurementTypeIdChanged();
            }
        }
        private int _MeasurementTypeId;
        partial void OnMeasurementTypeIdChanging(int value);
        partial void OnMeasurementTypeIdChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                this.OnDescriptionChanging(value);
                this.ReportPropertyChanging("Description");
                // Passing false declares the column non-nullable, so SetValidValue throws for a
                // null Description instead of storing it.
                _Description = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
                this.OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Type
        {
            get
            {
                return _Type;
            }
            set
            {
                this.OnTypeChanging(value);
                this.ReportPropertyChanging("Type");
                // Type is also non-nullable; its value is meant to be one of the single-letter
                // codes declared further down.
                _Type = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Type");
                this.OnTypeChanged();
            }
        }
        private global::System.String _Type;
        partial void OnTypeChanging(global::System.String value);
        partial void OnTypeChanged();
    
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int DisplayOrder
        {
            get
            {
                return _DisplayOrder;
            }
            set
            {
                this.OnDisplayOrderChanging(value);
                this.ReportPropertyChanging("DisplayOrder");
                // DisplayOrder is assigned by the provider as one above the current maximum when a
                // type is added.
                _DisplayOrder = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DisplayOrder");
                this.OnDisplayOrderChanged();
            }
        }
        private int _DisplayOrder;
        partial void OnDisplayOrderChanging(int value);
        partial void OnDisplayOrderChanged();

        #endregion Primitive Properties

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FeelTheBurn.Model.Internal", "fkMeasurementToMeasurementType", "Measurement")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Measurement> MeasurementSet
        {
            get
            {
                // Returns the live related collection for this entity's side of the relationship;
                // enumerating it after the context is gone only sees what was loaded or Included.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Measurement>("FeelTheBurn.Model.Internal.fkMeasurementToMeasurementType", "Measurement");
            }
            set
            {
                // A null assignment is ignored, so the current collection stays in place.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Measurement>("FeelTheBurn.Model.Internal.fkMeasurementToMeasurementType", "Measurement", value);
                }
            }
        }
    
        #endregion 

        #region Custom Methods

        /// <summary>
        /// Each Is* check is an exact, case-sensitive comparison of Type with one of the code
        /// constants, so a lowercase or unknown code makes all four false.
        /// </summary>
        public bool IsAbsolute
        {
            get { return Type == Absolute; }
        }

        public bool IsPercentage
        {
            get { return Type == Percentage; }
        }

        public bool IsWeight
        {
            get { return Type == Weight; }
        }

        public bool IsLength
        {
            get { return Type == Length; }
        }

        /// <summary>
        /// Percentage gives "%", weight and length take the unit text from the localisation
        /// provider, and an absolute or unrecognised type gives an empty string.
        /// </summary>
        public string Unit
        {
            get
            {
                var unit = string.Empty;

                if (IsPercentage)
                {
                    unit = "%";
                }
                else if (IsWeight)
                {
                    // The provider is resolved again on each read, so a change of the user's units
                    // shows up without rebuilding this entity.
                    var localisationProvider = CommonServiceLocator.ServiceLocator.Current.GetInstance<Providers.ILocalisationProvider>();
                    unit = localisationProvider.UnitOfWeight.Unit;
                }
                else if (IsLength)
                {
                    var localisationProvider = CommonServiceLocator.ServiceLocator.Current.GetInstance<Providers.ILocalisationProvider>();
                    unit = localisationProvider.UnitOfLength.Unit;
                }

                return unit;
            }
        }

        /// <summary>
        /// Converts a stored value into the user's units by dividing by the unit's multiplier and
        /// rounding to one decimal; absolute and percentage values pass through unchanged.
        /// </summary>
        public double LocaliseValue(double value)
        {
            if (IsAbsolute || IsPercentage)
            {
                return value;
            }

            if (IsWeight)
            {
                var localisationProvider = CommonServiceLocator.ServiceLocator.Current.GetInstance<Providers.ILocalisationProvider>();
                var multiplier = localisationProvider.UnitOfWeight.ToKgMultiplier;
                // Example with a multiplier of 2: a stored 81 becomes 40.5; 24.5 / 2 = 12.25
                // rounds to 12.2, because Math.Round without a mode rounds halves to the even
                // digit.
                return System.Math.Round(value / multiplier, 1);
            }

            if (IsLength)
            {
                var localisationProvider = CommonServiceLocator.ServiceLocator.Current.GetInstance<Providers.ILocalisationProvider>();
                var multiplier = localisationProvider.UnitOfLength.ToMetersMultiplier;
                return System.Math.Round(value / multiplier, 1);
            }
                        
            // Reached for any Type outside the four codes, including null or empty.
            throw new ModelException("A unit of measurement is in use that does not have associated localisation logic.");
        }

        /// <summary>
        /// The inverse of LocaliseValue: multiplies by the same multiplier with no rounding, so
        /// localising the result gives back the input rounded to one decimal.
        /// </summary>
        public double DelocaliseValue(double value)
        {
            if (IsAbsolute || IsPercentage)
            {
                return value;
            }

            if (IsWeight)
            {
                var localisationProvider = CommonServiceLocator.ServiceLocator.Current.GetInstance<Providers.ILocalisationProvider>();
                var multiplier = localisationProvider.UnitOfWeight.ToKgMultiplier;
                // Example with a multiplier of 2: an entered 40.5 is stored as 81.
                return value * multiplier;
            }

            if (IsLength)
            {
                var localisationProvider = CommonServiceLocator.ServiceLocator.Current.GetInstance<Providers.ILocalisationProvider>();
                var multiplier = localisationProvider.UnitOfLength.ToMetersMultiplier;
                return value * multiplier;
            }

            // Same failure as LocaliseValue for an unrecognised or missing Type.
            throw new ModelException("A unit of measurement is in use that does not have associated localisation logic.");
        }

        /// <summary>
        /// Adds at most one error to the caller's collection rather than returning one, keyed "MT_"
        /// plus the id, e.g. "MT_7" for type 7, so a form with several measurement fields can tell
        /// them apart.
        /// </summary>
        public void ValidateValue(double value, System.Collections.Specialized.NameValueCollection errors)
        {
            if (IsPercentage)
            {
                // Both bounds are inclusive: 1 and 100 pass, 0.5 and 100.1 fail.
                if (value < 1 || value > 100)
                {
                    errors.Add(string.Format("MT_{0}", MeasurementTypeId), string.Format("{0} must be in the range 1 to 100", Description));
                }
            }
            else if (IsLength || IsWeight || IsAbsolute)
            {
                // Zero and negatives fail for length, weight and absolute types; for any other
                // Type no check is made and nothing is added.
                if (value <= 0)
                {
                    errors.Add(string.Format("MT_{0}", MeasurementTypeId), string.Format("{0} must be greater than zero", Description));
                }
            }
        }

        /// <summary>
        /// Checks the entity's own fields and returns a new collection, empty when valid; callers
        /// test Count to decide whether to throw.
        /// </summary>
        public System.Collections.Specialized.NameValueCollection Validate()
        {
            var errors = new System.Collections.Specialized.NameValueCollection();

            // Type is checked only for presence here.
            if (string.IsNullOrEmpty(Type))
            {
                errors.Add("Type", "Measurement value type must be specified");
            }

            if (string.IsNullOrEmpty(Description))
            {
                errors.Add("Description", "Description is required");
            }
            else
            {
                // Over 256 characters is rejected, so exactly 256 passes; this branch runs only
                // when Description is non-empty, so null never reaches Length.
                if (Description.Length > 256)
                {
                    errors.Add("Description", "Description has exceeded the maximum length");
                }
            }

            return errors;
        }

        /// <summary>
        /// The codes stored in Type and compared by the Is* properties; changing one changes how
        /// existing stored rows are read.
        /// </summary>
        public const string Absolute = "A";
        public const string Percentage = "P";
        public const string Length = "L";
        public const string Weight = "W";

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FeelTheBurn.Model.Internal", "fkPrimaryMeasurementType", "Account")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Account> PrimaryAccountSet
        {
            get
            {
                // The accounts that point at this type through the primary measurement type
                // relationship.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Account>("FeelTheBurn.Model.Internal.fkPrimaryMeasurementType", "Account");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Account>("FeelTheBurn.Model.Internal.fkPrimaryMeasurementType", "Account", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FeelTheBurn.Model.Internal", "fkSecondaryMeasurementType", "Account")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Account> SecondaryAccountSet
        {
            get
            {
                // The accounts that point at this type through the secondary measurement type
                // relationship.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Account>("FeelTheBurn.Model.Internal.fkSecondaryMeasurementType", "Account");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Account>("FeelTheBurn.Model.Internal.fkSecondaryMeasurementType", "Account", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FeelTheBurn.Model.Internal", "fk_GoalMeasurementType", "Goal")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Goal> GoalSet
        {
            get
            {
                // Goals that are set against this measurement type.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Goal>("FeelTheBurn.Model.Internal.fk_GoalMeasurementType", "Goal");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Goal>("FeelTheBurn.Model.Internal.fk_GoalMeasurementType", "Goal", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FeelTheBurn.Model.Internal", "fk_MeasurementTypeToAccount", "Account")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Xml.Serialization.XmlIgnore()]
        public Account UserDefinedTypeOwner
        {
            get
            {
                // Reads Value from the related reference; null means no owning account, which the
                // provider treats as a type shared by all accounts.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("FeelTheBurn.Model.Internal.fk_MeasurementTypeToAccount", "Account").Value;
            }
            set
            {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("FeelTheBurn.Model.Internal.fk_MeasurementTypeToAccount", "Account").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<Account> UserDefinedTypeOwnerReference
        {
            get
            {
                // The reference object exposes EntityKey, which lets a caller link an owner by key
                // alone without loading the Account.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("FeelTheBurn.Model.Internal.fk_MeasurementTypeToAccount", "Account");
            }
            set
            {
                // A null assignment is ignored, so the existing reference object stays.
                if ((value != null))
                {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Account>("FeelTheBurn.Model.Internal.fk_MeasurementTypeToAccount", "Account", value);
                }
            }
        }

        #endregion



    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    /// 
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FeelTheBurn.Model.Internal", Name="ErrorLog")]
    public partial class ErrorLog : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ErrorLog object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="date">Initial value of the Date property.</param>
        /// <param name="thread">Initial value of the Thread property.</param>
        /// <param name="level">Initial value of the Level property.</param>
        /// <param name="logger">Initial value of the Logger property.</param>
        /// <param name="message">Initial value of the Message property.</param>
        public static ErrorLog CreateErrorLog(global::System.Int32 id, global::System.DateTime date, global::System.String thread, global::System.String level, global::System.String logger, global::System.String message)
        {
            // Sets every non-nullable property; Exception is left null because it is the only
            // property here that accepts null.
            ErrorLog errorLog = new ErrorLog();
            errorLog.Id = id;
            errorLog.Date = date;
            errorLog.Thread = thread;
            errorLog.Level = level;
            errorLog.Logger = logger;
            errorLog.Message = message;
            return errorLog;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Same hook, report, validate, report, hook sequence as the other setters; Id is
                // the entity key.
                this.OnIdChanging(value);
                this.ReportPropertyChanging("Id");
                _Id = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
                this.OnIdChanged();
            }
        }
        private global::System.Int32 _Id;
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime Date
        {
            get
            {
                return _Date;
            }
            set
            {
                this.OnDateChanging(value);
                this.ReportPropertyChanging("Date");
                // SetValidValue for a DateTime returns the value unchanged; no time-zone
                // conversion happens here.
                _Date = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Date");
                this.OnDateChanged();
            }
        }
        private global::System.DateTime _Date;
        partial void OnDateChanging(global::System.DateTime value);
        partial void OnDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Thread
        {
            get
            {
                return _Thread;
            }
            set
            {
                this.OnThreadChanging(value);
                this.ReportPropertyChanging("Thread");
                // Thread, Level, Logger and Message all pass false, so each throws when set to
                // null.
                _Thread = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Thread");
                this.OnThreadChanged();
            }
        }
        private global::System.String _Thread;
        partial void OnThreadChanging(global::System.String value);
        partial void OnThreadChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Level
        {
            get
            {
                return _Level;
            }
            set
            {
                this.OnLevelChanging(value);
                this.ReportPropertyChanging("Level");
                _Level = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Level");
                this.OnLevelChanged();
            }
        }
        private global::System.String _Level;
        partial void OnLevelChanging(global::System.String value);
        partial void OnLevelChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Logger
        {
            get
            {
                return _Logger;
            }
            set
            {
                this.OnLoggerChanging(value);
                this.ReportPropertyChanging("Logger");
                _Logger = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Logger");
                this.OnLoggerChanged();
            }
        }
        private global::System.String _Logger;
        partial void OnLoggerChanging(global::System.String value);
        partial void OnLoggerChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Message
        {
            get
            {
                return _Message;
            }
            set
            {
                this.OnMessageChanging(value);
                this.ReportPropertyChanging("Message");
                _Message = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Message");
                this.OnMessageChanged();
            }
        }
        private global::System.String _Message;
        partial void OnMessageChanging(global::System.String value);
        partial void OnMessageChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Exception
        {
            get
            {
                return _Exception;
            }
            set
            {
                this.OnExceptionChanging(value);
                this.ReportPropertyChanging("Exception");
                // Passing true allows null, matching IsNullable=true on the attribute above.
                _Exception = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Exception");
                this.OnExceptionChanged();
            }
        }
        private global::System.String _Exception;
        partial void OnExceptionChanging(global::System.String value);
        partial void OnExceptionChanged();

        #endregion Primitive Properties
    }

    #endregion

}
