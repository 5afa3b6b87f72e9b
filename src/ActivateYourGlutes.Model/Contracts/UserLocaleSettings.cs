/*
 * Holds a user's chosen date format and units of length and weight, and derives from the date
 * format a date-time pattern and a jQuery-style date pattern.
 */
namespace ActivateYourGlutes.Model.Contracts
{
	public class UserLocaleSettings
	{
		public string DateFormat { get; set; }
        public string DateTimeFormat
        {
            // Appends a 24-hour time pattern to the date format.
            get { return DateFormat + " HH:mm:ss"; }
        }
        public string JQueryDateFormat
        {
            get
            {
                // Only the exact day-first format maps to the day-first jQuery pattern; any other
                // value, including null, gets month-first.
                if (DateFormat == "dd-MM-yyyy")
                {
                    return "dd-mm-yy";
                }
                return "mm-dd-yy"; 
            }
        }

        public UnitOfLength UnitOfLength { get; set; }
        public UnitOfWeight UnitOfWeight { get; set; }
	}
}
