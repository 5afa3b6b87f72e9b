/*
 * Checks the body provider through real saves. Entries are built by Entry from the shipped type
 * ids and then added or changed through IBodyProvider. They are read back either through the
 * provider or with Saved, which queries the stored tables. Values go in as stored, with weight in
 * kilograms (hence the Lb factor). Titles, descriptions, chart points and XML come out in each
 * account's pounds and date format. The tests cover validation, owner-only access, goals being
 * reached, paging and ordering, consolidation by latest value, the charted series and the XML
 * export.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Xml.Linq;
using ActivateYourGlutes.Infrastructure;
using ActivateYourGlutes.Model;
using ActivateYourGlutes.Model.Contracts;
using ActivateYourGlutes.Model.Providers;
using Xunit;
using Stored = ActivateYourGlutes.Data.Model;

namespace ActivateYourGlutes.Tests
{
    /// <summary>
    /// The shipped types are Weight (1), Body fat (2) and Waist (3); accounts chart Weight and
    /// Body fat and see weights in pounds.
    /// </summary>
    public class BodyProviderTests : DatabaseTest
    {
        /// <summary>
        /// Kilograms in one pound, so n * Lb stores n pounds, and with these accounts in pounds
        /// such a value reads back as n.
        /// </summary>
        const double Lb = 0.45359237;

        [Fact]
        public void AddValidatesThenSavesTheBodyItsActivityAndReachedGoals()
        {
            var ann = CreateAccount("ann");
            // A weight goal of falling to 90 is reached by 160 lb (about 72.57 kg). A Body fat
            // goal of falling to 20 is not reached by 25, so only the first goal gets an achieved
            // date.
            var reached = AddGoal(ann, 1, 90, true);
            AddGoal(ann, 2, 20, true);
            SignIn("ann");
            var bodies = Get<IBodyProvider>();

            // Errors are keyed MT_ plus the type id, and both bad values are reported at once.
            // Nothing is saved, as the count below confirms.
            var refused = Assert.Throws<ValidationException>(() => bodies.Add(Entry(ann, DateTime.Now, -1, 101)));
            Assert.Equal("Weight must be greater than zero", refused.Errors["MT_1"]);
            Assert.Equal("Body fat must be in the range 1 to 100", refused.Errors["MT_2"]);
            Assert.Equal(0, bodies.TotalBodiesForAccount(ann));

            bodies.Add(Entry(ann, DateTime.Now, 160 * Lb, 25));

            var activity = Saved<Stored.Activity>().Single();
            Assert.Equal("Body measurements logged", activity.Title);
            Assert.Equal("Weight recorded as 160", activity.Description);
            Assert.Equal(new[] { 160 * Lb, 25 }, activity.Body.Measurements.Select(m => m.Value).OrderByDescending(v => v));
            Assert.Equal(new[] { reached }, Saved<Stored.Goal>().Where(g => g.AchievedOn != null).Select(g => g.GoalId));
        }

        [Fact]
        public void UpdateByTheOwnerOverwritesAddsAndRemovesMeasurementsThenChecksGoals()
        {
            var ann = CreateAccount("ann");
            var bob = CreateAccount("bob");
            SignIn("ann");
            Get<IBodyProvider>().Add(Entry(ann, new DateTime(2026, 1, 1), 100, 30));
            var reached = AddGoal(ann, 3, 0.8, true);
            SignIn("ann");
            var bodies = Get<IBodyProvider>();
            // Overwrites the weight with 95, drops Body fat by leaving it out (0), and adds Waist
            // 0.75, which reaches the goal of falling to 0.8.
            var change = Entry(ann, new DateTime(2026, 1, 2), 95, 0, 0.75);
            change.BodyId = bodies.All(ann).Single().BodyId;

            // Only the owner may update a body.
            Assert.Throws<AuthorizationException>(() => bodies.Update(bob, change));
            bodies.Update(ann, change);

            SignIn("ann");
            var updated = Get<IBodyProvider>().GetBodyById(ann, change.BodyId);
            Assert.Equal(new DateTime(2026, 1, 2), updated.EntryDate);
            Assert.Equal(new[] { "Weight 95", "Waist 0.75" }, updated.Measurements.OrderBy(m => m.MeasurementType.MeasurementTypeId).Select(m => m.MeasurementType.Description + " " + m.Value));
            // Two rows remain, so the dropped Body fat measurement was removed from the table.
            Assert.Equal(2, Saved<Stored.Measurement>().Count());
            Assert.Equal("Existing body measurement updated", Saved<Stored.Activity>().OrderByDescending(a => a.ActivityId).First().Title);
            Assert.Equal(reached, Saved<Stored.Goal>().Single(g => g.AchievedOn != null).GoalId);
        }

        [Fact]
        public void OnlyTheOwnerReadsOrDeletesABodyAndDeletingRemovesItsActivitiesAndMeasurements()
        {
            var ann = CreateAccount("ann");
            var bob = CreateAccount("bob");
            SignIn("ann");
            var bodies = Get<IBodyProvider>();
            bodies.Add(Entry(ann, DateTime.Now, 100, 30));
            var id = bodies.All(ann).Single().BodyId;

            Assert.Throws<AuthorizationException>(() => bodies.GetBodyById(bob, id));
            Assert.Throws<AuthorizationException>(() => bodies.Delete(bob, id));
            Assert.Equal(2, bodies.GetBodyById(ann, id).Measurements.Count);
            // An id that matches no body is passed over without an exception.
            bodies.Delete(ann, id + 1);
            bodies.Delete(ann, id);

            Assert.Empty(Saved<Stored.Body>());
            Assert.Empty(Saved<Stored.Measurement>());
            Assert.Empty(Saved<Stored.Activity>());
        }

        [Fact]
        public void BodiesArePagedNewestFirstListedOldestFirstAndConsolidatedByLatestValue()
        {
            var ann = CreateAccount("ann");
            var bob = CreateAccount("bob");
            SignIn("ann");
            var bodies = Get<IBodyProvider>();
            // An account with no bodies gives null.
            Assert.Null(bodies.ConsolidatedBody(ann));
            Get<IMeasurementTypeProvider>().AddToAccount(ann, new MeasurementType { Description = "Biceps", Type = "A" });
            var days = new[] { new DateTime(2026, 1, 1), new DateTime(2026, 1, 2), new DateTime(2026, 1, 3) };
            bodies.Add(Entry(ann, days[0], 100, 30));
            bodies.Add(Entry(ann, days[2], 98));
            // The entries go in out of date order. values[3] is type id 4, the Biceps added above,
            // and Waist is left out.
            bodies.Add(Entry(ann, days[1], 99, 29, 0, 30));
            bodies.Add(Entry(bob, days[2], 80));

            Assert.Equal(3, bodies.TotalBodiesForAccount(ann));
            // Newest first, the bodies are days 3, 2 and 1. The page holds days 2 and 1, which
            // fits skipping 1 and taking 2.
            var page = bodies.BodiesForAccount(ann, 1, 2).ToList();
            Assert.Equal(new[] { days[1], days[0] }, page.Select(b => b.EntryDate));
            Assert.Equal("ann", page[0].Account.Username);
            Assert.Equal("Body fat", page[0].Measurements.Single(m => m.Value == 29).MeasurementType.Description);
            Assert.Equal(days, bodies.All(ann).Select(b => b.EntryDate));
            var latest = bodies.ConsolidatedBody(ann).Measurements;
            // The latest value per type, in type order: Weight 98 from day 3, Body fat 29 from day
            // 2 because day 3 has none, and Biceps 30 from day 2.
            Assert.Equal(new[] { 98.0, 29, 30 }, latest.Select(m => m.Value));
            Assert.Equal("ann", latest[2].MeasurementType.UserDefinedTypeOwner.Username);
            Assert.Equal(new[] { "Weight", "Body fat" }, bodies.DefaultMeasurementTypes.Select(t => t.Description));
        }

        [Fact]
        public void SeriesChartTheLastTwentyEntriesMergingSameDaysAndPaddingGaps()
        {
            var ann = CreateAccount("ann");
            SignIn("ann");
            var bodies = Get<IBodyProvider>();
            for (int day = 1; day <= 21; day++)
            {
                // There are 23 entries in all. The last twenty run from day 4 to day 24. The two
                // day-21 entries merge into one point holding the later value, 180, which leaves
                // 19 points.
                bodies.Add(Entry(ann, new DateTime(2026, 1, day, 8, 0, 0), (150 + day) * Lb));
            }
            bodies.Add(Entry(ann, new DateTime(2026, 1, 21, 20, 0, 0), 180 * Lb));
            bodies.Add(Entry(ann, new DateTime(2026, 1, 24, 8, 0, 0), 181 * Lb, 25));

            var primary = bodies.PrimaryIndicatorSeries(ann);
            Assert.Equal("Weight", primary.Title);
            Assert.Equal(19, primary.Values.Count);
            // X uses the account's dd-MM-yyyy format and Y is in pounds.
            Assert.Equal("04-01-2026 154", primary.Values[0].X + " " + primary.Values[0].Y);
            Assert.Equal(new double?[] { 170, 180, 181 }, primary.Values.Skip(16).Select(v => v.Y));
            // Passing true fills days 22 and 23 with empty values; Skip(17) starts the list at day
            // 21.
            var padded = bodies.SeriesForIndicator(ann, ann.PrimaryMeasurementType, true).Values.Skip(17);
            Assert.Equal(new[] { "21-01-2026 180", "22-01-2026 ", "23-01-2026 ", "24-01-2026 181" }, padded.Select(v => v.X + " " + v.Y));
            var secondary = bodies.SecondaryIndicatorSeries(ann);
            Assert.Equal("Body fat", secondary.Title);
            // Only the last entry has Body fat, so its series has a single point.
            Assert.Equal(25, secondary.Values.Single().Y);
        }

        [Fact]
        public void ToXmlWritesEachBodysMeasurementsWithLocalisedValues()
        {
            var ann = CreateAccount("ann");
            SignIn("ann");
            var bodies = Get<IBodyProvider>();
            bodies.Add(Entry(ann, new DateTime(2026, 1, 2, 15, 30, 0), 200 * Lb, 25));

            var stream = new MemoryStream();
            bodies.ToXml(ann, stream);

            // ToArray copies the whole buffer whatever the stream's position, and even if ToXml
            // closed the stream, so no rewind is needed.
            var xml = XDocument.Load(new MemoryStream(stream.ToArray())).Root.ToString(SaveOptions.DisableFormatting);
            // The date is written as yyyy-MM-dd HH:mm:ss, not in the account's format, while the
            // weight is given in pounds.
            Assert.Equal("<results><item entryDate=\"2026-01-02 15:30:00\"><measurement description=\"Weight\" value=\"200\" />"
                + "<measurement description=\"Body fat\" value=\"25\" /></item></results>", xml);
        }

        /// <summary>
        /// A body whose values[i] is of the shipped type i + 1, as the provider gives it; a value of 0 is left out.
        /// </summary>
        private Body Entry(Account account, DateTime date, params double[] values)
        {
            var body = new Body { Account = account, EntryDate = date };
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] != 0)
                {
                    body.Measurements.Add(new Measurement { Value = values[i], MeasurementType = Get<IMeasurementTypeProvider>().GetById(account, i + 1) });
                }
            }
            return body;
        }

        private static IQueryable<T> Saved<T>() where T : class
        {
            // Each call makes a new factory outside the locator's scope, so these queries do not
            // go through the entity context the providers share.
            return new Data.EntityModelFactory().GetRepository<T>().Entities;
        }

        private Account CreateAccount(string userName)
        {
            // Every account here measures in centimetres and pounds and charts Weight and Body
            // fat, ids 1 and 2.
            var account = CreateAccount(userName, "cm", "lb");
            var accounts = Get<IAccountProvider>();
            accounts.UpdateAccount(account, userName + "@example.com", account.DateOfBirth, account.UnitOfLength, account.UnitOfWeight,
                Get<IMeasurementTypeProvider>().MeasurementTypes(account).Where(t => t.MeasurementTypeId < 3));
            // Returns the account as read back by name, with the email and key indicators just
            // set.
            return accounts.CurrentAccount(new GenericPrincipal(new GenericIdentity(userName), new string[0]));
        }

        /// <summary>
        /// A goal set through GoalProvider, which takes the target in the account's units; the
        /// target here is in storage units.
        /// </summary>
        private int AddGoal(Account account, int typeId, double target, bool decreaseTo)
        {
            var type = Get<IMeasurementTypeProvider>().GetById(account, typeId);
            // The storage target is divided by the unit's multiplier so that the provider's
            // conversion back gives the given value. A type that is neither a weight nor a length,
            // such as Body fat, is passed on unchanged.
            var entered = type.IsWeight ? target / account.UnitOfWeight.ToKgMultiplier : type.IsLength ? target / account.UnitOfLength.ToMetersMultiplier : target;
            Get<IGoalProvider>().Add(new Goal { MeasurementType = type, TargetValue = entered, DecreaseTo = decreaseTo }, account,
                new UserLocaleSettings { UnitOfLength = account.UnitOfLength, UnitOfWeight = account.UnitOfWeight });
            // The highest goal id is taken to be the goal just added.
            return Saved<Stored.Goal>().Max(g => g.GoalId);
        }
    }
}
