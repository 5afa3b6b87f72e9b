/*
 * Reads, counts and deletes stored error log entries, and maps each stored ErrorLog row to an
 * Error through AutoMapper. Every method except TotalLogItems passes its account to
 * AuthorizeAccountAsAdministrator before it touches Db. Deletions take effect only when
 * SaveChanges runs.
 */
using System.Collections.Generic;
using System.Linq;
using ActivateYourGlutes.Infrastructure.MembershipServices;
using ActivateYourGlutes.Model.Contracts;
using AutoMapper;

namespace ActivateYourGlutes.Model.Providers
{
    public class ErrorLogProvider : MembershipProviderBase, IErrorLogProvider
    {
        public ErrorLogProvider(IEntityModelFactory factory, IMembershipService service)
            : base(factory, service)
        {
        }

        public IEnumerable<Error> LogItems(Account accessingAccount, int offset, int pageSize)
        {
            AuthorizeAccountAsAdministrator(accessingAccount);

            // Entries are sorted newest first before paging, so offset 20 with pageSize 10 gives
            // the 21st to 30th newest. ToList runs the query before the mapping.
            var errorLogs =
                Db.ErrorLogSet.OrderByDescending(e => e.Date).Skip(offset).Take(pageSize).ToList();
            return Mapper.Map<IEnumerable<Internal.ErrorLog>, IEnumerable<Error>>(errorLogs);
        }
        
        public int TotalLogItems()
        {
            return Db.ErrorLogSet.Count();
        }

        public void Clear(Account deletingAccount)
        {
            AuthorizeAccountAsAdministrator(deletingAccount);

            // ToList loads every entry first, so the loop deletes from a list and not from the
            // live query. A single SaveChanges then commits all the deletions.
            foreach (var errorLog in Db.ErrorLogSet.ToList())
            {
                Db.DeleteObject(errorLog);
            }
            Db.SaveChanges();
        }

        public void Delete(Account deletingAccount, int errorLogItemId)
        {
            AuthorizeAccountAsAdministrator(deletingAccount);

            var errorLogItem = Db.ErrorLogSet.Where(logitem => logitem.Id == errorLogItemId).FirstOrDefault();
            // An unknown id is ignored and nothing is saved.
            if (errorLogItem != null)
            {
                Db.DeleteObject(errorLogItem);
                Db.SaveChanges();
            }
        }

        public Error GetLogItemById(Account accessingAccount, int id)
        {
            AuthorizeAccountAsAdministrator(accessingAccount);

            // First throws InvalidOperationException when no entry has this id, unlike Delete,
            // which skips a missing entry.
            var errorLogItem = Db.ErrorLogSet.Where(logitem => logitem.Id == id).First();
            return Mapper.Map<Internal.ErrorLog, Error>(errorLogItem);
        }
    }
}
