namespace ActivateYourGlutes.Model.Contracts
{
    using System.Collections.Generic;

    /// <summary>
    /// The points of one indicator's chart, oldest first.
    /// </summary>
    public class Series
    {
        public Series()
        {
            Values = new List<SeriesValuePair>();
        }

        public string Title { get; set; }
        public List<SeriesValuePair> Values { get; set; }
    }
}
