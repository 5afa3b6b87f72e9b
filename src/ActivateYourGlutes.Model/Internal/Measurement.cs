/*
 * Persists one measurement value, linked to a body and a measurement type, as an entity the
 * context tracks. Value is the stored figure. LocalisedValue reads and writes it through the
 * measurement type's conversion for the user's units, and Validate passes Value to that type's
 * check. Every scalar setter reports the change before and after storing it, so the context marks
 * the entity modified. The navigation properties read and write links through the relationship
 * manager by relationship and role name.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ActivateYourGlutes.Model.Contracts;

namespace ActivateYourGlutes.Model.Internal
{
    [EdmEntityTypeAttribute(NamespaceName = "FeelTheBurn.Model.Internal", Name = "Measurement")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public partial class Measurement : EntityObject
    {
        /// <summary>
        /// Expects MeasurementType to be set, since unlike Goal.Validate there is no null check.
        /// Errors are added to the caller's collection rather than to a new one.
        /// </summary>
        public void Validate(NameValueCollection errors)
        {
            this.MeasurementType.ValidateValue(this.Value, errors);
        }

        /// <summary>
        /// Only Value is persisted, and this property holds nothing of its own, so a
        /// MeasurementType must be linked before either accessor runs.
        /// </summary>
        public double LocalisedValue
        {
            get { return this.MeasurementType.LocaliseValue(this.Value); }
            set
            {
                this.Value = this.MeasurementType.DelocaliseValue(value);
            }
        }
        #region Primitive Properties

        /// <summary>
        /// MeasurementId is the entity key the context uses to tell measurements apart.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public int MeasurementId
        {
            get
            {
                return _MeasurementId;
            }
            set
            {
                // Order matters: the Changing hook and ReportPropertyChanging run before the field
                // changes, and ReportPropertyChanged and the Changed hook run after, so the
                // context sees the edit around the write. A hook that no other part of the partial
                // class implements does nothing.
                this.OnMeasurementIdChanging(value);
                this.ReportPropertyChanging("MeasurementId");
                this._MeasurementId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MeasurementId");
                this.OnMeasurementIdChanged();
            }
        }
        private int _MeasurementId;
        partial void OnMeasurementIdChanging(int value);
        partial void OnMeasurementIdChanged();

        [EdmScalarPropertyAttribute(IsNullable = false)]
        [DataMemberAttribute()]
        public double Value
        {
            get
            {
                return _Value;
            }
            set
            {
                this.OnValueChanging(value);
                this.ReportPropertyChanging("Value");
                this._Value = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Value");
                this.OnValueChanged();
            }
        }
        private double _Value;
        partial void OnValueChanging(double value);
        partial void OnValueChanged();

        #endregion

        #region Factory Method

        /// <summary>
        /// Create a new Measurement object.
        /// </summary>
        /// <param name="measurementId">Initial value of the MeasurementId property.</param>
        /// <param name="value">Initial value of the Value property.</param>
        public static Measurement CreateMeasurement(int measurementId, double value)
        {
            // Sets only the key and Value. Body and MeasurementType stay unset, so a measurement
            // type must be linked before LocalisedValue or Validate is used.
            return new Measurement
                       {
                           MeasurementId = measurementId,
                           Value = value,
                       };
        }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// XmlIgnore and SoapIgnore keep the linked body out of XML serialization, while DataMember
        /// still includes it in data contracts.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("FeelTheBurn.Model.Internal", "fkMeasurementToBody", "Body")]
        public Body Body
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Body>("FeelTheBurn.Model.Internal.fkMeasurementToBody", "Body").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Body>("FeelTheBurn.Model.Internal.fkMeasurementToBody", "Body").Value = value;
            }
        }
        /// <summary>
        /// Returns the related Body Entity Reference
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Body> BodyReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Body>("FeelTheBurn.Model.Internal.fkMeasurementToBody", "Body");
            }
            set
            {
                // A null assignment is ignored by this setter; a non-null reference is attached
                // for the relationship through InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Body>("FeelTheBurn.Model.Internal.fkMeasurementToBody", "Body", value);
                }
            }
        }

        /// <summary>
        /// Follows the same pattern for the type. Its relationship name,
        /// fkMeasurementToMeasurementType, must match the model's mapping.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("FeelTheBurn.Model.Internal", "fkMeasurementToMeasurementType", "MeasurementType")]
        public MeasurementType MeasurementType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MeasurementType>("FeelTheBurn.Model.Internal.fkMeasurementToMeasurementType", "MeasurementType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MeasurementType>("FeelTheBurn.Model.Internal.fkMeasurementToMeasurementType", "MeasurementType").Value = value;
            }
        }
        /// <summary>
        /// Returns the related MeasurementType Entity Reference
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<MeasurementType> MeasurementTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<MeasurementType>("FeelTheBurn.Model.Internal.fkMeasurementToMeasurementType", "MeasurementType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<MeasurementType>("FeelTheBurn.Model.Internal.fkMeasurementToMeasurementType", "MeasurementType", value);
                }
            }
        }
        #endregion
    }
}
