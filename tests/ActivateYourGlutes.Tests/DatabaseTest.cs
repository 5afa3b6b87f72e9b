using System;
using System.Collections;
using System.IO;
using System.Security.Principal;
using System.Threading;
using ActivateYourGlutes.Model;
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

        public void Dispose()
        {
            Directory.Delete(_dataDirectory, true);
        }
    }
}
