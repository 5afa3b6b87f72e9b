/*
 * Describes a unit of weight; stored kilograms are divided by ToKgMultiplier for display.
 */
namespace ActivateYourGlutes.Model.Contracts
{
    public class UnitOfWeight
    {
        public int UnitOfWeightId { get; set; }
        public string Unit { get; set; }
        public string Description { get; set; }
        public double ToKgMultiplier { get; set; }
    }
}
