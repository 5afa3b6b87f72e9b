/*
 * Declares measurement type lookup for an account, the fixed list of value kinds, and adding,
 * fetching and deleting types, each tied to an acting account.
 */
namespace ActivateYourGlutes.Model.Providers
{
    using System.Collections.Generic;
    using Contracts;

    public interface IMeasurementTypeProvider : IProviderBase
    {
        List<MeasurementType> MeasurementTypes(Account forAccount);
        List<MeasurementTypeValueType> ValueTypes();
        void AddToAccount(Account account, MeasurementType measurementType);
        MeasurementType GetById(Account accessingAccount, int id);
        void Delete(Account accessingAccount, int id);
    }
}
