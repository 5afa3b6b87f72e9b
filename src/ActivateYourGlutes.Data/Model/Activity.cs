using System;

namespace ActivateYourGlutes.Data.Model
{
    // Activity
    public class Activity
    {
        #region Primitive Properties

        public virtual int ActivityId { get; set; }

        public virtual int AccountId { get; set; }

        public virtual DateTime ActivityDate { get; set; }

        public virtual string Title { get; set; }

        public virtual string Description { get; set; }

        #endregion

        #region Navigation Properties

        public virtual Account Account { get; set; }

        /// <summary>
        /// The body logged or changed; null for activities of no body.
        /// </summary>
        public virtual Body Body { get; set; }

        #endregion
    }
}
