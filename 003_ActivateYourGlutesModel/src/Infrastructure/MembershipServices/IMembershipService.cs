namespace ActivateYourGlutes.Infrastructure.MembershipServices
{
    /// <summary>
    /// The account data kept by ASP.NET membership rather than the Account table.
    /// </summary>
    public interface IMembershipService
    {
        bool IsAdministrator(string userName);
    }
}
