/*
 * Checks the error log provider against rows written straight into the database. Administrators
 * can page, read, delete and clear the log. Other accounts get an AuthorizationException on all of
 * these, but anyone may count the rows. Entries come back newest first, and their text level is
 * mapped to ErrorLevelEnum.
 */
using System;
using System.Linq;
using ActivateYourGlutes.Infrastructure;
using ActivateYourGlutes.Model;
using ActivateYourGlutes.Model.Contracts;
using ActivateYourGlutes.Model.Internal;
using ActivateYourGlutes.Model.Providers;
using Xunit;

namespace ActivateYourGlutes.Tests
{
    public class ErrorLogProviderTests : DatabaseTest
    {
        /// <summary>
        /// Rows as log4net's AdoNetAppender writes them, one a day from 1 January 2020, oldest first.
        /// </summary>
        private void Log(params string[] levels)
        {
            var db = Get<IEntityModelFactory>().Model;
            for (var i = 0; i < levels.Length; i++)
            {
                // Each row is one day later than the previous one, so timestamp order matches
                // argument order. Id 0 is left for the store to assign.
                db.ErrorLogSet.AddObject(ErrorLog.CreateErrorLog(0, new DateTime(2020, 1, 1).AddDays(i), "1", levels[i], "test", "entry " + i));
            }
            db.SaveChanges();
        }

        [Fact]
        public void AdministratorsPageReadDeleteAndClearTheLog()
        {
            var admin = CreateAccount("admin", administrator: true);
            Log("INFO", "WARN", "FATAL", "DEBUG", "ERROR");
            var log = Get<IErrorLogProvider>();

            // Newest first, the rows are entries 4,3,2,1,0. The arguments 1 and 3 skip entry 4 and
            // return entries 3, 2 and 1.
            var page = log.LogItems(admin, 1, 3).ToList();
            Assert.Equal(new[] { "entry 3", "entry 2", "entry 1" }, page.Select(e => e.Message));
            Assert.Equal(new[] { ErrorLevelEnum.Error, ErrorLevelEnum.Fatal, ErrorLevelEnum.Warning }, page.Select(e => e.ErrorLevel).ToArray());
            Assert.Equal(5, log.TotalLogItems());
            // Ids are assigned consecutively, so entry 1's id minus one is entry 0, the "INFO"
            // row.
            var first = log.GetLogItemById(admin, page[2].Id - 1);
            Assert.Equal(ErrorLevelEnum.Info, first.ErrorLevel);
            Assert.Equal(new DateTime(2020, 1, 1), first.Timestamp);
            Assert.Throws<InvalidOperationException>(() => log.GetLogItemById(admin, 99));

            log.Delete(admin, first.Id);
            // Deleting an id that does not exist raises no error and removes nothing.
            log.Delete(admin, 99);
            Assert.Equal(4, log.TotalLogItems());
            log.Clear(admin);
            Assert.Equal(0, log.TotalLogItems());
        }

        [Fact]
        public void OthersMayOnlyCountTheLog()
        {
            var ann = CreateAccount("ann");
            Log("ERROR");
            var log = Get<IErrorLogProvider>();
            var id = Get<IEntityModelFactory>().Model.ErrorLogSet.Single().Id;

            Assert.Throws<AuthorizationException>(() => log.LogItems(ann, 0, 10));
            Assert.Throws<AuthorizationException>(() => log.GetLogItemById(ann, id));
            Assert.Throws<AuthorizationException>(() => log.Delete(ann, id));
            Assert.Throws<AuthorizationException>(() => log.Clear(ann));
            // TotalLogItems takes no account and still answers after every other call was refused.
            Assert.Equal(1, log.TotalLogItems());
        }
    }
}
