/*
 * Keeps each account in two stores at once: the Account row in the entity context (units, birth
 * date, key indicators and owned data) and the membership user (password, e-mail address,
 * administrator role). The Validate methods gather every problem with the form input into one
 * collection and throw it as a single ValidationException. The writing methods then work on both
 * stores, and their order matters: Create makes the membership user before the row, and Delete
 * removes the row and its dependents before the membership user. Contracts are mapped by
 * AutoMapper, and each mapped account then asks membership whether it is an administrator.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data.Entity.Core;
using System.Linq;
using System.Security.Principal;
using System.Web.Security;
using ActivateYourGlutes.Infrastructure.MembershipServices;
using ActivateYourGlutes.Model.Contracts;
using AutoMapper;

using EntityModel = ActivateYourGlutes.Model.Internal;

namespace ActivateYourGlutes.Model.Providers
{
    /// <summary>
    /// Accounts: the Account table through the entity context, and the password, e-mail address and
    /// administrators' role through membership.
    /// </summary>
    /// <remarks>
    /// The Validate methods key their errors by form field: "username", "email", "password",
    /// "currentPassword", "newPassword" and "dob"; "_FORM" holds what concerns the form as a whole
    /// (wrong credentials, passwords that differ, terms not accepted). Create passes on the keys of
    /// the Account entity's own validation ("Username", "DateOfBirth").
    /// </remarks>
    public class AccountProvider : MembershipProviderBase, IAccountProvider
    {
        /// <summary>
        /// How many of the newest activities RecentActivity returns.
        /// </summary>
        private const int RecentActivityCount = 5;

        /// <summary>
        /// Built from the same factory as the base, and used only to find the principal's account
        /// entity.
        /// </summary>
        private readonly InternalAccountProvider _internalAccountProvider;

        public AccountProvider(IEntityModelFactory factory, IMembershipService service)
            : base(factory, service)
        {
            _internalAccountProvider = new InternalAccountProvider(factory);
        }

        /// <summary>
        /// Null when no account has the principal's name.
        /// </summary>
        public Account CurrentAccount(IPrincipal user)
        {
            // A null entity is passed on as null rather than being mapped.
            var account = _internalAccountProvider.InternalCurrentAccount(user);
            return account == null ? null : ToContract(account);
        }

        public void Create(string name, string password, string email, DateTime time, UnitOfLength length, UnitOfWeight weight, string dateFormat)
        {
            // The entity is not added to the context until AddToAccountSet, so a refused name or
            // date leaves nothing to undo.
            var account = new EntityModel.Account { Username = name, DateOfBirth = time, LocalDateFormat = dateFormat };
            var errors = account.Validate();
            if (errors.Count > 0)
            {
                throw new ValidationException(errors);
            }

            // The membership user comes first: it is the one that can be refused (a taken name or
            // e-mail address, an invalid password).
            var status = MembershipService.CreateUser(name, password, email);
            if (status != MembershipCreateStatus.Success)
            {
                throw CreateStatusError(status);
            }

            // Only the ids of the length and weight contracts are read; the unit rows themselves
            // are not loaded here.
            account.UnitOfLengthReference.EntityKey = new EntityKey("ActivateYourGlutesEntities.UnitOfLengthSet", "UnitOfLengthId", length.UnitOfLengthId);
            account.UnitOfWeightReference.EntityKey = new EntityKey("ActivateYourGlutesEntities.UnitOfWeightSet", "UnitOfWeightId", weight.UnitOfWeightId);
            Db.AddToAccountSet(account);
            Db.SaveChanges();
        }

        public bool IsDataLoggedForUser(IPrincipal principal)
        {
            var username = principal.Identity.Name;
            // Only body records count, so an account that has activities or goals but no bodies
            // gives false.
            return Db.BodySet.Any(b => b.Account.Username == username);
        }

        /// <summary>
        /// The newest activities first, each with its body.
        /// </summary>
        public IEnumerable<Activity> RecentActivity(IPrincipal user)
        {
            var username = user.Identity.Name;
            // Include("Body") loads each activity's body in the same query. Take runs after the
            // ordering, so it keeps the five newest, and an account with three activities gets all
            // three.
            var activities = Db.Activities.Include("Body")
                .Where(a => a.Account.Username == username)
                .OrderByDescending(a => a.ActivityDate)
                .Take(RecentActivityCount).ToList();
            return Mapper.Map<List<EntityModel.Activity>, List<Activity>>(activities);
        }

        /// <summary>
        /// The first two key indicators become the primary and secondary measurement types; a
        /// missing one, or one the account cannot see, clears the choice.
        /// </summary>
        public void UpdateAccount(Account forAccount, string email, DateTime exact, UnitOfLength unitOfLength, UnitOfWeight unitOfWeight, IEnumerable<MeasurementType> keyIndicators)
        {
            // First throws when no account has the id.
            var account = Db.AccountSet.Where(ac => ac.AccountId == forAccount.AccountId).First();
            // A throwaway entity with the stored username and the new date runs the same
            // validation as Create, so the tracked account stays untouched when the date is
            // refused.
            var errors = new EntityModel.Account { Username = account.Username, DateOfBirth = exact }.Validate();
            if (errors.Count > 0)
            {
                throw new ValidationException(errors);
            }
            account.DateOfBirth = exact;

            // Unlike Create, the units are loaded here, so an unknown unit id throws before
            // anything is saved.
            account.UnitOfLength = Db.UnitOfLengthSet.Where(u => u.UnitOfLengthId == unitOfLength.UnitOfLengthId).First();
            account.UnitOfWeight = Db.UnitOfWeightSet.Where(u => u.UnitOfWeightId == unitOfWeight.UnitOfWeightId).First();
            // Example: ids [7, 3] set type 7 as primary and type 3 as secondary. With ids [7],
            // ElementAtOrDefault(1) yields 0 for the secondary search.
            var ids = keyIndicators.Select(mt => mt.MeasurementTypeId).ToList();
            // The candidates are limited to the system types and this account's own types, so
            // another account's type id matches nothing.
            var types = GetMeasurementTypes(forAccount);
            account.PrimaryMeasurementType = types.FirstOrDefault(mt => mt.MeasurementTypeId == ids.ElementAtOrDefault(0));
            account.SecondaryMeasurementType = types.FirstOrDefault(mt => mt.MeasurementTypeId == ids.ElementAtOrDefault(1));

            // The e-mail address lives only in membership. The entity changes reach the database
            // at the following SaveChanges.
            MembershipService.UpdateEmail(account.Username, email);
            Db.SaveChanges();
        }

        /// <summary>
        /// Returns normally only when both values are given and membership accepts them; otherwise
        /// it throws every collected error together.
        /// </summary>
        public void ValidateLogOn(string userName, string password)
        {
            var errors = new NameValueCollection();
            if (String.IsNullOrEmpty(userName))
            {
                errors.Add("username", "You must specify a username.");
            }
            if (String.IsNullOrEmpty(password))
            {
                errors.Add("password", "You must specify a password.");
            }
            // The credentials are checked only once both are given.
            if (errors.Count == 0 && !MembershipService.ValidateUser(userName, password))
            {
                errors.Add("_FORM", "The username or password provided is incorrect.");
            }
            if (errors.Count > 0)
            {
                throw new ValidationException(errors);
            }
        }

        /// <summary>
        /// Each check runs on its own, so one exception can carry several errors. Taken names and
        /// e-mail addresses are not checked here; Create reports them from membership.
        /// </summary>
        public void ValidateRegistration(string userName, string email, string password, string confirmPassword, bool acceptTerms, DateTime? dob)
        {
            var errors = new NameValueCollection();
            if (String.IsNullOrEmpty(userName))
            {
                errors.Add("username", "You must specify a username.");
            }
            if (String.IsNullOrEmpty(email))
            {
                errors.Add("email", "You must specify an email address.");
            }
            ValidateNewPassword(errors, "password", password, confirmPassword);
            if (!acceptTerms)
            {
                errors.Add("_FORM", "You must accept the terms and conditions.");
            }
            if (!dob.HasValue)
            {
                errors.Add("dob", "You must specify your date of birth.");
            }
            if (errors.Count > 0)
            {
                throw new ValidationException(errors);
            }
        }

        public void ValidateChangePassword(string currentPassword, string newPassword, string confirmPassword)
        {
            var errors = new NameValueCollection();
            if (String.IsNullOrEmpty(currentPassword))
            {
                errors.Add("currentPassword", "You must specify a current password.");
            }
            ValidateNewPassword(errors, "newPassword", newPassword, confirmPassword);
            if (errors.Count > 0)
            {
                throw new ValidationException(errors);
            }
        }

        /// <summary>
        /// Adds to the caller's collection and never throws; the caller decides whether to throw.
        /// Example: with a minimum of 6, "abc12" gets the length error under the given key.
        /// "Secret" against "secret" fails the ordinal comparison. Two nulls count as equal, so
        /// they give only the length error.
        /// </summary>
        private void ValidateNewPassword(NameValueCollection errors, string key, string password, string confirmPassword)
        {
            if (password == null || password.Length < MinPasswordLength)
            {
                errors.Add(key, String.Format("You must specify a password of {0} or more characters.", MinPasswordLength));
            }
            if (!String.Equals(password, confirmPassword, StringComparison.Ordinal))
            {
                errors.Add("_FORM", "The new password and confirmation password do not match.");
            }
        }

        public int MinPasswordLength
        {
            // Read from membership on every call, so the validation message follows membership's
            // setting.
            get { return MembershipService.MinPasswordLength; }
        }

        /// <summary>
        /// False when the current password is wrong. The confirmation is checked by
        /// ValidateChangePassword, not here.
        /// </summary>
        public bool ChangePassword(string accountName, string newPassword, string currentPassword, string confirmPassword)
        {
            // The membership call takes the current password before the new one, the reverse of
            // this method's parameter order.
            return MembershipService.ChangePassword(accountName, currentPassword, newPassword);
        }

        public IEnumerable<Account> All(Account accessingAccount)
        {
            AuthorizeAccountAsAdministrator(accessingAccount);
            // The first ToList runs the query, so ToContract, which makes one membership call per
            // account, runs in memory.
            return AccountsWithUnits().OrderBy(ac => ac.Username).ToList().Select(ToContract).ToList();
        }

        public int TotalAccounts(Account accessingAccount)
        {
            AuthorizeAccountAsAdministrator(accessingAccount);
            // Counted in the database without loading any accounts.
            return Db.AccountSet.Count();
        }

        /// <summary>
        /// Ordered by username; offset counts rows, as in ErrorLogProvider.LogItems.
        /// </summary>
        public IEnumerable<Account> Accounts(Account accessingAccount, int offset, int pageSize)
        {
            AuthorizeAccountAsAdministrator(accessingAccount);
            // Example: offset 20 with pageSize 10 returns the 21st to 30th accounts by username.
            var accounts = AccountsWithUnits().OrderBy(ac => ac.Username).Skip(offset).Take(pageSize).ToList();
            return accounts.Select(ToContract).ToList();
        }

        /// <summary>
        /// An account may read itself; any other account needs an administrator.
        /// </summary>
        public Account GetAccount(Account requestingAccount, int requestedAccountId)
        {
            if (requestingAccount.AccountId != requestedAccountId)
            {
                AuthorizeAccountAsAdministrator(requestingAccount);
            }
            // First throws for an unknown id, and that happens only after the authorization check.
            return ToContract(AccountsWithUnits().Where(ac => ac.AccountId == requestedAccountId).First());
        }

        public void AdminUpdateAccount(Account updatingAccount, int accountId, bool isAdministrator)
        {
            AuthorizeAccountAsAdministrator(updatingAccount);
            var account = Db.AccountSet.Where(ac => ac.AccountId == accountId).First();
            // Only the membership role changes, so no SaveChanges is needed. The entity is read
            // just for its username.
            MembershipService.SetAdministrator(account.Username, isAdministrator);
        }

        /// <summary>
        /// Removes the account with everything it owns, then its membership user.
        /// </summary>
        public void Delete(Account deletingAccount, int accountId)
        {
            AuthorizeAccountAsAdministrator(deletingAccount);
            // The includes load every dependent collection, so the deletions below reach all of
            // them.
            var account = Db.AccountSet
                .Include("PrimaryMeasurementType")
                .Include("SecondaryMeasurementType")
                .Include("BodySet.MeasurementSet")
                .Include("ActivitySet")
                .Include("GoalSet")
                .Include("UserDefinedMeasurementTypeSet")
                .Where(ac => ac.AccountId == accountId).First();

            // The account and its own measurement types refer to each other, so the key indicator
            // choices are cleared and saved first; otherwise no order of the deletions exists.
            account.PrimaryMeasurementType = null;
            account.SecondaryMeasurementType = null;
            Db.SaveChanges();

            // The account's measurements and goals include all those of its own types.
            foreach (var measurement in account.BodySet.SelectMany(b => b.MeasurementSet).ToList())
            {
                // Measurements go before the bodies that hold them. ToList copies the sequence so
                // that deleting does not change the collections under the loop.
                Db.DeleteObject(measurement);
            }
            // Cast<object> lets the four differently typed sets join one list.
            foreach (var entity in account.BodySet.Cast<object>().Concat(account.ActivitySet).Concat(account.GoalSet).Concat(account.UserDefinedMeasurementTypeSet).ToList())
            {
                Db.DeleteObject(entity);
            }
            Db.DeleteObject(account);
            Db.SaveChanges();

            // Reached only when the entity save succeeds, so a failed save leaves the account in
            // both stores.
            MembershipService.DeleteUser(account.Username);
        }

        public string EmailForAccount(Account account)
        {
            return MembershipService.GetEmail(account.Username);
        }

        /// <summary>
        /// Accounts with what the contract shows of them loaded.
        /// </summary>
        private IQueryable<EntityModel.Account> AccountsWithUnits()
        {
            // The string paths must match the entity's navigation property names; an unknown name
            // fails when the query runs.
            return Db.AccountSet.Include("UnitOfLength")
                                .Include("UnitOfWeight")
                                .Include("PrimaryMeasurementType")
                                .Include("SecondaryMeasurementType");
        }

        private Account ToContract(EntityModel.Account account)
        {
            var result = Mapper.Map<EntityModel.Account, Account>(account);
            // IsAdministrator is not in the entity; it comes from one membership call per mapped
            // account.
            result.IsAdministrator = MembershipService.IsAdministrator(account.Username);
            return result;
        }

        /// <summary>
        /// Each known status is mapped to the form field it concerns. Any other status falls to
        /// "_FORM", with its name appended to the message.
        /// </summary>
        private static ValidationException CreateStatusError(MembershipCreateStatus status)
        {
            switch (status)
            {
                case MembershipCreateStatus.DuplicateUserName:
                    return new ValidationException("username", "Username already exists. Please enter a different user name.");
                case MembershipCreateStatus.InvalidUserName:
                    return new ValidationException("username", "The user name provided is invalid. Please check the value and try again.");
                case MembershipCreateStatus.DuplicateEmail:
                    return new ValidationException("email", "A username for that e-mail address already exists. Please enter a different e-mail address.");
                case MembershipCreateStatus.InvalidEmail:
                    return new ValidationException("email", "The e-mail address provided is invalid. Please check the value and try again.");
                case MembershipCreateStatus.InvalidPassword:
                    return new ValidationException("password", "The password provided is invalid. Please enter a valid password value.");
                default:
                    return new ValidationException("_FORM", "The account could not be created (" + status + ").");
            }
        }
    }
}
