/*
 * Checks the account provider against a test database. Each test makes accounts through the base
 * class's CreateAccount and resolves providers with Get. It then asserts both on what the provider
 * returns and on rows read straight from the entity model. Validation failures are checked through
 * the keys of the ValidationException's errors, which pins down the field each rule reports and
 * the order of those fields. The administration tests require an administrator for every
 * account-wide call, and the deletion test checks what removing an account takes with it and what
 * it leaves.
 */
using System;
using System.Linq;
using System.Security.Principal;
using ActivateYourGlutes.Infrastructure;
using ActivateYourGlutes.Model;
using ActivateYourGlutes.Model.Contracts;
using ActivateYourGlutes.Model.Providers;
using Xunit;
using Internal = ActivateYourGlutes.Model.Internal;

namespace ActivateYourGlutes.Tests
{
    public class AccountProviderTests : DatabaseTest
    {
        /// <summary>
        /// A principal with no roles; the tests need only the name to find an account.
        /// </summary>
        private static IPrincipal User(string name)
        {
            return new GenericPrincipal(new GenericIdentity(name), new string[0]);
        }

        private static string[] Keys(Action action)
        {
            // Assert.Throws fails on any other exception type, including a derived one. The keys
            // are compared as ordered arrays, so they fix the order in which the provider records
            // failed fields.
            return Assert.Throws<ValidationException>(action).Errors.AllKeys;
        }

        [Fact]
        public void CreateMakesTheAccountAndItsMembershipUser()
        {
            var account = CreateAccount("ann", "in", "lb");
            var accounts = Get<IAccountProvider>();
            // These values and the password secret1 come from the base class's CreateAccount,
            // alongside the two units passed in.
            Assert.Equal(new DateTime(1980, 5, 17), account.DateOfBirth);
            Assert.Equal("dd-MM-yyyy", account.LocalDateFormat);
            Assert.Equal("in", account.UnitOfLength.Unit);
            Assert.Equal("lb", account.UnitOfWeight.Unit);
            Assert.False(account.IsAdministrator);
            Assert.Equal("ann@example.com", accounts.EmailForAccount(account));
            accounts.ValidateLogOn("ann", "secret1");
            // An unknown name gives null rather than an exception.
            Assert.Null(accounts.CurrentAccount(User("bob")));
        }

        [Fact]
        public void CreateRefusesInvalidDataAndRefusedMembershipUsers()
        {
            CreateAccount("ann");
            var accounts = Get<IAccountProvider>();
            var units = Get<ILookupProvider>();
            Action<string, string, DateTime> create = (name, email, dob) => accounts.Create(name, "secret1", email, dob,
                units.UnitsOfLength.First(), units.UnitsOfWeight.First(), "dd-MM-yyyy");

            // Create reports a future birth date under DateOfBirth, while ValidateRegistration
            // below reports a missing one under dob.
            Assert.Equal(new[] { "DateOfBirth" }, Keys(() => create("bob", "bob@example.com", DateTime.Now.AddDays(1))));
            Assert.Equal(new[] { "username" }, Keys(() => create("ann", "other@example.com", new DateTime(1980, 1, 1))));
            // A taken name and a taken email are each refused under their own key.
            Assert.Equal(new[] { "email" }, Keys(() => create("bob", "ann@example.com", new DateTime(1980, 1, 1))));
            // Refused data made no membership user: the name is still free.
            create("bob", "bob@example.com", new DateTime(1980, 1, 1));
            // Only ann and bob exist, so none of the three refused calls left an account row
            // behind.
            Assert.Equal(2, Get<IEntityModelFactory>().Model.AccountSet.Count());
        }

        [Fact]
        public void ValidationNamesEachFailedFieldAndChangePasswordNeedsTheCurrentOne()
        {
            CreateAccount("ann");
            var accounts = Get<IAccountProvider>();
            // With a minimum of 6, "short" (five letters) fails the length rule, while secret1 and
            // secret2 pass.
            Assert.Equal(6, accounts.MinPasswordLength);

            // Both empty inputs are reported together, name before password, rather than stopping
            // at the first.
            Assert.Equal(new[] { "username", "password" }, Keys(() => accounts.ValidateLogOn("", null)));
            // A wrong password for a real user is a form-wide error, not tied to either field.
            Assert.Equal(new[] { "_FORM" }, Keys(() => accounts.ValidateLogOn("ann", "wrong1")));
            var registration = Assert.Throws<ValidationException>(() => accounts.ValidateRegistration("", "", "short", "other", false, null)).Errors;
            // Every argument fails here. The unmatched confirmation and the unaccepted terms have
            // no field of their own, so both land under _FORM, which is why it holds two values.
            Assert.Equal(new[] { "username", "email", "password", "_FORM", "dob" }, registration.AllKeys);
            Assert.Equal(2, registration.GetValues("_FORM").Length);
            accounts.ValidateRegistration("bob", "bob@example.com", "secret2", "secret2", true, new DateTime(1980, 1, 1));
            // A password change follows the same rules: an empty current password, a too-short new
            // one and a confirmation that differs.
            Assert.Equal(new[] { "currentPassword", "newPassword", "_FORM" }, Keys(() => accounts.ValidateChangePassword("", "short", "other")));
            accounts.ValidateChangePassword("secret1", "secret2", "secret2");

            // The third argument is checked against the stored password. wrong1 gives false
            // instead of throwing, and secret1 gives true, after which ann logs on with secret2.
            Assert.False(accounts.ChangePassword("ann", "secret2", "wrong1", "secret2"));
            Assert.True(accounts.ChangePassword("ann", "secret2", "secret1", "secret2"));
            accounts.ValidateLogOn("ann", "secret2");
        }

        [Fact]
        public void UpdateAccountChangesDetailsAndKeyIndicators()
        {
            var account = CreateAccount("ann");
            var accounts = Get<IAccountProvider>();
            var types = Get<IMeasurementTypeProvider>().MeasurementTypes(account);
            var units = Get<ILookupProvider>();

            // The indicators are passed as Waist, Weight, Body fat. The first becomes primary and
            // the second secondary, so the third is not kept. The last unit in each lookup list is
            // inches for length and stone for weight.
            accounts.UpdateAccount(account, "new@example.com", new DateTime(1970, 1, 2), units.UnitsOfLength.Last(), units.UnitsOfWeight.Last(), new[] { types[2], types[0], types[1] });
            SignIn("ann");
            // The account is read back by name so the asserts check what UpdateAccount stored
            // rather than the instance passed to it.
            account = Get<IAccountProvider>().CurrentAccount(User("ann"));
            Assert.Equal(new DateTime(1970, 1, 2), account.DateOfBirth);
            Assert.Equal("in", account.UnitOfLength.Unit);
            Assert.Equal("st", account.UnitOfWeight.Unit);
            Assert.Equal("Waist", account.PrimaryMeasurementType.Description);
            Assert.Equal("Weight", account.SecondaryMeasurementType.Description);
            Assert.Equal("new@example.com", accounts.EmailForAccount(account));

            // Passing a single indicator leaves the secondary slot empty.
            Get<IAccountProvider>().UpdateAccount(account, "new@example.com", account.DateOfBirth, account.UnitOfLength, account.UnitOfWeight, new[] { types[1] });
            SignIn("ann");
            account = Get<IAccountProvider>().CurrentAccount(User("ann"));
            Assert.Equal("Body fat", account.PrimaryMeasurementType.Description);
            Assert.Null(account.SecondaryMeasurementType);
            Assert.Throws<ValidationException>(() => Get<IAccountProvider>().UpdateAccount(account, "new@example.com", DateTime.Now.AddDays(1), account.UnitOfLength, account.UnitOfWeight, types));
        }

        [Fact]
        public void RecentActivityGivesTheNewestFiveAndDataIsLoggedOnceABodyExists()
        {
            CreateAccount("ann");
            CreateAccount("bob");
            var accounts = Get<IAccountProvider>();
            Assert.False(accounts.IsDataLoggedForUser(User("ann")));

            // The activity rows are written straight into the entity model, without the providers,
            // all six on one body and dated 1 to 6 January.
            var db = Get<IEntityModelFactory>().Model;
            var ann = db.AccountSet.Single(a => a.Username == "ann");
            var body = new Internal.Body { Account = ann, EntryDate = new DateTime(2020, 1, 1) };
            for (var day = 1; day <= 6; day++)
            {
                db.AddToActivities(new Internal.Activity { Account = ann, Body = body, ActivityDate = new DateTime(2020, 1, day), Title = "day " + day });
            }
            db.SaveChanges();

            Assert.True(accounts.IsDataLoggedForUser(User("ann")));
            Assert.False(accounts.IsDataLoggedForUser(User("bob")));
            var recent = accounts.RecentActivity(User("ann")).ToList();
            // Six activities go in and five come out, newest first, so day 1 is the one dropped.
            Assert.Equal(new[] { "day 6", "day 5", "day 4", "day 3", "day 2" }, recent.Select(a => a.Title));
            Assert.Equal(body.BodyId, recent[0].Body.BodyId);
            // An account with no activity gets an empty sequence, not null.
            Assert.Empty(accounts.RecentActivity(User("bob")));
        }

        [Fact]
        public void OnlyAdministratorsManageAccounts()
        {
            var admin = CreateAccount("admin", administrator: true);
            var ann = CreateAccount("ann");
            CreateAccount("bob");
            var accounts = Get<IAccountProvider>();
            Assert.True(admin.IsAdministrator);

            // Creation order and name order agree here, so this assert does not tell them apart.
            Assert.Equal(new[] { "admin", "ann", "bob" }, accounts.All(admin).Select(a => a.Username));
            Assert.Equal(3, accounts.TotalAccounts(admin));
            // From admin, ann and bob this returns ann and bob. That fits 1 being the number of
            // accounts to skip and 2 the number to take.
            Assert.Equal(new[] { "ann", "bob" }, accounts.Accounts(admin, 1, 2).Select(a => a.Username));
            // A non-administrator may read an account when it is their own.
            Assert.Equal("ann", accounts.GetAccount(ann, ann.AccountId).Username);

            accounts.AdminUpdateAccount(admin, ann.AccountId, true);
            Assert.True(accounts.GetAccount(admin, ann.AccountId).IsAdministrator);
            // The ann instance was made before her promotion, yet this call is allowed, so the
            // check goes by her stored role; here she demotes herself.
            accounts.AdminUpdateAccount(ann, ann.AccountId, false);
            ann = accounts.GetAccount(admin, ann.AccountId);
            Assert.False(ann.IsAdministrator);

            // Once ann is demoted, each administrative call is refused, including reading another
            // account.
            Assert.Throws<AuthorizationException>(() => accounts.All(ann));
            Assert.Throws<AuthorizationException>(() => accounts.TotalAccounts(ann));
            Assert.Throws<AuthorizationException>(() => accounts.Accounts(ann, 0, 10));
            Assert.Throws<AuthorizationException>(() => accounts.GetAccount(ann, admin.AccountId));
            Assert.Throws<AuthorizationException>(() => accounts.AdminUpdateAccount(ann, ann.AccountId, true));
            Assert.Throws<AuthorizationException>(() => accounts.Delete(ann, admin.AccountId));
        }

        [Fact]
        public void DeleteRemovesTheAccountWithAllItOwns()
        {
            var admin = CreateAccount("admin", administrator: true);
            var ann = CreateAccount("ann");
            var bob = CreateAccount("bob");
            Get<IAccountProvider>().AdminUpdateAccount(admin, ann.AccountId, true);
            // Biceps is a type that ann owns. Her key indicators and her goal tie it to her
            // account, while bob's goal on the shipped Body fat type must outlive her.
            Get<IMeasurementTypeProvider>().AddToAccount(ann, new MeasurementType { Description = "Biceps", Type = "L" });
            var types = Get<IMeasurementTypeProvider>().MeasurementTypes(ann);
            var biceps = types.Single(t => t.Description == "Biceps");
            Get<IAccountProvider>().UpdateAccount(ann, "ann@example.com", ann.DateOfBirth, ann.UnitOfLength, ann.UnitOfWeight, new[] { biceps, types[0] });
            Get<IGoalProvider>().Add(new Goal { MeasurementType = biceps, TargetValue = 40 }, ann, new UserLocaleSettings { UnitOfLength = ann.UnitOfLength });
            Get<IGoalProvider>().Add(new Goal { MeasurementType = types[1], TargetValue = 20 }, bob, new UserLocaleSettings());
            var db = Get<IEntityModelFactory>().Model;
            // The body, its activity and a Biceps measurement are added straight to the model, so
            // the deletion has rows of every kind to remove.
            var body = new Internal.Body { Account = db.AccountSet.Single(a => a.AccountId == ann.AccountId), EntryDate = DateTime.Today };
            db.AddToActivities(new Internal.Activity { Account = body.Account, Body = body, ActivityDate = DateTime.Today, Title = "logged" });
            db.MeasurementSet.AddObject(new Internal.Measurement { Body = body, MeasurementType = db.MeasurementTypeSet.Single(t => t.MeasurementTypeId == biceps.MeasurementTypeId), Value = 0.4 });
            db.SaveChanges();

            Get<IAccountProvider>().Delete(admin, ann.AccountId);

            SignIn(null);
            db = Get<IEntityModelFactory>().Model;
            Assert.Equal(new[] { "admin", "bob" }, db.AccountSet.Select(a => a.Username).OrderBy(n => n));
            // Only ann had bodies, measurements and activities, so all three tables end up empty.
            Assert.Equal(0, db.BodySet.Count() + db.MeasurementSet.Count() + db.Activities.Count());
            // The three shipped measurement types plus bob's one goal make 4; ann's Biceps type
            // and her goal went with her.
            Assert.Equal(4, db.MeasurementTypeSet.Count() + db.GoalSet.Count());
            // The membership user was removed too, so the old password no longer logs on.
            Assert.Throws<ValidationException>(() => Get<IAccountProvider>().ValidateLogOn("ann", "secret1"));
            // The name is free again, without the old administrator's role.
            Assert.False(CreateAccount("ann").IsAdministrator);
        }
    }
}
