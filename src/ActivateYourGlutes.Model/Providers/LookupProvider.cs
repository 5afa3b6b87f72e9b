/*
 * Serves the lists of length and weight units, read from the shared context and mapped into
 * contract objects.
 */
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using ActivateYourGlutes.Model.Contracts;

namespace ActivateYourGlutes.Model.Providers
{
    public class LookupProvider : ProviderBase, ILookupProvider
    {
        public LookupProvider(IEntityModelFactory factory) : base(factory)
        {
        }

        public IEnumerable<UnitOfLength> UnitsOfLength
        {
            // Each read queries the table again, and it needs the AutoMapper maps from
            // ModelBootstrapper.Initialise to be set already.
            get { return Mapper.Map<List<Internal.UnitOfLength>, List<UnitOfLength>>(Db.UnitOfLengthSet.ToList()); }
        }

        public IEnumerable<UnitOfWeight> UnitsOfWeight
        {
            get { return Mapper.Map<List<Internal.UnitOfWeight>, List<UnitOfWeight>>(Db.UnitOfWeightSet.ToList());}
        }
    }
}
