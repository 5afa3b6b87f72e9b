using System.Web.Security;

namespace ActivateYourGlutes.Infrastructure.MembershipServices
{
    /// <summary>
    /// The account data kept by ASP.NET membership rather than the Account table.
    /// </summary>
    public interface IMembershipService
    {
        bool IsAdministrator(string userName);
        /// <summary>
        /// Adds the user to the administrators' role or removes it from the role.
        /// </summary>
        void SetAdministrator(string userName, bool isAdministrator);
        int MinPasswordLength { get; }
        bool ValidateUser(string userName, string password);
        MembershipCreateStatus CreateUser(string userName, string password, string email);
        bool ChangePassword(string userName, string oldPassword, string newPassword);
        string GetEmail(string userName);
        void UpdateEmail(string userName, string email);
        void DeleteUser(string userName);
    }
}
