using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ActivateYourGlutes.Infrastructure.MembershipServices;
using ActivateYourGlutes.Model;
using ActivateYourGlutes.Model.Contracts;
using ActivateYourGlutes.Model.Providers;
using AutoMapper;
using CommonServiceLocator;

namespace ActivateYourGlutes.Services.Implementation
{
    /// <summary>
    /// The program's common service locator, used by the site, the example and the tests alike. It
    /// hands out the real providers; within one scope (a web request, a run of the example, a
    /// test) each service is made once, so every provider shares one entity context and one
    /// LocalisationProvider.
    /// </summary>
    public class ProviderLocator : ServiceLocatorImplBase
    {
        private readonly Func<IDictionary> _scope;
        private readonly Dictionary<Type, Func<object>> _services;

        /// <param name="scope">The dictionary that holds this scope's services.</param>
        public ProviderLocator(Func<IDictionary> scope)
        {
            _scope = scope;
            _services = new Dictionary<Type, Func<object>>
            {
                { typeof(IEntityModelFactory), () => new EntityModelFactory() },
                { typeof(ILocalisationProvider), CurrentUserLocalisation },
                { typeof(ILookupProvider), () => new LookupProvider(GetInstance<IEntityModelFactory>()) },
                { typeof(IMeasurementTypeProvider), () => new MeasurementTypeProvider(GetInstance<IEntityModelFactory>()) },
                { typeof(Data.IEntityModelFactory), () => new Data.EntityModelFactory() },
                { typeof(IBodyProvider), () => new BodyProvider(GetInstance<Data.IEntityModelFactory>()) },
                { typeof(IMembershipService), () => new AccountMembershipService() },
                { typeof(IAccountProvider), () => new AccountProvider(GetInstance<IEntityModelFactory>(), GetInstance<IMembershipService>()) },
                { typeof(IErrorLogProvider), () => new ErrorLogProvider(GetInstance<IEntityModelFactory>(), GetInstance<IMembershipService>()) },
                { typeof(IGoalProvider), () => new GoalProvider(GetInstance<IEntityModelFactory>()) },
            };
        }

        /// <summary>
        /// Outside the site (the example, the tests), shows this domain to Mono's System.Web as a
        /// hosted application in the program's folder: unhosted, it reads no App.config for
        /// membership and roles and, once started, hides it from ConfigurationManager too. The
        /// program's folder holds a copy of App.config as Web.config.
        /// </summary>
        public static void ShowAsHostedApplication()
        {
            var domain = AppDomain.CurrentDomain;
            domain.SetData(".appPath", domain.BaseDirectory);
            domain.SetData(".appVPath", "/");
            domain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            var instances = _scope();
            var instance = instances[serviceType];
            if (instance == null)
            {
                Func<object> create;
                if (!_services.TryGetValue(serviceType, out create))
                {
                    throw new ActivationException("No service is known for " + serviceType);
                }
                instance = create();
                instances[serviceType] = instance;
            }
            return instance;
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return _services.ContainsKey(serviceType) ? new[] { GetInstance(serviceType) } : Enumerable.Empty<object>();
        }

        /// <summary>
        /// A LocalisationProvider holding the settings of the signed-in user, if there is one.
        /// </summary>
        private object CurrentUserLocalisation()
        {
            var localisation = new LocalisationProvider();
            var user = Thread.CurrentPrincipal;
            if (user != null && user.Identity.IsAuthenticated)
            {
                var account = new InternalAccountProvider(GetInstance<IEntityModelFactory>()).InternalCurrentAccount(user);
                if (account != null)
                {
                    localisation.SetUserLocaleSettings(new UserLocaleSettings
                    {
                        DateFormat = account.LocalDateFormat,
                        UnitOfLength = Mapper.Map<UnitOfLength>(account.UnitOfLength),
                        UnitOfWeight = Mapper.Map<UnitOfWeight>(account.UnitOfWeight)
                    });
                }
            }
            return localisation;
        }
    }
}
