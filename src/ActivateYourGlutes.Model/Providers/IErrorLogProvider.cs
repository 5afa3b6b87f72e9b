/*
 * Declares paging, lookup and removal of logged errors, with the acting account passed to every
 * call except TotalLogItems, which counts without one.
 */
namespace ActivateYourGlutes.Model.Providers
{
    using System.Collections.Generic;
    using Contracts;

    public interface IErrorLogProvider
    {
        IEnumerable<Error> LogItems(Account accessingAccount, int offset, int pageSize);
        int TotalLogItems();
        void Clear( Account deletingAccount );
        void Delete(Account deletingAccount, int errorLogItemId);
        Error GetLogItemById(Account accessingAccount, int id);
    }
}
