/*
 * Gives data providers a base over entity type T. The constructor takes one repository for T from
 * the factory and keeps the factory, so subclasses can fetch repositories for other entity types
 * through it. Subclasses also get a reflection helper that copies named property values between
 * objects, and a query for the measurement types an account can see.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using ActivateYourGlutes.Data;
using ActivateYourGlutes.Data.Model;
using ActivateYourGlutes.Infrastructure;

using ServiceModel = ActivateYourGlutes.Model.Contracts;

namespace ActivateYourGlutes.Services.Implementation

{
    public class ProviderBase<T> : Model.Providers.IProviderBase where T : class
    {
        private readonly IRepository<T> _repository;
        private readonly IEntityModelFactory _repositoryFactory; 

        protected ProviderBase(IEntityModelFactory factory)
        {
            _repository = factory.GetRepository<T>();
            _repositoryFactory=factory;
        }

        protected IRepository<T> Repository
        {
            get { return _repository; }
        }

        /// <summary>
        /// Hands the factory this provider's own repository along with the requested type T2.
        /// </summary>
        protected IRepository<T2> GetRepository<T2>() where T2:class
        {
            return _repositoryFactory.GetRepository<T2>(Repository);
        }

        protected void TryUpdateModel(object destination, object source, string[] properties)
        {
            if (destination == null) throw new ArgumentNullException("destination");
            if (source == null) throw new ArgumentNullException("source");
            // An empty list counts as missing, so callers must name at least one property.
            if (properties == null || properties.Length == 0) throw new ArgumentNullException("properties");

            Type destinationType = destination.GetType();
            Type sourceType = source.GetType();

            foreach (string propertyName in properties)
            {
                var destinationProperty = destinationType.GetProperty(propertyName);
                var sourceProperty = sourceType.GetProperty(propertyName);

                if (destinationProperty == null || sourceProperty == null)
                {
                    throw new Model.ModelException("Source and/or destination properties do not exist");
                }

                // Types must match exactly; for example, an int source property and a nullable int
                // destination property throw.
                if (destinationProperty.PropertyType != sourceProperty.PropertyType)
                {
                    throw new Model.ModelException("Properties exist on both source and destination but are of differing types");
                }

                // Properties are copied one at a time in the given order, so a failure on a later
                // name leaves the earlier ones already written.
                destinationProperty.SetValue(destination, sourceProperty.GetValue(source, null), null);
            }
        }

        protected List<MeasurementType> GetMeasurementTypes(ServiceModel.Account forAccount)
        {
            var mtRepository = _repositoryFactory.GetRepository<MeasurementType>(Repository);
            // Keeps the types that have no owner plus those owned by the given account.
            return mtRepository.EagerlyLoadedEntities("Owner")
                              .Where(mt => mt.Owner == null || mt.Owner.AccountId == forAccount.AccountId)
                              .ToList();
        }
    }
}
