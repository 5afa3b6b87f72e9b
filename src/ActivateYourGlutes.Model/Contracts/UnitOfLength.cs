/*
 * A selectable length unit; ToMetersMultiplier converts a value in this unit to meters, so a
 * multiplier of 0.01 turns 180 into 1.8.
 */
namespace ActivateYourGlutes.Model.Contracts
{
    public class UnitOfLength
    {
        public int UnitOfLengthId { get; set; }
        public string Unit { get; set; }
        public string Description { get; set; }
        public double ToMetersMultiplier { get; set; }
    }
}
