/*
 * Exercises the measurement type provider. Each account sees the system types plus the types it
 * added itself. Added types are validated and must not repeat a description the account already
 * sees. Another account's type cannot be read or deleted, and no account can delete a system type.
 * Deleting a type also removes its measurements and goals and clears any key indicator that
 * pointed at it.
 */
using System;
using System.Linq;
using System.Threading;
using ActivateYourGlutes.Infrastructure;
using ActivateYourGlutes.Model;
using ActivateYourGlutes.Model.Contracts;
using ActivateYourGlutes.Model.Providers;
using Xunit;
using Internal = ActivateYourGlutes.Model.Internal;

namespace ActivateYourGlutes.Tests
{
    public class MeasurementTypeProviderTests : DatabaseTest
    {
        /// <summary>
        /// Reads the new type back by description, so the returned object carries the id and
        /// display order held by the provider.
        /// </summary>
        private MeasurementType Add(Account account, string description, string type = "L")
        {
            var types = Get<IMeasurementTypeProvider>();
            types.AddToAccount(account, new MeasurementType { Description = description, Type = type });
            return types.MeasurementTypes(account).Single(t => t.Description == description);
        }

        [Fact]
        public void AccountsSeeTheSystemTypesAndTheirOwn()
        {
            var ann = CreateAccount("ann");
            var bob = CreateAccount("bob");
            Add(bob, "Neck");
            var biceps = Add(ann, "Biceps");
            var calf = Add(ann, "Calf");

            var seen = Get<IMeasurementTypeProvider>().MeasurementTypes(ann);
            // Ann's types take display orders 4 and 5, after the three system types. Bob's earlier
            // "Neck" does not shift ann's numbering.
            Assert.Equal(new[] { "Weight", "Body fat", "Waist", "Biceps", "Calf" }, seen.OrderBy(t => t.DisplayOrder).Select(t => t.Description));
            Assert.Equal(new[] { 4, 5 }, new[] { biceps.DisplayOrder, calf.DisplayOrder });
            Assert.Equal(ann.AccountId, biceps.UserDefinedTypeOwner.AccountId);
            Assert.True(seen[0].IsSystem);
        }

        [Fact]
        public void AddToAccountRefusesInvalidTypesAndDescriptionsTheAccountSees()
        {
            var ann = CreateAccount("ann");
            Add(ann, "Biceps");
            var types = Get<IMeasurementTypeProvider>();

            var errors = Assert.Throws<ValidationException>(() => types.AddToAccount(ann, new MeasurementType { Description = "", Type = "" })).Errors;
            // Empty type and description each give an error, keyed Type and then Description.
            Assert.Equal(new[] { "Type", "Description" }, errors.AllKeys);
            // The duplicate check ignores case and covers both system types ("WEIGHT") and the
            // account's own types ("biceps"). It reports under the "_FORM" key.
            foreach (var seen in new[] { "WEIGHT", "biceps" })
            {
                errors = Assert.Throws<ValidationException>(() => types.AddToAccount(ann, new MeasurementType { Description = seen, Type = "L" })).Errors;
                Assert.Equal("_FORM", errors.AllKeys.Single());
            }
            // Another account may reuse a description that ann already has.
            Add(CreateAccount("bob"), "Biceps");
        }

        [Fact]
        public void OnlyTheOwnerReadsOrDeletesItsOwnType()
        {
            var ann = CreateAccount("ann");
            var bob = CreateAccount("bob");
            var biceps = Add(ann, "Biceps");
            var types = Get<IMeasurementTypeProvider>();

            Assert.Equal("Biceps", types.GetById(ann, biceps.MeasurementTypeId).Description);
            // System type 1 ("Weight") can be read by any account.
            Assert.Equal("Weight", types.GetById(bob, 1).Description);
            Assert.Throws<AuthorizationException>(() => types.GetById(bob, biceps.MeasurementTypeId));
            Assert.Throws<AuthorizationException>(() => types.Delete(bob, biceps.MeasurementTypeId));
            Assert.Throws<AuthorizationException>(() => types.Delete(ann, 1));
            // Three system types plus ann's Biceps remain, so none of the refused deletes removed
            // anything.
            Assert.Equal(4, Get<IEntityModelFactory>().Model.MeasurementTypeSet.Count());
        }

        [Fact]
        public void DeleteRemovesTheTypeWithItsMeasurementsAndGoalsAndClearsTheKeyIndicators()
        {
            var ann = CreateAccount("ann");
            var biceps = Add(ann, "Biceps");
            var calf = Add(ann, "Calf");
            // Calf becomes the primary key indicator and Biceps the secondary one.
            Get<IAccountProvider>().UpdateAccount(ann, "ann@example.com", ann.DateOfBirth, ann.UnitOfLength, ann.UnitOfWeight, new[] { calf, biceps });
            Get<IGoalProvider>().Add(new Goal { MeasurementType = biceps, TargetValue = 40 }, ann, new UserLocaleSettings { UnitOfLength = ann.UnitOfLength });
            Get<IGoalProvider>().Add(new Goal { MeasurementType = calf, TargetValue = 30 }, ann, new UserLocaleSettings { UnitOfLength = ann.UnitOfLength });
            var db = Get<IEntityModelFactory>().Model;
            // Adds one measurement for each of the five types: three system types plus Biceps and
            // Calf.
            var body = new Internal.Body { Account = db.AccountSet.Single(), EntryDate = DateTime.Today };
            foreach (var type in db.MeasurementTypeSet.ToList())
            {
                db.MeasurementSet.AddObject(new Internal.Measurement { Body = body, MeasurementType = type, Value = 1 });
            }
            db.SaveChanges();

            Get<IMeasurementTypeProvider>().Delete(ann, biceps.MeasurementTypeId);

            // A new scope reads the database state afresh instead of reusing the previous context.
            SignIn("ann");
            db = Get<IEntityModelFactory>().Model;
            Assert.DoesNotContain(db.MeasurementTypeSet, t => t.Description == "Biceps");
            // Five measurements minus Biceps' one leaves four.
            Assert.Equal(4, db.MeasurementSet.Count());
            // Only the Calf goal remains. Its 30 cm target is stored as 0.30, so scaling by 100
            // gives back 30.
            Assert.Equal(30, db.GoalSet.Single().TargetValue * 100, 6);
            var account = Get<IAccountProvider>().CurrentAccount(Thread.CurrentPrincipal);
            Assert.Equal("Calf", account.PrimaryMeasurementType.Description);
            // The secondary indicator was Biceps, so it is cleared, while Calf stays primary.
            Assert.Null(account.SecondaryMeasurementType);
        }
    }
}
