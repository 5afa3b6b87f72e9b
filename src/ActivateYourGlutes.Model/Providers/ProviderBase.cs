using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using ActivateYourGlutes.Model.Contracts;
using ActivateYourGlutes.Model.Internal;

namespace ActivateYourGlutes.Model.Providers
{
    /// <summary>
    /// Shared base for providers, holding the entity context from the factory.
    /// </summary>
    public class ProviderBase : IProviderBase
    {
        private readonly ActivateYourGlutesEntities _db;

        /// <summary>
        /// All providers built from the same factory share one entity context.
        /// </summary>
        protected ProviderBase(IEntityModelFactory factory)
        {
            _db = factory.Model;
        }

        protected ActivateYourGlutesEntities Db
        {
            get { return _db; }
        }

        /// <summary>
        /// A mimicked version of the Controller.TryUpdate function used to suck data from an
        /// object into a model but it has the ability to only deal with the <paramref name="properties"/>
        /// specified. This is useful if we don't want to map all properties on a Web entity into the 
        /// internal entity.
        /// </summary>
        protected void TryUpdateModel(object destination, object source, string[] properties)
        {
            if (destination == null)
            {
                throw new ArgumentNullException("destination");
            }

            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            if (properties == null || properties.Length == 0)
            {
                throw new ArgumentNullException("properties");
            }

            var destinationType = destination.GetType();
            var sourceType = source.GetType();

            foreach (var prop in properties)
            {
                var destinationTypeProp = destinationType.GetProperty(prop);
                var sourceTypeProp = sourceType.GetProperty(prop);

                // Every named property must exist on both sides; the loop stops at the first
                // failure, leaving earlier properties already copied.
                if(destinationTypeProp == null || sourceTypeProp == null)
                    throw new ModelException("Source and/or destination properties do not exist");

                // Types must match exactly; no conversion between, for example, int and int? is
                // attempted.
                if(destinationTypeProp.PropertyType != sourceTypeProp.PropertyType)
                    throw new ModelException("Properties exist on both source and destination but are of differing types");

                destinationTypeProp.SetValue(destination, sourceTypeProp.GetValue(source, null),null);
            }
        }

        /// <summary>
        /// Gets the measurement types for a specified <paramref name="forAccount"/>
        /// </summary>
        protected List<Internal.MeasurementType> GetMeasurementTypes(Contracts.Account forAccount)
        {
            // Returns the system types (no owner) together with the types this account defined.
            // Including the owner lets the filter and later reads see it without a second query.
            return Db.MeasurementTypeSet.Include("UserDefinedTypeOwner").Where(mt => mt.UserDefinedTypeOwner == null || mt.UserDefinedTypeOwner.AccountId == forAccount.AccountId).ToList();
        }
    }
}
