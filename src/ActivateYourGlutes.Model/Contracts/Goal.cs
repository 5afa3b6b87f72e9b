/*
 * Holds a goal as the rest of the program sees it and turns it into a display sentence.
 * TargetValue stays in stored units, and LocalisedValue and ToString convert it through
 * MeasurementType, which scales weight and length by the user's units. A goal therefore needs its
 * MeasurementType set before either one is used. Dates in the sentence use the caller's locale
 * date format.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace ActivateYourGlutes.Model.Contracts
{
    public class Goal
    {
        public Account Account { get; set; }
        public int GoalId { get; set; }
        public DateTime CreatedOn { get; set; }
        public double TargetValue { get; set; }
        public bool DecreaseTo { get; set; }
        public DateTime? AchievedOn { get; set; }
        public bool Active { get; set; }
        public DateTime? TargetDate { get; set; }
        /// <summary>
        /// True only when AchievedOn has a value, so ToString can read AchievedOn.Value without a
        /// null check.
        /// </summary>
        public bool Achieved { get { return AchievedOn.HasValue; }}

        public MeasurementType MeasurementType { get; set; }

        /// <summary>
        /// Returns a string representation of a goal in a localised format
        /// </summary>
        public string ToString(UserLocaleSettings localeSettings)
        {
            var sb = new StringBuilder();

            // Format the goal
            if (DecreaseTo)
            {
                sb.Append("Decrease ");
            }
            else
            {
                sb.Append("Increase ");
            }

            sb.Append(this.MeasurementType.Description);
            sb.Append(" to ");
            // With a ToKgMultiplier of 0.5, a stored weight of 80 reads as 160, and the unit is
            // appended with no space between.
            sb.Append(Math.Round(LocalisedValue, 1));
            sb.Append(this.MeasurementType.Unit);

            if (TargetDate.HasValue)
            {
                sb.Append(" by ");
                sb.Append(TargetDate.Value.ToString(localeSettings.DateFormat));
            }

            // Format the success
            if (Achieved)
            {
                sb.Append(" achieved on ");
                sb.Append(AchievedOn.Value.ToString(localeSettings.DateFormat));
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns the target value but converted into the unit specified 
        /// by this goal's <see cref="MeasurementType"/>
        /// </summary>
        public double LocalisedValue
        {
            get { return this.MeasurementType.LocaliseValue(this.TargetValue); }
            set
            {
                // Converts back to stored units: setting 160 with a multiplier of 0.5 stores 80. A
                // value rounded on the way out may not come back exactly.
                this.TargetValue = this.MeasurementType.DelocaliseValue(value);
            }
        }
    }
}
