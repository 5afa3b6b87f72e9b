/*
 * Holds one body row and its measurements. While the Measurements collection is a FixupCollection,
 * its change events keep each measurement's Body pointing at this body. Validate checks every
 * measurement's value against its own type's rule.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace ActivateYourGlutes.Data.Model
{
    // Body
    public class Body
    {
        #region Primitive Properties

        public virtual int BodyId { get; set; }

        public virtual int AccountId { get; set; }

        public virtual DateTime EntryDate { get; set; }

        #endregion

        #region Navigation Properties

        public virtual Account Account { get; set; }

        public virtual ICollection<Measurement> Measurements
        {
            get
            {
                // On first read, a FixupCollection is created with the handler already attached,
                // so adds made through the getter always fix up Measurement.Body.
                if (_measurements == null)
                {
                    var newCollection = new FixupCollection<Measurement>();
                    newCollection.CollectionChanged += FixupMeasurements;
                    _measurements = newCollection;
                }
                return _measurements;
            }
            set
            {
                // Assigning the same collection again does nothing. Otherwise the old collection
                // is unhooked so it can no longer change this body. A value that is not a
                // FixupCollection, such as a List, gets no fixup at all.
                if (!ReferenceEquals(_measurements, value))
                {
                    var previousValue = _measurements as FixupCollection<Measurement>;
                    if (previousValue != null)
                    {
                        previousValue.CollectionChanged -= FixupMeasurements;
                    }
                    _measurements = value;
                    var newValue = value as FixupCollection<Measurement>;
                    if (newValue != null)
                    {
                        newValue.CollectionChanged += FixupMeasurements;
                    }
                }
            }
        }

        #endregion

        #region Association Fixup

        /// <summary>
        /// Same rule as Account's fixups, using Measurement.Body.
        /// </summary>
        private void FixupMeasurements(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
            {
                foreach (Measurement item in e.NewItems)
                {
                    // Each added measurement is pointed at this body, even if it pointed at
                    // another one before.
                    item.Body = this;
                }
            }

            if (e.OldItems != null)
            {
                foreach (Measurement item in e.OldItems)
                {
                    // The link is cleared only if it still points here, so a measurement already
                    // moved to another body keeps its new link.
                    if (ReferenceEquals(item.Body, this))
                    {
                        item.Body = null;
                    }
                }
            }
        }

        #endregion

        #region Validation

        private ICollection<Measurement> _measurements;

        /// <summary>
        /// Returns an empty collection when every measurement's value suits its type.
        /// </summary>
        public NameValueCollection Validate()
        {
            var validationResults = new NameValueCollection();
            // With no measurements, the loop adds nothing and an empty collection comes back.
            // Otherwise every type writes its errors into the one shared collection.
            foreach (var measurement in Measurements)
            {
                measurement.MeasurementType.ValidateValue(measurement.Value, validationResults);
            }
            return validationResults;
        }

        #endregion
    }
}
