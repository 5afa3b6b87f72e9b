namespace ActivateYourGlutes.Model.Internal {
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class ActivateYourGlutesEntities : global::System.Data.Entity.Core.Objects.ObjectContext {
        #region Constructors
        
        /// <summary>
        /// Initializes a new ActivateYourGlutesEntities object using the connection string found in the 'ActivateYourGlutesEntities' section of the application configuration file.
        /// </summary>
        public ActivateYourGlutesEntities() : 
                base("name=ActivateYourGlutesEntities", "ActivateYourGlutesEntities") {
            this.OnContextCreated();
        }
        
        /// <summary>
        /// Initialize a new ActivateYourGlutesEntities object.
        /// </summary>
        public ActivateYourGlutesEntities(string connectionString) : 
                base(connectionString, "ActivateYourGlutesEntities") {
            this.OnContextCreated();
        }
        
        /// <summary>
        /// Initialize a new ActivateYourGlutesEntities object.
        /// </summary>
        public ActivateYourGlutesEntities(global::System.Data.Entity.Core.EntityClient.EntityConnection connection) : 
                base(connection, "ActivateYourGlutesEntities") {
            this.OnContextCreated();
        }
        #endregion
        #region Partial Methods
        
        partial void OnContextCreated();
        #endregion
        #region ObjectSet Properties
        
        /// <summary>
        /// There are no comments for AccountSet in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<Account> AccountSet {
            get {
                if ((this._AccountSet == null)) {
                    this._AccountSet = base.CreateObjectSet<Account>("AccountSet");
                }
                return this._AccountSet;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<Account> _AccountSet;
        
        /// <summary>
        /// There are no comments for UnitOfLengthSet in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<UnitOfLength> UnitOfLengthSet {
            get {
                if ((this._UnitOfLengthSet == null)) {
                    this._UnitOfLengthSet = base.CreateObjectSet<UnitOfLength>("UnitOfLengthSet");
                }
                return this._UnitOfLengthSet;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<UnitOfLength> _UnitOfLengthSet;
        
        /// <summary>
        /// There are no comments for UnitOfWeightSet in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<UnitOfWeight> UnitOfWeightSet {
            get {
                if ((this._UnitOfWeightSet == null)) {
                    this._UnitOfWeightSet = base.CreateObjectSet<UnitOfWeight>("UnitOfWeightSet");
                }
                return this._UnitOfWeightSet;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<UnitOfWeight> _UnitOfWeightSet;
        
        /// <summary>
        /// There are no comments for Activities in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<Activity> Activities {
            get {
                if ((this._Activities == null)) {
                    this._Activities = base.CreateObjectSet<Activity>("Activities");
                }
                return this._Activities;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<Activity> _Activities;
        
        /// <summary>
        /// There are no comments for MeasurementTypeSet in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<MeasurementType> MeasurementTypeSet {
            get {
                if ((this._MeasurementTypeSet == null)) {
                    this._MeasurementTypeSet = base.CreateObjectSet<MeasurementType>("MeasurementTypeSet");
                }
                return this._MeasurementTypeSet;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<MeasurementType> _MeasurementTypeSet;
        
        /// <summary>
        /// There are no comments for ErrorLogSet in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<ErrorLog> ErrorLogSet {
            get {
                if ((this._ErrorLogSet == null)) {
                    this._ErrorLogSet = base.CreateObjectSet<ErrorLog>("ErrorLogSet");
                }
                return this._ErrorLogSet;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<ErrorLog> _ErrorLogSet;
        
        /// <summary>
        /// There are no comments for BodySet in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<Body> BodySet {
            get {
                if ((this._BodySet == null)) {
                    this._BodySet = base.CreateObjectSet<Body>("BodySet");
                }
                return this._BodySet;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<Body> _BodySet;
        
        /// <summary>
        /// There are no comments for MeasurementSet in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<Measurement> MeasurementSet {
            get {
                if ((this._MeasurementSet == null)) {
                    this._MeasurementSet = base.CreateObjectSet<Measurement>("MeasurementSet");
                }
                return this._MeasurementSet;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<Measurement> _MeasurementSet;
        
        /// <summary>
        /// There are no comments for GoalSet in the schema.
        /// </summary>
        public global::System.Data.Entity.Core.Objects.ObjectSet<Goal> GoalSet {
            get {
                if ((this._GoalSet == null)) {
                    this._GoalSet = base.CreateObjectSet<Goal>("GoalSet");
                }
                return this._GoalSet;
            }
        }
        private global::System.Data.Entity.Core.Objects.ObjectSet<Goal> _GoalSet;
        #endregion
        #region AddTo Methods
        
        /// <summary>
        /// Deprecated Method for adding a new object to the AccountSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToAccountSet(Account account) {
            base.AddObject("AccountSet", account);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the UnitOfLengthSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUnitOfLengthSet(UnitOfLength unitOfLength) {
            base.AddObject("UnitOfLengthSet", unitOfLength);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the UnitOfWeightSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToUnitOfWeightSet(UnitOfWeight unitOfWeight) {
            base.AddObject("UnitOfWeightSet", unitOfWeight);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the Activities EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToActivities(Activity activity) {
            base.AddObject("Activities", activity);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the MeasurementTypeSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMeasurementTypeSet(MeasurementType measurementType) {
            base.AddObject("MeasurementTypeSet", measurementType);
        }
        
        /// <summary>
        /// Deprecated Method for adding a new object to the GoalSet EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToGoalSet(Goal goal) {
            base.AddObject("GoalSet", goal);
        }
        #endregion
    }
    #endregion
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FeelTheBurn.Model.Internal", Name="Account")]
    [global::System.Serializable()]
    public partial class Account : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new Account object.
        /// </summary>
        /// <param name="accountId">Initial value of the AccountId property.</param>
        /// <param name="username">Initial value of the Username property.</param>
        /// <param name="dateOfBirth">Initial value of the DateOfBirth property.</param>
        /// <param name="localDateFormat">Initial value of the LocalDateFormat property.</param>
        public static Account CreateAccount(int accountId, string username, global::System.DateTime dateOfBirth, string localDateFormat) {
            Account account = new Account();
            account.AccountId = accountId;
            account.Username = username;
            account.DateOfBirth = dateOfBirth;
            account.LocalDateFormat = localDateFormat;
            return account;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Property AccountId in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AccountId {
            get {
                return this._AccountId;
            }
            set {
                this.OnAccountIdChanging(value);
                this.ReportPropertyChanging("AccountId");
                this._AccountId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AccountId");
                this.OnAccountIdChanged();
            }
        }
        private int _AccountId;
        partial void OnAccountIdChanging(int value);
        partial void OnAccountIdChanged();
        
        /// <summary>
        /// There are no comments for Property Username in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Username {
            get {
                return this._Username;
            }
            set {
                this.OnUsernameChanging(value);
                this.ReportPropertyChanging("Username");
                this._Username = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Username");
                this.OnUsernameChanged();
            }
        }
        private string _Username;
        partial void OnUsernameChanging(string value);
        partial void OnUsernameChanged();
        
        /// <summary>
        /// There are no comments for Property DateOfBirth in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime DateOfBirth {
            get {
                return this._DateOfBirth;
            }
            set {
                this.OnDateOfBirthChanging(value);
                this.ReportPropertyChanging("DateOfBirth");
                this._DateOfBirth = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DateOfBirth");
                this.OnDateOfBirthChanged();
            }
        }
        private global::System.DateTime _DateOfBirth;
        partial void OnDateOfBirthChanging(global::System.DateTime value);
        partial void OnDateOfBirthChanged();
        
        /// <summary>
        /// There are no comments for Property LocalDateFormat in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LocalDateFormat {
            get {
                return this._LocalDateFormat;
            }
            set {
                this.OnLocalDateFormatChanging(value);
                this.ReportPropertyChanging("LocalDateFormat");
                this._LocalDateFormat = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("LocalDateFormat");
                this.OnLocalDateFormatChanged();
            }
        }
        private string _LocalDateFormat;
        partial void OnLocalDateFormatChanging(string value);
        partial void OnLocalDateFormatChanged();

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// There are no comments for UnitOfLength in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FeelTheBurn.Model.Internal", "fkAccountToUnitOfLength", "UnitOfLength")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public UnitOfLength UnitOfLength {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ActivateYourGlutes.Model.Internal.UnitOfLength>("FeelTheBurn.Model.Internal.fkAccountToUnitOfLength", "UnitOfLength").Value;
            }
            set {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ActivateYourGlutes.Model.Internal.UnitOfLength>("FeelTheBurn.Model.Internal.fkAccountToUnitOfLength", "UnitOfLength").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for UnitOfLength in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<ActivateYourGlutes.Model.Internal.UnitOfLength> UnitOfLengthReference {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ActivateYourGlutes.Model.Internal.UnitOfLength>("FeelTheBurn.Model.Internal.fkAccountToUnitOfLength", "UnitOfLength");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<ActivateYourGlutes.Model.Internal.UnitOfLength>("FeelTheBurn.Model.Internal.fkAccountToUnitOfLength", "UnitOfLength", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for UnitOfWeight in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FeelTheBurn.Model.Internal", "fkAccountToUnitOfWeight", "UnitOfWeight")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public UnitOfWeight UnitOfWeight {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ActivateYourGlutes.Model.Internal.UnitOfWeight>("FeelTheBurn.Model.Internal.fkAccountToUnitOfWeight", "UnitOfWeight").Value;
            }
            set {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ActivateYourGlutes.Model.Internal.UnitOfWeight>("FeelTheBurn.Model.Internal.fkAccountToUnitOfWeight", "UnitOfWeight").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for UnitOfWeight in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<ActivateYourGlutes.Model.Internal.UnitOfWeight> UnitOfWeightReference {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ActivateYourGlutes.Model.Internal.UnitOfWeight>("FeelTheBurn.Model.Internal.fkAccountToUnitOfWeight", "UnitOfWeight");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<ActivateYourGlutes.Model.Internal.UnitOfWeight>("FeelTheBurn.Model.Internal.fkAccountToUnitOfWeight", "UnitOfWeight", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for BodySet in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FeelTheBurn.Model.Internal", "fkBodyToAccount", "Body")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Body> BodySet {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ActivateYourGlutes.Model.Internal.Body>("FeelTheBurn.Model.Internal.fkBodyToAccount", "Body");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ActivateYourGlutes.Model.Internal.Body>("FeelTheBurn.Model.Internal.fkBodyToAccount", "Body", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for ActivitySet in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FeelTheBurn.Model.Internal", "fkActivityToAccount", "Activity")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Activity> ActivitySet {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ActivateYourGlutes.Model.Internal.Activity>("FeelTheBurn.Model.Internal.fkActivityToAccount", "Activity");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ActivateYourGlutes.Model.Internal.Activity>("FeelTheBurn.Model.Internal.fkActivityToAccount", "Activity", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for GoalSet in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FeelTheBurn.Model.Internal", "fkGoalToAccount", "Goal")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Goal> GoalSet {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ActivateYourGlutes.Model.Internal.Goal>("FeelTheBurn.Model.Internal.fkGoalToAccount", "Goal");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ActivateYourGlutes.Model.Internal.Goal>("FeelTheBurn.Model.Internal.fkGoalToAccount", "Goal", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for MeasurementType in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FeelTheBurn.Model.Internal", "fkPrimaryMeasurementType", "MeasurementType")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public MeasurementType PrimaryMeasurementType {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ActivateYourGlutes.Model.Internal.MeasurementType>("FeelTheBurn.Model.Internal.fkPrimaryMeasurementType", "MeasurementType").Value;
            }
            set {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ActivateYourGlutes.Model.Internal.MeasurementType>("FeelTheBurn.Model.Internal.fkPrimaryMeasurementType", "MeasurementType").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for MeasurementType in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<ActivateYourGlutes.Model.Internal.MeasurementType> PrimaryMeasurementTypeReference {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ActivateYourGlutes.Model.Internal.MeasurementType>("FeelTheBurn.Model.Internal.fkPrimaryMeasurementType", "MeasurementType");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<ActivateYourGlutes.Model.Internal.MeasurementType>("FeelTheBurn.Model.Internal.fkPrimaryMeasurementType", "MeasurementType", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for MeasurementType in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FeelTheBurn.Model.Internal", "fkSecondaryMeasurementType", "MeasurementType")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public MeasurementType SecondaryMeasurementType {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ActivateYourGlutes.Model.Internal.MeasurementType>("FeelTheBurn.Model.Internal.fkSecondaryMeasurementType", "MeasurementType").Value;
            }
            set {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ActivateYourGlutes.Model.Internal.MeasurementType>("FeelTheBurn.Model.Internal.fkSecondaryMeasurementType", "MeasurementType").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for MeasurementType in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<ActivateYourGlutes.Model.Internal.MeasurementType> SecondaryMeasurementTypeReference {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ActivateYourGlutes.Model.Internal.MeasurementType>("FeelTheBurn.Model.Internal.fkSecondaryMeasurementType", "MeasurementType");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<ActivateYourGlutes.Model.Internal.MeasurementType>("FeelTheBurn.Model.Internal.fkSecondaryMeasurementType", "MeasurementType", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for UserDefinedMeasurementTypeSet in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FeelTheBurn.Model.Internal", "fk_MeasurementTypeToAccount", "MeasurementType")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<MeasurementType> UserDefinedMeasurementTypeSet {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ActivateYourGlutes.Model.Internal.MeasurementType>("FeelTheBurn.Model.Internal.fk_MeasurementTypeToAccount", "MeasurementType");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ActivateYourGlutes.Model.Internal.MeasurementType>("FeelTheBurn.Model.Internal.fk_MeasurementTypeToAccount", "MeasurementType", value);
                }
            }
        }
        #endregion


    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FeelTheBurn.Model.Internal", Name="UnitOfLength")]
    [global::System.Serializable()]
    public partial class UnitOfLength : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new UnitOfLength object.
        /// </summary>
        /// <param name="unitOfLengthId">Initial value of the UnitOfLengthId property.</param>
        /// <param name="unit">Initial value of the Unit property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="toMetersMultiplier">Initial value of the ToMetersMultiplier property.</param>
        public static UnitOfLength CreateUnitOfLength(int unitOfLengthId, string unit, string description, double toMetersMultiplier) {
            UnitOfLength unitOfLength = new UnitOfLength();
            unitOfLength.UnitOfLengthId = unitOfLengthId;
            unitOfLength.Unit = unit;
            unitOfLength.Description = description;
            unitOfLength.ToMetersMultiplier = toMetersMultiplier;
            return unitOfLength;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Property UnitOfLengthId in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int UnitOfLengthId {
            get {
                return this._UnitOfLengthId;
            }
            set {
                this.OnUnitOfLengthIdChanging(value);
                this.ReportPropertyChanging("UnitOfLengthId");
                this._UnitOfLengthId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UnitOfLengthId");
                this.OnUnitOfLengthIdChanged();
            }
        }
        private int _UnitOfLengthId;
        partial void OnUnitOfLengthIdChanging(int value);
        partial void OnUnitOfLengthIdChanged();
        
        /// <summary>
        /// There are no comments for Property Unit in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Unit {
            get {
                return this._Unit;
            }
            set {
                this.OnUnitChanging(value);
                this.ReportPropertyChanging("Unit");
                this._Unit = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Unit");
                this.OnUnitChanged();
            }
        }
        private string _Unit;
        partial void OnUnitChanging(string value);
        partial void OnUnitChanged();
        
        /// <summary>
        /// There are no comments for Property Description in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this._Description;
            }
            set {
                this.OnDescriptionChanging(value);
                this.ReportPropertyChanging("Description");
                this._Description = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
                this.OnDescriptionChanged();
            }
        }
        private string _Description;
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();
        
        /// <summary>
        /// There are no comments for Property ToMetersMultiplier in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double ToMetersMultiplier {
            get {
                return this._ToMetersMultiplier;
            }
            set {
                this.OnToMetersMultiplierChanging(value);
                this.ReportPropertyChanging("ToMetersMultiplier");
                this._ToMetersMultiplier = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ToMetersMultiplier");
                this.OnToMetersMultiplierChanged();
            }
        }
        private double _ToMetersMultiplier;
        partial void OnToMetersMultiplierChanging(double value);
        partial void OnToMetersMultiplierChanged();

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// There are no comments for Account in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FeelTheBurn.Model.Internal", "fkAccountToUnitOfLength", "Account")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Account> AccountSet {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ActivateYourGlutes.Model.Internal.Account>("FeelTheBurn.Model.Internal.fkAccountToUnitOfLength", "Account");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ActivateYourGlutes.Model.Internal.Account>("FeelTheBurn.Model.Internal.fkAccountToUnitOfLength", "Account", value);
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FeelTheBurn.Model.Internal", Name="UnitOfWeight")]
    [global::System.Serializable()]
    public partial class UnitOfWeight : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new UnitOfWeight object.
        /// </summary>
        /// <param name="unitOfWeightId">Initial value of the UnitOfWeightId property.</param>
        /// <param name="unit">Initial value of the Unit property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="toKgMultiplier">Initial value of the ToKgMultiplier property.</param>
        public static UnitOfWeight CreateUnitOfWeight(int unitOfWeightId, string unit, string description, double toKgMultiplier) {
            UnitOfWeight unitOfWeight = new UnitOfWeight();
            unitOfWeight.UnitOfWeightId = unitOfWeightId;
            unitOfWeight.Unit = unit;
            unitOfWeight.Description = description;
            unitOfWeight.ToKgMultiplier = toKgMultiplier;
            return unitOfWeight;
        }
        #endregion
        #region Primitive Properties

        /// <summary>
        /// There are no comments for Property UnitOfWeightId in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int UnitOfWeightId {
            get {
                return this._UnitOfWeightId;
            }
            set {
                this.OnUnitOfWeightIdChanging(value);
                this.ReportPropertyChanging("UnitOfWeightId");
                this._UnitOfWeightId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UnitOfWeightId");
                this.OnUnitOfWeightIdChanged();
            }
        }
        private int _UnitOfWeightId;
        partial void OnUnitOfWeightIdChanging(int value);
        partial void OnUnitOfWeightIdChanged();
        
        /// <summary>
        /// There are no comments for Property Unit in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Unit {
            get {
                return this._Unit;
            }
            set {
                this.OnUnitChanging(value);
                this.ReportPropertyChanging("Unit");
                this._Unit = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Unit");
                this.OnUnitChanged();
            }
        }
        private string _Unit;
        partial void OnUnitChanging(string value);
        partial void OnUnitChanged();
        
        /// <summary>
        /// There are no comments for Property Description in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this._Description;
            }
            set {
                this.OnDescriptionChanging(value);
                this.ReportPropertyChanging("Description");
                this._Description = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Description");
                this.OnDescriptionChanged();
            }
        }
        private string _Description;
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();
        
        /// <summary>
        /// There are no comments for Property ToKgMultiplier in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double ToKgMultiplier {
            get {
                return this._ToKgMultiplier;
            }
            set {
                this.OnToKgMultiplierChanging(value);
                this.ReportPropertyChanging("ToKgMultiplier");
                this._ToKgMultiplier = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ToKgMultiplier");
                this.OnToKgMultiplierChanged();
            }
        }
        private double _ToKgMultiplier;
        partial void OnToKgMultiplierChanging(double value);
        partial void OnToKgMultiplierChanged();

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// There are no comments for AccountSet in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FeelTheBurn.Model.Internal", "fkAccountToUnitOfWeight", "Account")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityCollection<Account> AccountSet {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ActivateYourGlutes.Model.Internal.Account>("FeelTheBurn.Model.Internal.fkAccountToUnitOfWeight", "Account");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ActivateYourGlutes.Model.Internal.Account>("FeelTheBurn.Model.Internal.fkAccountToUnitOfWeight", "Account", value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Entity.Core.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="FeelTheBurn.Model.Internal", Name="Activity")]
    [global::System.Serializable()]
    public partial class Activity : global::System.Data.Entity.Core.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new Activity object.
        /// </summary>
        /// <param name="activityId">Initial value of the ActivityId property.</param>
        /// <param name="activityDate">Initial value of the ActivityDate property.</param>
        /// <param name="title">Initial value of the Title property.</param>
        public static Activity CreateActivity(int activityId, global::System.DateTime activityDate, string title) {
            Activity activity = new Activity();
            activity.ActivityId = activityId;
            activity.ActivityDate = activityDate;
            activity.Title = title;
            return activity;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// There are no comments for Property ActivityId in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ActivityId {
            get {
                return this._ActivityId;
            }
            set {
                this.OnActivityIdChanging(value);
                this.ReportPropertyChanging("ActivityId");
                this._ActivityId = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ActivityId");
                this.OnActivityIdChanged();
            }
        }
        private int _ActivityId;
        partial void OnActivityIdChanging(int value);
        partial void OnActivityIdChanged();
        
        /// <summary>
        /// There are no comments for Property ActivityDate in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime ActivityDate {
            get {
                return this._ActivityDate;
            }
            set {
                this.OnActivityDateChanging(value);
                this.ReportPropertyChanging("ActivityDate");
                this._ActivityDate = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ActivityDate");
                this.OnActivityDateChanged();
            }
        }
        private global::System.DateTime _ActivityDate;
        partial void OnActivityDateChanging(global::System.DateTime value);
        partial void OnActivityDateChanged();
        
        /// <summary>
        /// There are no comments for Property Description in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this._Description;
            }
            set {
                this.OnDescriptionChanging(value);
                this.ReportPropertyChanging("Description");
                this._Description = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Description");
                this.OnDescriptionChanged();
            }
        }
        private string _Description;
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();
        
        /// <summary>
        /// There are no comments for Property Title in the schema.
        /// </summary>
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmScalarPropertyAttribute(IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Title {
            get {
                return this._Title;
            }
            set {
                this.OnTitleChanging(value);
                this.ReportPropertyChanging("Title");
                this._Title = global::System.Data.Entity.Core.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Title");
                this.OnTitleChanged();
            }
        }
        private string _Title;
        partial void OnTitleChanging(string value);
        partial void OnTitleChanged();

        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// There are no comments for Account in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FeelTheBurn.Model.Internal", "fkActivityToAccount", "Account")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Account Account {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ActivateYourGlutes.Model.Internal.Account>("FeelTheBurn.Model.Internal.fkActivityToAccount", "Account").Value;
            }
            set {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ActivateYourGlutes.Model.Internal.Account>("FeelTheBurn.Model.Internal.fkActivityToAccount", "Account").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for Account in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<ActivateYourGlutes.Model.Internal.Account> AccountReference {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ActivateYourGlutes.Model.Internal.Account>("FeelTheBurn.Model.Internal.fkActivityToAccount", "Account");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<ActivateYourGlutes.Model.Internal.Account>("FeelTheBurn.Model.Internal.fkActivityToAccount", "Account", value);
                }
            }
        }
        
        /// <summary>
        /// There are no comments for Body in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Entity.Core.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("FeelTheBurn.Model.Internal", "fkOptionalActivityToBody", "Body")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Body Body {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ActivateYourGlutes.Model.Internal.Body>("FeelTheBurn.Model.Internal.fkOptionalActivityToBody", "Body").Value;
            }
            set {
                ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ActivateYourGlutes.Model.Internal.Body>("FeelTheBurn.Model.Internal.fkOptionalActivityToBody", "Body").Value = value;
            }
        }

        /// <summary>
        /// There are no comments for Body in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Entity.Core.Objects.DataClasses.EntityReference<ActivateYourGlutes.Model.Internal.Body> BodyReference {
            get {
                return ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ActivateYourGlutes.Model.Internal.Body>("FeelTheBurn.Model.Internal.fkOptionalActivityToBody", "Body");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Entity.Core.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<ActivateYourGlutes.Model.Internal.Body>("FeelTheBurn.Model.Internal.fkOptionalActivityToBody", "Body", value);
                }
            }
        }
        #endregion
    }
    #endregion
}
