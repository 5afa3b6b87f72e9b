/*
 * Maps one body as an EntityObject. BodyId and EntryDate each keep a private field. Their setters
 * call partial hooks and report the change to the change tracker before and after storing the
 * value. Account, MeasurementSet and ActivitySet hold no fields. Each asks the relationship
 * manager, by relationship name and role, for the related reference or collection, so links are
 * tracked by the context and not by this class.
 */
namespace ActivateYourGlutes.Model.Internal {
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FeelTheBurn.Model.Internal", Name="Body")]
    [global::System.Serializable()]
    public partial class Body : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new Body object.
        /// </summary>
        /// <param name="bodyId">Initial value of the BodyId property.</param>
        /// <param name="entryDate">Initial value of the EntryDate property.</param>
        public static Body CreateBody(int bodyId, global::System.DateTime entryDate) {
            // Only the key and the entry date are set; the account and both collections are left
            // empty.
            Body body = new Body();
            body.BodyId = bodyId;
            body.EntryDate = entryDate;
            return body;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Property BodyId in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int BodyId {
            get {
                return this._BodyId;
            }
            set {
                // The steps run in this order: the Changing hook, then ReportPropertyChanging,
                // then the store, then ReportPropertyChanged, then the Changed hook. This lets
                // tracking see the property both before and after the change.
                this.OnBodyIdChanging(value);
                this.ReportPropertyChanging("BodyId");
                // The value passes through StructuralObject.SetValidValue before it is stored.
                this._BodyId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BodyId");
                this.OnBodyIdChanged();
            }
        }
        private int _BodyId;
        /// <summary>
        /// Partial methods with no implementation are dropped by the compiler, so their calls cost
        /// nothing.
        /// </summary>
        partial void OnBodyIdChanging(int value);
        partial void OnBodyIdChanged();
        
        /// <summary>
        /// There are no comments for Property EntryDate in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime EntryDate {
            get {
                return this._EntryDate;
            }
            set {
                // EntryDate follows the same sequence of hooks and change reports as BodyId.
                this.OnEntryDateChanging(value);
                this.ReportPropertyChanging("EntryDate");
                this._EntryDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EntryDate");
                this.OnEntryDateChanged();
            }
        }
        private global::System.DateTime _EntryDate;
        partial void OnEntryDateChanging(global::System.DateTime value);
        partial void OnEntryDateChanged();

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// There are no comments for Account in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FeelTheBurn.Model.Internal", "fkBodyToAccount", "Account")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Account Account {
            get {
                // Returns the Value of the reference for this body's account role. It is null when
                // no account is related.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ActivateYourGlutes.Model.Internal.Account>("FeelTheBurn.Model.Internal.fkBodyToAccount", "Account").Value;
            }
            // Assigning Value replaces the related account in the relationship manager.
            set {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ActivateYourGlutes.Model.Internal.Account>("FeelTheBurn.Model.Internal.fkBodyToAccount", "Account").Value = value;
            }
        }
        
        /// <summary>
        /// There are no comments for MeasurementSet in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FeelTheBurn.Model.Internal", "fkMeasurementToBody", "Measurement")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Measurement> MeasurementSet {
            get {
                // Returns the measurement collection that the relationship manager tracks for this
                // body.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ActivateYourGlutes.Model.Internal.Measurement>("FeelTheBurn.Model.Internal.fkMeasurementToBody", "Measurement");
            }
            set {
                // A null assignment is ignored, so the existing collection stays.
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ActivateYourGlutes.Model.Internal.Measurement>("FeelTheBurn.Model.Internal.fkMeasurementToBody", "Measurement", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for ActivitySet in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FeelTheBurn.Model.Internal", "fkOptionalActivityToBody", "Activity")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Activity> ActivitySet {
            get {
                // Returns the activities related to this body through the optional activity
                // relationship.
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ActivateYourGlutes.Model.Internal.Activity>("FeelTheBurn.Model.Internal.fkOptionalActivityToBody", "Activity");
            }
            set {
                // As with MeasurementSet, a null assignment is ignored and a non-null collection
                // is handed to the relationship manager.
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ActivateYourGlutes.Model.Internal.Activity>("FeelTheBurn.Model.Internal.fkOptionalActivityToBody", "Activity", value);
                }
            }
        }
        #endregion
    }
}
