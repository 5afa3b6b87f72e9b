/*
 * Persists a goal as an entity the context tracks: a target value for one measurement type,
 * optional target and achieved dates, and links to its owning account and measurement type.
 * CreateGoal fills the required scalars. Each scalar setter wraps the field write in change
 * notifications so that saved changes include it. Validate gathers problems into a name-value
 * collection keyed by property name. The navigation properties go through the relationship manager
 * by relationship and role name, so those strings must agree with the entity model's mapping.
 */
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace ActivateYourGlutes.Model.Internal
{
    [EdmEntityTypeAttribute(NamespaceName="FeelTheBurn.Model.Internal", Name="Goal")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class Goal : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new Goal object.
        /// </summary>
        /// <param name="goalId">Initial value of the GoalId property.</param>
        /// <param name="createdOn">Initial value of the CreatedOn property.</param>
        /// <param name="targetValue">Initial value of the TargetValue property.</param>
        /// <param name="decreaseTo">Initial value of the DecreaseTo property.</param>
        /// <param name="active">Initial value of the Active property.</param>
        public static Goal CreateGoal(global::System.Int32 goalId, global::System.DateTime createdOn, global::System.Double targetValue, global::System.Boolean decreaseTo, global::System.Boolean active)
        {
            // Sets only the non-nullable scalars. AchievedOn and TargetDate start null, and
            // Account and MeasurementType start unset, so a goal made here fails Validate until a
            // type is linked.
            return new Goal
                       {
                           GoalId = goalId,
                           CreatedOn = createdOn,
                           TargetValue = targetValue,
                           DecreaseTo = decreaseTo,
                           Active = active
                       };
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// EntityKeyProperty marks GoalId as the key that identifies a goal; IsNullable=false marks
        /// the value as required.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 GoalId
        {
            get
            {
                return _GoalId;
            }
            set
            {
                // The Changing hook runs before ReportPropertyChanging and the Changed hook after
                // ReportPropertyChanged, so the context sees each edit bracketed around the field
                // write. A hook that no part of the partial class implements does nothing.
                this.OnGoalIdChanging(value);
                this.ReportPropertyChanging("GoalId");
                // The value goes through StructuralObject.SetValidValue before the field is set;
                // every scalar setter here follows this same five-step order.
                this._GoalId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("GoalId");
                this.OnGoalIdChanged();
            }
        }
        /// <summary>
        /// The backing fields hold the current values. Only writes through the setters, not direct
        /// field writes, report changes to the context.
        /// </summary>
        private global::System.Int32 _GoalId;
        partial void OnGoalIdChanging(global::System.Int32 value);
        partial void OnGoalIdChanged();
    
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreatedOn
        {
            get
            {
                return _CreatedOn;
            }
            set
            {
                this.OnCreatedOnChanging(value);
                this.ReportPropertyChanging("CreatedOn");
                this._CreatedOn = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreatedOn");
                this.OnCreatedOnChanged();
            }
        }
        private global::System.DateTime _CreatedOn;
        partial void OnCreatedOnChanging(global::System.DateTime value);
        partial void OnCreatedOnChanged();
    
        /// <summary>
        /// Kept in stored units; conversion to the user's units happens on the contract Goal's
        /// LocalisedValue, not here.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double TargetValue
        {
            get
            {
                return _TargetValue;
            }
            set
            {
                this.OnTargetValueChanging(value);
                this.ReportPropertyChanging("TargetValue");
                this._TargetValue = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TargetValue");
                this.OnTargetValueChanged();
            }
        }
        private global::System.Double _TargetValue;
        partial void OnTargetValueChanging(global::System.Double value);
        partial void OnTargetValueChanged();
    
        /// <summary>
        /// True when the goal is to bring the value down to the target, which is how the contract's
        /// ToString reads it as "Decrease".
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean DecreaseTo
        {
            get
            {
                return _DecreaseTo;
            }
            set
            {
                this.OnDecreaseToChanging(value);
                this.ReportPropertyChanging("DecreaseTo");
                this._DecreaseTo = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DecreaseTo");
                this.OnDecreaseToChanged();
            }
        }
        private global::System.Boolean _DecreaseTo;
        partial void OnDecreaseToChanging(global::System.Boolean value);
        partial void OnDecreaseToChanged();
    
        /// <summary>
        /// Has no IsNullable=false, so it may be null; null means not yet achieved, as the
        /// contract's Achieved shows.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> AchievedOn
        {
            get
            {
                return _AchievedOn;
            }
            set
            {
                this.OnAchievedOnChanging(value);
                this.ReportPropertyChanging("AchievedOn");
                this._AchievedOn = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AchievedOn");
                this.OnAchievedOnChanged();
            }
        }
        private Nullable<global::System.DateTime> _AchievedOn;
        partial void OnAchievedOnChanging(Nullable<global::System.DateTime> value);
        partial void OnAchievedOnChanged();
    
        /// <summary>
        /// A plain required flag; nothing in this class reads it.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean Active
        {
            get
            {
                return _Active;
            }
            set
            {
                this.OnActiveChanging(value);
                this.ReportPropertyChanging("Active");
                this._Active = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Active");
                this.OnActiveChanged();
            }
        }
        private global::System.Boolean _Active;
        partial void OnActiveChanging(global::System.Boolean value);
        partial void OnActiveChanged();
    
        /// <summary>
        /// Optional; when it is null, the contract's ToString leaves out the "by" date.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> TargetDate
        {
            get
            {
                return _TargetDate;
            }
            set
            {
                this.OnTargetDateChanging(value);
                this.ReportPropertyChanging("TargetDate");
                this._TargetDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TargetDate");
                this.OnTargetDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _TargetDate;
        partial void OnTargetDateChanging(Nullable<global::System.DateTime> value);
        partial void OnTargetDateChanged();

        #endregion


        /// <summary>
        /// Returns a fresh collection, and an empty result means the goal passed. A missing type
        /// adds one entry under "MeasurementType" and skips the value check, since there is no type
        /// to check against.
        /// </summary>
        public NameValueCollection Validate()
        {
            var errors = new NameValueCollection();

            if (this.MeasurementType == null)
            {
                errors.Add("MeasurementType", "A goal must be assigned to a measurement type");
            }
            else
            {
                // Passes TargetValue and this same collection, so the type's check adds its
                // entries alongside any others.
                this.MeasurementType.ValidateValue(this.TargetValue, errors);
            }

            return errors;
        }
    
        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the account out of XML serialization, while DataMember
        /// keeps it in data contracts.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("FeelTheBurn.Model.Internal", "fkGoalToAccount", "Account")]
        public Account Account
        {
            get
            {
                // Reads the entity at the Account end of fkGoalToAccount; an unset link reads as
                // null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("FeelTheBurn.Model.Internal.fkGoalToAccount", "Account").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("FeelTheBurn.Model.Internal.fkGoalToAccount", "Account").Value = value;
            }
        }
        /// <summary>
        /// Exposes the raw EntityReference, hidden from designers by Browsable(false), for work on
        /// the link itself rather than on the linked entity.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Account> AccountReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Account>("FeelTheBurn.Model.Internal.fkGoalToAccount", "Account");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place; only a
                // non-null reference is attached through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Account>("FeelTheBurn.Model.Internal.fkGoalToAccount", "Account", value);
                }
            }
        }
    
        /// <summary>
        /// Follows the same pattern as Account, on fk_GoalMeasurementType; Validate relies on this
        /// reading null when no type is linked.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("FeelTheBurn.Model.Internal", "fk_GoalMeasurementType", "MeasurementType")]
        public MeasurementType MeasurementType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MeasurementType>("FeelTheBurn.Model.Internal.fk_GoalMeasurementType", "MeasurementType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MeasurementType>("FeelTheBurn.Model.Internal.fk_GoalMeasurementType", "MeasurementType").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MeasurementType> MeasurementTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MeasurementType>("FeelTheBurn.Model.Internal.fk_GoalMeasurementType", "MeasurementType");
            }
            set
            {
                // As with AccountReference, a null assignment is ignored here.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MeasurementType>("FeelTheBurn.Model.Internal.fk_GoalMeasurementType", "MeasurementType", value);
                }
            }
        }

        #endregion
    }
}
