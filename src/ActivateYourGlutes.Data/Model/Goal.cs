/*
 * Holds one goal row: a target value for one measurement type of one account, with an active flag
 * and an optional achievement date.
 */
using System;

namespace ActivateYourGlutes.Data.Model
{
    // Goal
    public class Goal
    {
        #region Primitive Properties

        public virtual int GoalId { get; set; }

        /// <summary>
        /// In the same storage units as Measurement.Value.
        /// </summary>
        public virtual double TargetValue { get; set; }

        public virtual bool DecreaseTo { get; set; }

        /// <summary>
        /// Nullable, so a goal can be stored with no achievement date.
        /// </summary>
        public virtual Nullable<DateTime> AchievedOn { get; set; }

        public virtual bool Active { get; set; }

        #endregion

        #region Navigation Properties

        public virtual Account Account { get; set; }

        public virtual MeasurementType MeasurementType { get; set; }

        #endregion
    }
}
