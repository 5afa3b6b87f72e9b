/*
 * Holds one user's account record and keeps both sides of its relationships consistent in memory.
 * Setting a reference such as UnitOfLength also updates that object's Accounts collection and the
 * matching id property, while setting an id drops any reference that no longer matches it. Child
 * collections are created on first read and raise change events that assign or clear each child's
 * back-reference to this account. The shared _settingFK flag is raised while an id setter runs, so
 * that nulling a measurement-type reference from inside it does not wipe the nullable id being
 * assigned. Validate checks the username and date of birth and returns the failures keyed by
 * property name.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace ActivateYourGlutes.Data.Model
{
    // Account
    public class Account
    {
        #region Primitive Properties

        public virtual int AccountId { get; set; }

        public virtual string Username { get; set; }

        /// <summary>
        /// Validate treats DateTime.MinValue, the default for an unset DateTime, as "not set".
        /// </summary>
        public virtual DateTime DateOfBirth { get; set; }
        
        /// <summary>
        /// Changing the id drops a loaded UnitOfLength whose own id differs, which removes this
        /// account from that unit's Accounts through FixupUnitOfLength. For example, with a unit of
        /// id 3 loaded, assigning 5 clears the reference and stores 5, while assigning 3 again
        /// changes nothing. The id is not nullable, so clearing the reference here never clears it.
        /// </summary>
        public virtual int UnitOfLengthId
        {
            get { return _unitOfLengthId; }
            set
            {
                try
                {
                    // The flag is raised before the reference is touched and lowered in finally,
                    // so it is reset even if the fixup throws.
                    _settingFK = true;
                    if (_unitOfLengthId != value)
                    {
                        if (UnitOfLength != null && UnitOfLength.UnitOfLengthId != value)
                        {
                            UnitOfLength = null;
                        }
                        _unitOfLengthId = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }
        
        /// <summary>
        /// Follows the same rules as UnitOfLengthId, applied to UnitOfWeight and its Accounts
        /// collection.
        /// </summary>
        public virtual int UnitOfWeightId
        {
            get { return _unitOfWeightId; }
            set
            {
                try
                {
                    _settingFK = true;
                    if (_unitOfWeightId != value)
                    {
                        if (UnitOfWeight != null && UnitOfWeight.UnitOfWeightId != value)
                        {
                            UnitOfWeight = null;
                        }
                        _unitOfWeightId = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }
        
        public virtual string PrimaryKeyIndicator { get; set; }
        public virtual string SecondaryKeyIndicator { get; set; }
        public virtual string LocalDateFormat { get; set; }

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// Nullable id behind PrimaryMeasurementType. Suppose a type with id 4 is loaded and 9 is
        /// assigned: the setter nulls the reference, FixupPrimaryMeasurementType sees _settingFK
        /// set and leaves the id alone, and 9 is then stored. The comparison uses lifted nullable
        /// equality, so assigning null over null is a no-op.
        /// </summary>
        public virtual System.Nullable<int> PrimaryMeasurementTypeId
        {
            get { return _primaryMeasurementTypeId; }
            set
            {
                try
                {
                    _settingFK = true;
                    if (_primaryMeasurementTypeId != value)
                    {
                        if (PrimaryMeasurementType != null && PrimaryMeasurementType.MeasurementTypeId != value)
                        {
                            PrimaryMeasurementType = null;
                        }
                        _primaryMeasurementTypeId = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }
        
        /// <summary>
        /// Mirrors PrimaryMeasurementTypeId for the secondary reference.
        /// </summary>
        public virtual System.Nullable<int> SecondaryMeasurementTypeId
        {
            get { return _secondaryMeasurementTypeId; }
            set
            {
                try
                {
                    _settingFK = true;
                    if (_secondaryMeasurementTypeId != value)
                    {
                        if (SecondaryMeasurementType != null && SecondaryMeasurementType.MeasurementTypeId != value)
                        {
                            SecondaryMeasurementType = null;
                        }
                        _secondaryMeasurementTypeId = value;
                    }
                }
                finally
                {
                    _settingFK = false;
                }
            }
        }
        
        /// <summary>
        /// Created lazily: the first get makes an empty collection with FixupMeasurementTypes
        /// attached. Because a null field is replaced on read, this getter never returns null, even
        /// after null was assigned.
        /// </summary>
        public virtual ICollection<MeasurementType> MeasurementTypes
        {
            get
            {
                if (_measurementTypes == null)
                {
                    var newCollection = new FixupCollection<MeasurementType>();
                    newCollection.CollectionChanged += FixupMeasurementTypes;
                    _measurementTypes = newCollection;
                }
                return _measurementTypes;
            }
            // Replacing the collection moves the handler from the old FixupCollection to the new
            // one. A value of any other ICollection type gets no handler, so adding to it sets no
            // back-references. Items already in either collection are not touched by the swap.
            set
            {
                if (!ReferenceEquals(_measurementTypes, value))
                {
                    var previousValue = _measurementTypes as FixupCollection<MeasurementType>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupMeasurementTypes;
                    }
                    _measurementTypes = value;
                    var newValue = value as FixupCollection<MeasurementType>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupMeasurementTypes;
                    }
                }
            }
        }
        
        /// <summary>
        /// Assigning the instance already held is a no-op. Otherwise the old value is kept so that
        /// FixupUnitOfLength can detach this account from it after the field changes.
        /// </summary>
        public virtual UnitOfLength UnitOfLength
        {
            get { return _unitOfLength; }
            set
            {
                if (!ReferenceEquals(_unitOfLength, value))
                {
                    var previousValue = _unitOfLength;
                    _unitOfLength = value;
                    FixupUnitOfLength(previousValue);
                }
            }
        }
        
        /// <summary>
        /// Follows the same pattern as UnitOfLength, routed through FixupUnitOfWeight.
        /// </summary>
        public virtual UnitOfWeight UnitOfWeight
        {
            get { return _unitOfWeight; }
            set
            {
                if (!ReferenceEquals(_unitOfWeight, value))
                {
                    var previousValue = _unitOfWeight;
                    _unitOfWeight = value;
                    FixupUnitOfWeight(previousValue);
                }
            }
        }
        
        /// <summary>
        /// Created lazily like MeasurementTypes; its handler points each added Activity's Account
        /// at this instance.
        /// </summary>
        public virtual ICollection<Activity> Activities
        {
            get
            {
                if (_activities == null)
                {
                    var newCollection = new FixupCollection<Activity>();
                    newCollection.CollectionChanged += FixupActivities;
                    _activities = newCollection;
                }
                return _activities;
            }
            set
            {
                if (!ReferenceEquals(_activities, value))
                {
                    var previousValue = _activities as FixupCollection<Activity>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupActivities;
                    }
                    _activities = value;
                    var newValue = value as FixupCollection<Activity>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupActivities;
                    }
                }
            }
        }
        
        /// <summary>
        /// Same lazy creation and handler swapping as Activities, for Body items.
        /// </summary>
        public virtual ICollection<Body> Bodies
        {
            get
            {
                if (_bodies == null)
                {
                    var newCollection = new FixupCollection<Body>();
                    newCollection.CollectionChanged += FixupBodies;
                    _bodies = newCollection;
                }
                return _bodies;
            }
            set
            {
                if (!ReferenceEquals(_bodies, value))
                {
                    var previousValue = _bodies as FixupCollection<Body>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupBodies;
                    }
                    _bodies = value;
                    var newValue = value as FixupCollection<Body>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupBodies;
                    }
                }
            }
        }
        
        /// <summary>
        /// Same lazy creation and handler swapping as Activities, for Goal items.
        /// </summary>
        public virtual ICollection<Goal> Goals
        {
            get
            {
                if (_goals == null)
                {
                    var newCollection = new FixupCollection<Goal>();
                    newCollection.CollectionChanged += FixupGoals;
                    _goals = newCollection;
                }
                return _goals;
            }
            set
            {
                if (!ReferenceEquals(_goals, value))
                {
                    var previousValue = _goals as FixupCollection<Goal>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupGoals;
                    }
                    _goals = value;
                    var newValue = value as FixupCollection<Goal>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupGoals;
                    }
                }
            }
        }
        
        /// <summary>
        /// The new type is stored first, then FixupPrimaryMeasurementType moves this account
        /// between the types' Accounts collections and copies the id.
        /// </summary>
        public virtual MeasurementType PrimaryMeasurementType
        {
            get { return _primaryMeasurementType; }
            set
            {
                if (!ReferenceEquals(_primaryMeasurementType, value))
                {
                    var previousValue = _primaryMeasurementType;
                    _primaryMeasurementType = value;
                    FixupPrimaryMeasurementType(previousValue);
                }
            }
        }
        
        /// <summary>
        /// The secondary role uses the type's Accounts1 collection instead of Accounts, so
        /// MeasurementType tracks the two roles in separate collections.
        /// </summary>
        public virtual MeasurementType SecondaryMeasurementType
        {
            get { return _secondaryMeasurementType; }
            set
            {
                if (!ReferenceEquals(_secondaryMeasurementType, value))
                {
                    var previousValue = _secondaryMeasurementType;
                    _secondaryMeasurementType = value;
                    FixupSecondaryMeasurementType(previousValue);
                }
            }
        }

        #endregion

        #region Association Fixup
        
        /// <summary>
        /// Runs after _unitOfLength has already been replaced. The Contains checks avoid a double
        /// removal or a duplicate add. With a new unit of id 7, this account joins that unit's
        /// Accounts and UnitOfLengthId becomes 7 through the id setter, which keeps the reference
        /// because the ids now match. Setting the reference to null only detaches the account from
        /// the old unit; the id keeps its last value.
        /// </summary>
        private void FixupUnitOfLength(UnitOfLength previousValue)
        {
            if (previousValue != null && previousValue.Accounts.Contains(this))
            {
                previousValue.Accounts.Remove(this);
            }
    
            if (UnitOfLength != null)
            {
                if (!UnitOfLength.Accounts.Contains(this))
                {
                    UnitOfLength.Accounts.Add(this);
                }
                if (UnitOfLengthId != UnitOfLength.UnitOfLengthId)
                {
                    UnitOfLengthId = UnitOfLength.UnitOfLengthId;
                }
            }
        }
        
        /// <summary>
        /// Takes the same steps as FixupUnitOfLength, for weight; clearing the reference likewise
        /// leaves UnitOfWeightId unchanged.
        /// </summary>
        private void FixupUnitOfWeight(UnitOfWeight previousValue)
        {
            if (previousValue != null && previousValue.Accounts.Contains(this))
            {
                previousValue.Accounts.Remove(this);
            }
    
            if (UnitOfWeight != null)
            {
                if (!UnitOfWeight.Accounts.Contains(this))
                {
                    UnitOfWeight.Accounts.Add(this);
                }
                if (UnitOfWeightId != UnitOfWeight.UnitOfWeightId)
                {
                    UnitOfWeightId = UnitOfWeight.UnitOfWeightId;
                }
            }
        }
        
        /// <summary>
        /// Works like FixupUnitOfLength, but because the id is nullable, a reference cleared by a
        /// caller also clears PrimaryMeasurementTypeId. That else branch is skipped while an id
        /// setter is running, because that setter is about to store its own value.
        /// </summary>
        private void FixupPrimaryMeasurementType(MeasurementType previousValue)
        {
            if (previousValue != null && previousValue.Accounts.Contains(this))
            {
                previousValue.Accounts.Remove(this);
            }
    
            if (PrimaryMeasurementType != null)
            {
                if (!PrimaryMeasurementType.Accounts.Contains(this))
                {
                    PrimaryMeasurementType.Accounts.Add(this);
                }
                if (PrimaryMeasurementTypeId != PrimaryMeasurementType.MeasurementTypeId)
                {
                    PrimaryMeasurementTypeId = PrimaryMeasurementType.MeasurementTypeId;
                }
            }
            else if (!_settingFK)
            {
                PrimaryMeasurementTypeId = null;
            }
        }
        
        /// <summary>
        /// Same as the primary fixup, but uses Accounts1 on both the old and the new type.
        /// </summary>
        private void FixupSecondaryMeasurementType(MeasurementType previousValue)
        {
            if (previousValue != null && previousValue.Accounts1.Contains(this))
            {
                previousValue.Accounts1.Remove(this);
            }
    
            if (SecondaryMeasurementType != null)
            {
                if (!SecondaryMeasurementType.Accounts1.Contains(this))
                {
                    SecondaryMeasurementType.Accounts1.Add(this);
                }
                if (SecondaryMeasurementTypeId != SecondaryMeasurementType.MeasurementTypeId)
                {
                    SecondaryMeasurementTypeId = SecondaryMeasurementType.MeasurementTypeId;
                }
            }
            else if (!_settingFK)
            {
                SecondaryMeasurementTypeId = null;
            }
        }
        
        /// <summary>
        /// Handler for MeasurementTypes. Every added item gets Owner set to this account. A removed
        /// item has its Owner cleared only if it still points here, so an item already taken over
        /// by another account keeps that owner. NewItems or OldItems is null when the change
        /// carries no items of that kind, hence the checks.
        /// </summary>
        private void FixupMeasurementTypes(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (MeasurementType item in e.NewItems)
                {
                    item.Owner = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (MeasurementType item in e.OldItems)
                {
                    if (ReferenceEquals(item.Owner, this))
                    {
                        item.Owner = null;
                    }
                }
            }
        }
        
        /// <summary>
        /// Same handler pattern for Activities, assigning and clearing Activity.Account with the
        /// same ownership check on removal.
        /// </summary>
        private void FixupActivities(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Activity item in e.NewItems)
                {
                    item.Account = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Activity item in e.OldItems)
                {
                    if (ReferenceEquals(item.Account, this))
                    {
                        item.Account = null;
                    }
                }
            }
        }
        
        /// <summary>
        /// Same handler pattern for Bodies, using Body.Account.
        /// </summary>
        private void FixupBodies(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Body item in e.NewItems)
                {
                    item.Account = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Body item in e.OldItems)
                {
                    if (ReferenceEquals(item.Account, this))
                    {
                        item.Account = null;
                    }
                }
            }
        }
        
        /// <summary>
        /// Same handler pattern for Goals, using Goal.Account.
        /// </summary>
        private void FixupGoals(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Goal item in e.NewItems)
                {
                    item.Account = this;
                }
            }
    
            if (e.OldItems != null)
            {
                foreach (Goal item in e.OldItems)
                {
                    if (ReferenceEquals(item.Account, this))
                    {
                        item.Account = null;
                    }
                }
            }
        }

        #endregion

        #region Validation

        /// <summary>
        /// True only while one of the four id setters is running. The fixups for the nullable
        /// measurement-type ids read it so they do not clear the id in the middle of an assignment.
        /// </summary>
        private bool _settingFK = false;
        private int _unitOfLengthId;
        private int _unitOfWeightId;
        private System.Nullable<int> _primaryMeasurementTypeId;
        private System.Nullable<int> _secondaryMeasurementTypeId;
        /// <summary>
        /// Collection backing fields stay null until their property is first read or assigned.
        /// </summary>
        private ICollection<MeasurementType> _measurementTypes;
        private UnitOfLength _unitOfLength;
        private UnitOfWeight _unitOfWeight;
        private ICollection<Activity> _activities;
        private ICollection<Body> _bodies;
        private ICollection<Goal> _goals;
        private MeasurementType _primaryMeasurementType;
        private MeasurementType _secondaryMeasurementType;
        
        /// <summary>
        /// Returns an empty collection when the account is valid. Otherwise each failure is added
        /// under its property name, and since NameValueCollection.Add appends, one key can hold
        /// more than one message.
        /// </summary>
        public NameValueCollection Validate()
        {
            NameValueCollection validationResults = new NameValueCollection();
            if (String.IsNullOrEmpty(this.Username)) validationResults.Add("Username", "Username is required");
            // A DateOfBirth left at MinValue gets only the "required" message, because MinValue is
            // never on or after the current time.
            if (this.DateOfBirth == DateTime.MinValue) validationResults.Add("DateOfBirth", "Date of birth is required");
            // The comparison uses local time, so a birth date of tomorrow fails while one of
            // yesterday passes.
            if (this.DateOfBirth >= DateTime.Now) validationResults.Add("DateOfBirth", "Date of birth must be in the past");
            return validationResults;
        }

        #endregion

    }

}
