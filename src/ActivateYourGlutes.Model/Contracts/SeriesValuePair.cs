/*
 * One point of a chart series: a text label, a value and the date the point stands for.
 */
namespace ActivateYourGlutes.Model.Contracts
{
    using System;

    public class SeriesValuePair
    {
        public string X { get; set; }
        /// <summary>
        /// Nullable, so a point may carry no value.
        /// </summary>
        public double? Y { get; set; }
        public DateTime XDate { get; set; }
    }
}
