/*
 * Describes one dated, titled event in an account's history, linked to the Body record it
 * concerns.
 */
namespace ActivateYourGlutes.Model.Contracts
{
    using System;

    public class Activity
    {
        public int ActivityId { get; set; }
        public DateTime ActivityDate { get; set; }
        public string Description { get; set; }
        public string Title { get; set; }
        public Body Body { get; set; }
    }
}
