/*
 * Declares the account operations the application relies on: finding the account of a signed-in
 * principal, registration, profile and password changes, recent activity, and administration of
 * all accounts. Most members take the acting Account alongside their target, letting an
 * implementation decide what that account may see or change.
 */
namespace ActivateYourGlutes.Model.Providers
{
    using System.Collections.Generic;
    using System.Security.Principal;
    using Contracts;

    public interface IAccountProvider : IProviderBase
    {
        Account CurrentAccount(IPrincipal user);
        void Create(string name, string password, string email, System.DateTime time, UnitOfLength length, UnitOfWeight weight, string dateFormat);
        bool IsDataLoggedForUser(IPrincipal principal);
        IEnumerable<Activity> RecentActivity(IPrincipal user);
        /// <summary>
        /// keyIndicators carries the measurement types chosen for the account along with its new
        /// email, birth date and units.
        /// </summary>
        void UpdateAccount(Account forAccount, string email, System.DateTime exact, UnitOfLength unitOfLength, UnitOfWeight unitOfWeight, IEnumerable<MeasurementType> keyIndicators);

        /// <summary>
        /// The validation methods return nothing, so an implementation must report a failed check
        /// some other way than through a return value.
        /// </summary>
        void ValidateLogOn(string userName, string password);
        void ValidateRegistration(string userName, string email, string password, string confirmPassword, bool acceptTerms, System.DateTime? dob);
        void ValidateChangePassword(string currentPassword, string newPassword, string confirmPassword);

        int MinPasswordLength { get; }
        bool ChangePassword(string accountName, string newPassword, string currentPassword, string confirmPassword);
        IEnumerable<Account> All(Account accessingAccount);

        int TotalAccounts(Account accessingAccount);
        /// <summary>
        /// offset and pageSize select one page; paired with TotalAccounts, 45 accounts at 20 per
        /// page give 3 pages.
        /// </summary>
        IEnumerable<Account> Accounts(Account accessingAccount, int offset, int pageSize);
        Account GetAccount(Account requestingAccount, int requestedAccountId);

        void AdminUpdateAccount(Account updatingAccount, int accountId, bool isAdministrator);
        void Delete(Account deletingAccount, int accountId);
        string EmailForAccount(Account account);
    }
}
