/*
 * Exercises the goal provider over a fresh database. Template gives a goal tied to the account.
 * Add validates the goal through its measurement type and stores the target converted into storage
 * units using the given locale settings. ActiveGoals and RecentlyAchievedGoals filter and order
 * what was stored. Reads and deactivation by an account other than the owner throw
 * AuthorizationException.
 */
using System;
using System.Linq;
using ActivateYourGlutes.Infrastructure;
using ActivateYourGlutes.Model;
using ActivateYourGlutes.Model.Contracts;
using ActivateYourGlutes.Model.Providers;
using Xunit;

namespace ActivateYourGlutes.Tests
{
    public class GoalProviderTests : DatabaseTest
    {
        [Fact]
        public void AddStoresTheTargetInStorageUnits()
        {
            var ann = CreateAccount("ann", weightUnit: "lb");
            var goals = Get<IGoalProvider>();
            var weight = Get<IMeasurementTypeProvider>().MeasurementTypes(ann).Single(t => t.Description == "Weight");
            var goal = goals.Template(ann);
            Assert.Same(ann, goal.Account);
            goal.MeasurementType = weight;
            goal.TargetValue = 150;
            goal.DecreaseTo = true;
            goal.TargetDate = new DateTime(2030, 1, 1);

            goals.Add(goal, ann, new UserLocaleSettings { UnitOfWeight = ann.UnitOfWeight });

            var stored = Get<IEntityModelFactory>().Model.GoalSet.Single();
            // Ann enters 150 lb. The stored value is 150 × 0.45359237 = 68.0388555 kg, checked to
            // nine places.
            Assert.Equal(150 * 0.45359237, stored.TargetValue, 9);
            Assert.True(stored.Active && stored.DecreaseTo);
            Assert.Equal(new DateTime(2030, 1, 1), stored.TargetDate);
            // CreatedOn is stamped with the current time when the goal is added.
            Assert.True((DateTime.Now - stored.CreatedOn).TotalMinutes < 1);
            var active = goals.ActiveGoals(ann).Single();
            Assert.Equal("Weight", active.MeasurementType.Description);
            Assert.Equal(stored.GoalId, goals.GetGoalById(ann, active.GoalId).GoalId);
        }

        [Fact]
        public void AddRefusesAnInvalidTargetAndSavesNothingOfIt()
        {
            var ann = CreateAccount("ann");
            var goals = Get<IGoalProvider>();
            var bodyFat = Get<IMeasurementTypeProvider>().MeasurementTypes(ann).Single(t => t.Description == "Body fat");

            // A body fat target of 101 is outside 1–100. The single error is keyed "MT_" plus the
            // type id.
            var errors = Assert.Throws<ValidationException>(() => goals.Add(new Goal { MeasurementType = bodyFat, TargetValue = 101 }, ann, new UserLocaleSettings())).Errors;
            Assert.Equal("MT_" + bodyFat.MeasurementTypeId, errors.AllKeys.Single());
            goals.Add(new Goal { MeasurementType = bodyFat, TargetValue = 15 }, ann, new UserLocaleSettings());
            // The refused goal left nothing behind, so the later goal is the only row. A
            // percentage target is stored unchanged as 15.
            Assert.Equal(15, Get<IEntityModelFactory>().Model.GoalSet.Single().TargetValue);
        }

        [Fact]
        public void ActiveGoalsLeaveOutAchievedAndInactiveOnesAndAchievedComeNewestFirst()
        {
            var ann = CreateAccount("ann");
            var goals = Get<IGoalProvider>();
            var bodyFat = Get<IMeasurementTypeProvider>().MeasurementTypes(ann).Single(t => t.Description == "Body fat");
            foreach (var target in new[] { 10, 11, 12, 13 })
            {
                goals.Add(new Goal { MeasurementType = bodyFat, TargetValue = target }, ann, new UserLocaleSettings());
            }
            // Sorting by target gives 10, 11, 12, 13. Goals 10 and 11 are marked achieved, 12 is
            // deactivated, and only 13 stays active.
            var stored = Get<IEntityModelFactory>().Model.GoalSet.OrderBy(g => g.TargetValue).ToList();
            stored[0].AchievedOn = new DateTime(2020, 1, 1);
            stored[1].AchievedOn = new DateTime(2021, 1, 1);
            Get<IEntityModelFactory>().Model.SaveChanges();
            goals.Deactivate(ann, goals.GetGoalById(ann, stored[2].GoalId));

            Assert.Equal(new[] { 13.0 }, goals.ActiveGoals(ann).Select(g => g.TargetValue));
            // Achieved goals are listed by achievement date, newest first: 11 (2021) before 10
            // (2020).
            Assert.Equal(new[] { 11.0, 10.0 }, goals.RecentlyAchievedGoals(ann).Select(g => g.TargetValue));
            // A newly created account sees none of ann's goals.
            Assert.Empty(goals.ActiveGoals(CreateAccount("bob")));
        }

        [Fact]
        public void OnlyTheOwnerReadsOrDeactivatesAGoal()
        {
            var ann = CreateAccount("ann");
            var bob = CreateAccount("bob");
            var goals = Get<IGoalProvider>();
            var bodyFat = Get<IMeasurementTypeProvider>().MeasurementTypes(ann).Single(t => t.Description == "Body fat");
            goals.Add(new Goal { MeasurementType = bodyFat, TargetValue = 15 }, ann, new UserLocaleSettings());
            var goal = goals.ActiveGoals(ann).Single();

            Assert.Throws<AuthorizationException>(() => goals.GetGoalById(bob, goal.GoalId));
            Assert.Throws<AuthorizationException>(() => goals.Deactivate(bob, goal));
            // The refused Deactivate left the stored goal active.
            Assert.True(Get<IEntityModelFactory>().Model.GoalSet.Single().Active);
        }
    }
}
