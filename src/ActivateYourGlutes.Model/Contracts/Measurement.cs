/*
 * Holds one recorded value together with its measurement type.
 */
namespace ActivateYourGlutes.Model.Contracts
{
    public class Measurement
    {
        public int MeasurementId { get; set; }
        public double Value { get; set; }
        public MeasurementType MeasurementType { get; set; }

        /// <summary>
        /// Reads and writes Value through the type's conversions, so MeasurementType must be set
        /// before either accessor is used.
        /// </summary>
        public double LocalisedValue
        {
            get { return MeasurementType.LocaliseValue(Value); }
            set { Value = MeasurementType.DelocaliseValue(value); }
        }
    }
}
