using System.Web.Security;

namespace ActivateYourGlutes.Infrastructure.MembershipServices
{
    /// <summary>
    /// Membership over the configured ASP.NET membership and role providers (the site uses Mono's
    /// SqliteMembershipProvider and SqliteRoleProvider).
    /// </summary>
    public class AccountMembershipService : IMembershipService
    {
        /// <summary>
        /// The role whose members are administrators; it is made when the first one is added.
        /// </summary>
        private const string AdministratorsRole = "Administrators";

        public bool IsAdministrator(string userName)
        {
            return Roles.IsUserInRole(userName, AdministratorsRole);
        }

        public void SetAdministrator(string userName, bool isAdministrator)
        {
            // Adding a member or removing a non-member throws, so an unchanged choice does nothing.
            if (isAdministrator == IsAdministrator(userName))
            {
                return;
            }
            if (!isAdministrator)
            {
                Roles.RemoveUserFromRole(userName, AdministratorsRole);
                return;
            }
            if (!Roles.RoleExists(AdministratorsRole))
            {
                Roles.CreateRole(AdministratorsRole);
            }
            Roles.AddUserToRole(userName, AdministratorsRole);
        }

        public int MinPasswordLength
        {
            get { return Membership.MinRequiredPasswordLength; }
        }

        public bool ValidateUser(string userName, string password)
        {
            return Membership.ValidateUser(userName, password);
        }

        public MembershipCreateStatus CreateUser(string userName, string password, string email)
        {
            MembershipCreateStatus status;
            Membership.CreateUser(userName, password, email, null, null, true, null, out status);
            return status;
        }

        public bool ChangePassword(string userName, string oldPassword, string newPassword)
        {
            return Membership.Provider.ChangePassword(userName, oldPassword, newPassword);
        }

        public string GetEmail(string userName)
        {
            return Membership.GetUser(userName).Email;
        }

        public void UpdateEmail(string userName, string email)
        {
            var user = Membership.GetUser(userName);
            user.Email = email;
            Membership.UpdateUser(user);
        }

        public void DeleteUser(string userName)
        {
            // Mono's provider deletes only the user's row, so a later user of the same name would
            // otherwise find itself an administrator.
            SetAdministrator(userName, false);
            Membership.DeleteUser(userName);
        }
    }
}
