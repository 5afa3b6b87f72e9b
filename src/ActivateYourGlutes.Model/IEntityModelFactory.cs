/*
 * Supplies the entity model instance that data access code queries through.
 */
namespace ActivateYourGlutes.Model
{
    using Internal;

    public interface IEntityModelFactory
    {
        ActivateYourGlutesEntities Model { get; }
    }
}
