/*
 * Holds a user's profile and preferences, including units, the primary and secondary measurement
 * types and the administrator flag, and formats dates with the user's own date pattern.
 */
namespace ActivateYourGlutes.Model.Contracts
{
    using System;

    public class Account
    {
        public int AccountId { get; set; }
        public string Username { get; set; }
        public DateTime DateOfBirth { get; set; }
        public string LocalDateFormat { get; set; }
        public UnitOfLength UnitOfLength { get; set; }
        public UnitOfWeight UnitOfWeight { get; set; }
        public MeasurementType PrimaryMeasurementType { get; set; }
        public MeasurementType SecondaryMeasurementType { get; set; }
        public bool IsAdministrator { get; set; }

        /// <summary>
        /// Passes LocalDateFormat to DateTime.ToString under the current culture; a null or empty
        /// format falls back to the general "G" pattern.
        /// </summary>
        public string FormatDate(DateTime date)
        {
            return date.ToString(LocalDateFormat);
        }
    }
}
