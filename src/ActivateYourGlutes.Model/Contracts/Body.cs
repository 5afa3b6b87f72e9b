/*
 * Carries one body between providers and their callers: its id, entry date, account and
 * measurements.
 */
namespace ActivateYourGlutes.Model.Contracts
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// One entry of measurements logged together.
    /// </summary>
    public class Body
    {
        public Body()
        {
            // Starting with an empty list lets callers add measurements at once, without assigning
            // a list first.
            Measurements = new List<Measurement>();
        }

        public int BodyId { get; set; }
        public DateTime EntryDate { get; set; }
        public Account Account { get; set; }
        public List<Measurement> Measurements { get; set; }
    }
}
