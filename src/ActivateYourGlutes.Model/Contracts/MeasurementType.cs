using System;
using CommonServiceLocator;

namespace ActivateYourGlutes.Model.Contracts
{
    /// <summary>
    /// A MeasurementType is a single kind of measurement
    /// for example Body Fat % or Weight. 
    /// </summary>
    public class MeasurementType
    {
        public int MeasurementTypeId { get; set; }

        /// <summary>
        /// The UI text value - e.g. Body Weight
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Absolute, Relative, Weight or Length
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Type holds a one-letter code; any code other than A, P, W or L matches none of these
        /// flags.
        /// </summary>
        public bool IsAbsolute
        {
            get { return Type == "A"; }
        }

        public bool IsPercentage
        {
            get { return Type == "P"; }
        }

        public bool IsWeight
        {
            get { return Type == "W"; }
        }

        public bool IsLength
        {
            get { return Type == "L"; }
        }

        /// <summary>
        /// Gets whether this entity is a system or user defined.
        /// </summary>
        public bool IsSystem { get { return UserDefinedTypeOwner == null; } }

        /// <summary>
        /// The Account that defined this if it is user defined.
        /// </summary>
        public Account UserDefinedTypeOwner{ get; set; }

        /// <summary>
        /// The order the types should appear in the UI
        /// </summary>
        public int DisplayOrder { get; set; }

        /// <summary>
        /// Gets the unit of measure related to this measurement type depending on the locale settings
        /// of the user.
        /// </summary>
        public string Unit { get
        {
            // Absolute and unknown types have no unit, so an empty string is returned.
            var unit = "";
            if (this.IsPercentage)
            {
                unit = "%";
            }
            else if (this.IsWeight)
            {
                // The unit follows the current user's settings, so a provider with no settings set
                // throws here.
                var locale = ServiceLocator.Current.GetInstance<Providers.ILocalisationProvider>();
                unit = locale.UnitOfWeight.Unit;
            }
            else if (this.IsLength)
            {
                var locale = ServiceLocator.Current.GetInstance<Providers.ILocalisationProvider>();
                unit = locale.UnitOfLength.Unit;
            }

            return unit;
        }}

        /// <summary>
        /// Localise's the value into the target unit according to the locale settings
        /// </summary>
        public double LocaliseValue(double value)
        {
            // Absolute and percentage values are stored as entered and need no conversion.
            if (this.IsAbsolute || this.IsPercentage)
            {
                return value;
            }

            if (this.IsWeight)
            {
                var locale = ServiceLocator.Current.GetInstance<Providers.ILocalisationProvider>();
                double multiplier = locale.UnitOfWeight.ToKgMultiplier;
                // Divides storage by the factor: 100 kg with a factor of 0.4536 shows as 220.5.
                return Math.Round((value / multiplier), 1);
            }

            if (this.IsLength)
            {
                var locale = ServiceLocator.Current.GetInstance<Providers.ILocalisationProvider>();
                double multiplier = locale.UnitOfLength.ToMetersMultiplier;
                // Rounds to one decimal place, so small lengths in large units can show as 0.
                return Math.Round((value / multiplier), 1);

            }
            // Reached only for a Type code outside A, P, W and L.
            throw new ModelException("A unit of measurement is in use that does not have associated localisation logic.");
        }

        /// <summary>
        /// Converts a value according to it's localised measurement into a value that
        /// should be stored in the database i.e. KG or M.
        /// </summary>
        public double DelocaliseValue(double value)
        {
            if (this.IsAbsolute || this.IsPercentage)
            {
                return value;
            }

            if (this.IsWeight)
            {
                var locale = ServiceLocator.Current.GetInstance<Providers.ILocalisationProvider>();
                double multiplier = locale.UnitOfWeight.ToKgMultiplier;
                // Multiplying by the factor turns the user's unit into kilograms; no rounding is
                // applied on the way in.
                return value * multiplier;
            }

            if (this.IsLength)
            {
                var locale = ServiceLocator.Current.GetInstance<Providers.ILocalisationProvider>();
                double multiplier = locale.UnitOfLength.ToMetersMultiplier;
                // Multiplying by the factor turns the user's unit into metres.
                return value * multiplier;

            }
            
            throw new ModelException("A unit of measurement is in use that does not have associated localisation logic.");
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Subclasses are never equal to a MeasurementType, even with the same id.
            if (obj.GetType() != typeof (MeasurementType)) return false;
            return Equals((MeasurementType) obj);
        }

        public bool Equals(MeasurementType other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Equality is by id alone, so unsaved types that share the default id compare equal.
            return other.MeasurementTypeId == MeasurementTypeId;
        }

        public override int GetHashCode()
        {
            // Matches Equals: equal ids give equal hashes.
            return MeasurementTypeId;
        }
    }
}
