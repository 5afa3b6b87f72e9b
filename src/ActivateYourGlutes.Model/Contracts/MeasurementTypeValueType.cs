/*
 * Lists the fixed kinds of value a measurement type can hold, each a one-letter code with a
 * display description.
 */
namespace ActivateYourGlutes.Model.Contracts
{
    using System.Collections.Generic;

    public class MeasurementTypeValueType
    {
        public string Code { get; set; }
        public string Description { get; set; }

        /// <summary>
        /// Builds a new list on every call, so a caller may change it without affecting later
        /// calls; the code A stands for a plain number.
        /// </summary>
        public static List<MeasurementTypeValueType> All()
        {
            return new List<MeasurementTypeValueType>
                {
                    new MeasurementTypeValueType { Code = "L", Description = "Length" },
                    new MeasurementTypeValueType { Code = "W", Description = "Weight" },
                    new MeasurementTypeValueType { Code = "P", Description = "Percentage" },
                    new MeasurementTypeValueType { Code = "A", Description = "Number" }
                };
        }
    }
}
