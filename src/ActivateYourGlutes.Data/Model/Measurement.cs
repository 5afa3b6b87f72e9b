namespace ActivateYourGlutes.Data.Model
{
    // Measurement
    public class Measurement
    {
        #region Primitive Properties

        public virtual int MeasurementId { get; set; }

        /// <summary>
        /// In kilograms or metres for weight and length types.
        /// </summary>
        public virtual double Value { get; set; }

        #endregion

        #region Navigation Properties

        public virtual Body Body { get; set; }

        public virtual MeasurementType MeasurementType { get; set; }

        #endregion
    }
}
