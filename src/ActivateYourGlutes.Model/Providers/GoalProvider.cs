using System;
using System.Collections.Generic;
using System.Data.Entity.Core;
using System.Linq;
using ActivateYourGlutes.Infrastructure;
using ActivateYourGlutes.Model.Contracts;
using AutoMapper;
using CommonServiceLocator;

using EntityModel = ActivateYourGlutes.Model.Internal;

namespace ActivateYourGlutes.Model.Providers
{
    public class GoalProvider : ProviderBase, IGoalProvider
    {
        public GoalProvider(IEntityModelFactory factory)
            : base(factory)
        {
        }

        /// <summary>
        /// Achieved goals, the most recently achieved first.
        /// </summary>
        public IEnumerable<Goal> RecentlyAchievedGoals(Account account)
        {
            var goals = Db.GoalSet.Include("MeasurementType")
                .Where(g => g.Account.AccountId == account.AccountId && g.AchievedOn != null)
                .OrderByDescending(g => g.AchievedOn).ToList();
            return Mapper.Map<List<EntityModel.Goal>, List<Goal>>(goals);
        }

        /// <summary>
        /// Active goals that have not been achieved yet.
        /// </summary>
        public IEnumerable<Goal> ActiveGoals(Account account)
        {
            var goals = Db.GoalSet.Include("MeasurementType")
                .Where(g => g.Account.AccountId == account.AccountId && g.Active && g.AchievedOn == null).ToList();
            return Mapper.Map<List<EntityModel.Goal>, List<Goal>>(goals);
        }

        /// <summary>
        /// The goal's TargetValue is in the units of the given settings; it is stored in kilograms or
        /// metres.
        /// </summary>
        public void Add(Goal goal, Account account, UserLocaleSettings settings)
        {
            // The measurement type converts through the scope's localisation provider, so that
            // provider is given the settings the value was entered in.
            ServiceLocator.Current.GetInstance<ILocalisationProvider>().SetUserLocaleSettings(settings);
            var measurementType = Db.MeasurementTypeSet.Where(mt => mt.MeasurementTypeId == goal.MeasurementType.MeasurementTypeId).First();

            var internalGoal = new EntityModel.Goal
                {
                    TargetValue = measurementType.DelocaliseValue(goal.TargetValue),
                    DecreaseTo = goal.DecreaseTo,
                    TargetDate = goal.TargetDate,
                    CreatedOn = DateTime.Now,
                    Active = true
                };
            internalGoal.AccountReference.EntityKey = new EntityKey("ActivateYourGlutesEntities.AccountSet", "AccountId", account.AccountId);
            // Relating the new goal to the attached measurement type adds it to the context.
            internalGoal.MeasurementType = measurementType;

            // Validate the values
            var errors = internalGoal.Validate();
            if (errors.Count > 0)
            {
                Db.Detach(internalGoal);
                throw new ValidationException(errors);
            }

            Db.SaveChanges();
        }

        public Goal Template(Account account)
        {
            return new Goal { Account = account, CreatedOn = DateTime.Now, Active = true };
        }

        public Goal GetGoalById(Account requestingAccount, int id)
        {
            return Mapper.Map<EntityModel.Goal, Goal>(OwnGoal(requestingAccount, id));
        }

        public void Deactivate(Account deactivatingAccount, Goal goal)
        {
            OwnGoal(deactivatingAccount, goal.GoalId).Active = false;
            Db.SaveChanges();
        }

        /// <summary>
        /// The goal with the given id; First throws for an unknown id, and a goal of another
        /// account is refused.
        /// </summary>
        private EntityModel.Goal OwnGoal(Account account, int id)
        {
            var goal = Db.GoalSet.Include("Account").Include("MeasurementType").Where(g => g.GoalId == id).First();
            if (goal.Account.AccountId != account.AccountId)
            {
                throw new AuthorizationException("You do not have rights to this goal");
            }
            return goal;
        }
    }
}
