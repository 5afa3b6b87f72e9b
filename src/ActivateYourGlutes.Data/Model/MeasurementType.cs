using System.Collections.Generic;
using System.Collections.Specialized;

namespace ActivateYourGlutes.Data.Model
{
    // MeasurementType
    public class MeasurementType
    {
        #region Primitive Properties

        public virtual int MeasurementTypeId { get; set; }

        public virtual string Description { get; set; }

        public virtual string Type { get; set; }

        public virtual int DisplayOrder { get; set; }

        #endregion

        #region Navigation Properties

        /// <summary>
        /// The account that defined this type; null for the system types.
        /// </summary>
        public virtual Account Owner { get; set; }

        /// <summary>
        /// Accounts that chart this type as their primary indicator.
        /// </summary>
        public virtual ICollection<Account> Accounts
        {
            get { return _accounts ?? (_accounts = new FixupCollection<Account>()); }
            set { _accounts = value; }
        }

        /// <summary>
        /// Accounts that chart this type as their secondary indicator.
        /// </summary>
        public virtual ICollection<Account> Accounts1
        {
            get { return _accounts1 ?? (_accounts1 = new FixupCollection<Account>()); }
            set { _accounts1 = value; }
        }

        #endregion

        #region Validation

        private ICollection<Account> _accounts;
        private ICollection<Account> _accounts1;

        /// <summary>
        /// Adds an error for a value this type refuses, by the model's own rules and keys.
        /// </summary>
        public void ValidateValue(double value, NameValueCollection errors)
        {
            ActivateYourGlutes.Model.Internal.MeasurementType
                .CreateMeasurementType(MeasurementTypeId, Description, Type, DisplayOrder)
                .ValidateValue(value, errors);
        }

        #endregion
    }
}
