/*
 * Declares the goal operations: listing recently achieved and active goals for an account, adding
 * a goal with the caller's locale settings, building a template, fetching one by id and
 * deactivating one.
 */
namespace ActivateYourGlutes.Model.Providers
{
    using System.Collections.Generic;
    using Contracts;

    public interface IGoalProvider: IProviderBase
    {
        IEnumerable<Goal> RecentlyAchievedGoals(Account account);
        IEnumerable<Goal> ActiveGoals(Account account);

        void Add(Goal goal, Account account, UserLocaleSettings settings);
        Goal Template(Account account);
        Goal GetGoalById(Account requestingAccount, int id);
        void Deactivate(Account deactivatingAccount, Goal goal);
    }
}
