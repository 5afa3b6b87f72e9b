/*
 * Base for providers that need the membership service as well as the entity model; subclasses call
 * AuthorizeAccountAsAdministrator before admin-only work, which throws AuthorizationException
 * unless the service reports the account's username as an administrator.
 */
using ActivateYourGlutes.Infrastructure;
using ActivateYourGlutes.Infrastructure.MembershipServices;
using ActivateYourGlutes.Model.Contracts;

namespace ActivateYourGlutes.Model.Providers
{
	public class MembershipProviderBase : ProviderBase
	{
		protected IMembershipService MembershipService { get; private set; }

        protected MembershipProviderBase(IEntityModelFactory factory, IMembershipService service)
            : base(factory)
		{
            MembershipService = service;
		}

        protected void AuthorizeAccountAsAdministrator(Account accessingAccount)
        {
            if (!MembershipService.IsAdministrator(accessingAccount.Username))
            {
                throw new AuthorizationException("You do not have rights to perform this function");
            }
        }
	}
}
