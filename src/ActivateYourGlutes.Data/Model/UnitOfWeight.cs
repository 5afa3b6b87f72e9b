/*
 * Holds one unit of weight with its multiplier to kilograms, plus the accounts that use the unit.
 */
using System.Collections.Generic;

namespace ActivateYourGlutes.Data.Model
{
    // UnitOfWeight
    public class UnitOfWeight
    {
        #region Primitive Properties

        public virtual int UnitOfWeightId { get; set; }

        public virtual string Unit { get; set; }

        public virtual string Description { get; set; }

        public virtual double ToKgMultiplier { get; set; }

        #endregion

        #region Navigation Properties

        public virtual ICollection<Account> Accounts
        {
            // The getter creates the collection on first read, so it is null only if null is set.
            get { return _accounts ?? (_accounts = new FixupCollection<Account>()); }
            // The value is stored as given, with no event handler attached.
            set { _accounts = value; }
        }

        #endregion

        private ICollection<Account> _accounts;
    }
}
