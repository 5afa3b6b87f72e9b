/*
 * Loads the model's own account entity for the signed-in user from the factory's context, together
 * with the units and measurement types the account points to.
 */
using System.Linq;
using System.Security.Principal;
using ActivateYourGlutes.Model.Internal;

namespace ActivateYourGlutes.Model.Providers
{
    public class InternalAccountProvider : ProviderBase
    {
        public InternalAccountProvider(IEntityModelFactory factory) : base(factory)
        {
        }

        /// <summary>
        /// Returns an internal account for use within the model.
        /// </summary>
        public Account InternalCurrentAccount(IPrincipal user)
        {
            var username = user.Identity.Name;
            // FirstOrDefault yields null when no account has this username; the Includes load the
            // four relations in the same query.
            return Db.AccountSet.Include("UnitOfLength")
                                .Include("UnitOfWeight")
                                .Include("PrimaryMeasurementType")
                                .Include("SecondaryMeasurementType")
                                .Where(ac => ac.Username == username).FirstOrDefault();
        }
    }
}
