/*
 * Owns one entity context per factory instance; every read of Model returns that same shared
 * context.
 */
using ActivateYourGlutes.Model.Internal;
using ActivateYourGlutes.Model.Providers;

namespace ActivateYourGlutes.Model
{
    public class EntityModelFactory : IEntityModelFactory
    {
        readonly ActivateYourGlutesEntities _model = new ActivateYourGlutesEntities();

        public ActivateYourGlutesEntities Model { get { return _model; }}
    }
}
