/*
 * Holds the data for an account index view (the account, email, measurement-type panel, unit
 * drop-down entries, a success string and locale settings) as plain settable properties with no
 * logic.
 */
using System.Collections.Generic;
using System.Web.Mvc;
using ActivateYourGlutes.Payloads.Shared;
using ActivateYourGlutes.Model.Contracts;

namespace ActivateYourGlutes.Payloads.Account
{
    public class IndexPayload
    {
        public Model.Contracts.Account Account { get; set; }
        public HorizontalMeasurementTypesPayload HorizontalMeasurementTypesPayload { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// SelectListItem entries from System.Web.Mvc, ready for the view to bind to drop-down
        /// lists.
        /// </summary>
        public IEnumerable<SelectListItem> UnitsOfLength { get; set; }
        /// <summary>
        /// Same SelectListItem form as UnitsOfLength, for weight units.
        /// </summary>
        public IEnumerable<SelectListItem> UnitsOfWeight { get; set; }
        public string Success { get; set; }
        public UserLocaleSettings LocaleSettings { get; set; }
    }
}
