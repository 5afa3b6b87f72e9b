/*
 * Holds plain settable properties: a list of measurement types, a selected subset, a button flag,
 * and message and error text.
 */
using System.Collections.Generic;
using ActivateYourGlutes.Model.Contracts;

namespace ActivateYourGlutes.Payloads.Shared
{
    public class HorizontalMeasurementTypesPayload
    {
        public bool IncludeButton { get; set; }
        public IEnumerable<MeasurementType> MeasurementTypes { get; set; }
        /// <summary>
        /// Nothing here checks that these entries also appear in MeasurementTypes.
        /// </summary>
        public IEnumerable<MeasurementType> SelectedTypes { get; set; }
        public string Message { get; set; }
        public string Error { get; set; }
    }
}
