using System;
using System.Data.Entity.Core;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ActivateYourGlutes.Infrastructure;
using ActivateYourGlutes.Model;
using ActivateYourGlutes.Model.Contracts;
using ActivateYourGlutes.Model.Providers;
using AutoMapper;
using Xunit;
using Internal = ActivateYourGlutes.Model.Internal;
using Stored = ActivateYourGlutes.Data.Model;

namespace ActivateYourGlutes.Tests
{
    /// <summary>
    /// The shipped types are Weight (1), Body fat (2) and Waist (3); accounts chart Weight and
    /// Body fat and see weights in pounds.
    /// </summary>
    public class BodyProviderTests : DatabaseTest
    {
        const double Lb = 0.45359237;

        [Fact]
        public void AddValidatesThenSavesTheBodyItsActivityAndReachedGoals()
        {
            var ann = CreateAccount("ann");
            var reached = AddGoal(ann, 1, 90, true);
            AddGoal(ann, 2, 20, true);
            SignIn("ann");
            var bodies = Get<IBodyProvider>();

            var refused = Assert.Throws<ValidationException>(() => bodies.Add(Entry(ann, DateTime.Now, -1, 101)));
            Assert.Equal("Weight must be greater than zero", refused.Errors["MT_1"]);
            Assert.Equal("Body fat must be in the range 1 to 100", refused.Errors["MT_2"]);
            Assert.Equal(0, bodies.TotalBodiesForAccount(ann));

            bodies.Add(Entry(ann, DateTime.Now, 89.5, 25));

            var activity = Saved<Stored.Activity>().Single();
            Assert.Equal("Body measurements logged", activity.Title);
            Assert.Equal("Weight recorded as 89.5", activity.Description);
            Assert.Equal(new[] { 89.5, 25 }, activity.Body.Measurements.Select(m => m.Value).OrderByDescending(v => v));
            Assert.Equal(new[] { reached }, Saved<Stored.Goal>().Where(g => g.AchievedOn != null).Select(g => g.GoalId));
        }

        /// <summary>
        /// A body whose values[i] is of the shipped type i + 1; a value of 0 is left out.
        /// </summary>
        private static Body Entry(Account account, DateTime date, params double[] values)
        {
            var body = new Body { Account = account, EntryDate = date };
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] != 0)
                {
                    body.Measurements.Add(new Measurement { Value = values[i], MeasurementType = new MeasurementType { MeasurementTypeId = i + 1 } });
                }
            }
            return body;
        }

        private static IQueryable<T> Saved<T>() where T : class
        {
            return new Data.EntityModelFactory().GetRepository<T>().Entities;
        }

        private Account CreateAccount(string userName)
        {
            var db = new EntityModelFactory().Model;
            var account = Internal.Account.CreateAccount(0, userName, new DateTime(1980, 1, 1), "dd-MM-yyyy");
            account.UnitOfLength = db.UnitOfLengthSet.First(u => u.Unit == "cm");
            account.UnitOfWeight = db.UnitOfWeightSet.First(u => u.Unit == "lb");
            account.PrimaryMeasurementType = db.MeasurementTypeSet.First(t => t.MeasurementTypeId == 1);
            account.SecondaryMeasurementType = db.MeasurementTypeSet.First(t => t.MeasurementTypeId == 2);
            db.AddToAccountSet(account);
            db.SaveChanges();
            return Mapper.Map<Account>(account);
        }

        private int AddGoal(Account account, int typeId, double target, bool decreaseTo)
        {
            var db = new EntityModelFactory().Model;
            var goal = Internal.Goal.CreateGoal(0, DateTime.Now, target, decreaseTo, true);
            goal.AccountReference.EntityKey = new EntityKey("ActivateYourGlutesEntities.AccountSet", "AccountId", account.AccountId);
            goal.MeasurementTypeReference.EntityKey = new EntityKey("ActivateYourGlutesEntities.MeasurementTypeSet", "MeasurementTypeId", typeId);
            db.AddToGoalSet(goal);
            db.SaveChanges();
            return goal.GoalId;
        }
    }
}
