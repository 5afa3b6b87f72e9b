using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using ActivateYourGlutes.Infrastructure.MembershipServices;
using ActivateYourGlutes.Model;
using ActivateYourGlutes.Model.Providers;
using ActivateYourGlutes.Services.Implementation;
using CommonServiceLocator;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ActivateYourGlutes.Tests
{
    /// <summary>
    /// Each test starts from fresh database files made from the shipped schemas, with the
    /// program's own service locator set as it is at the site's start.
    /// </summary>
    public abstract class DatabaseTest : IDisposable
    {
        static DatabaseTest()
        {
            ProviderLocator.ShowAsHostedApplication();
            ModelBootstrapper.Initialise(BodyProvider.CreateMaps);
        }

        private readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ActivateYourGlutes.Tests." + Guid.NewGuid());

        protected DatabaseTest()
        {
            Directory.CreateDirectory(_dataDirectory);
            AppDomain.CurrentDomain.SetData("DataDirectory", _dataDirectory);
            ModelBootstrapper.CreateDatabases();
            SignIn(null);
        }

        /// <summary>
        /// Starts a new scope, as a new web request does, for the given user (null: nobody).
        /// </summary>
        protected void SignIn(string userName)
        {
            Thread.CurrentPrincipal = new GenericPrincipal(new GenericIdentity(userName ?? ""), new string[0]);
            var locator = new ProviderLocator(() => _scope);
            _scope = new Hashtable();
            ServiceLocator.SetLocatorProvider(() => locator);
        }

        private Hashtable _scope;

        protected T Get<T>()
        {
            return ServiceLocator.Current.GetInstance<T>();
        }

        /// <summary>
        /// Registers a user (password "secret1", e-mail userName@example.com) with the given units and
        /// returns its account; an administrator if asked.
        /// </summary>
        protected Model.Contracts.Account CreateAccount(string userName, string lengthUnit = "cm", string weightUnit = "kg", bool administrator = false)
        {
            var lookups = Get<ILookupProvider>();
            var accounts = Get<IAccountProvider>();
            accounts.Create(userName, "secret1", userName + "@example.com", new DateTime(1980, 5, 17),
                lookups.UnitsOfLength.Single(u => u.Unit == lengthUnit), lookups.UnitsOfWeight.Single(u => u.Unit == weightUnit), "dd-MM-yyyy");
            if (administrator)
            {
                Get<IMembershipService>().SetAdministrator(userName, true);
            }
            return accounts.CurrentAccount(new GenericPrincipal(new GenericIdentity(userName), new string[0]));
        }

        public void Dispose()
        {
            Directory.Delete(_dataDirectory, true);
        }
    }
}
