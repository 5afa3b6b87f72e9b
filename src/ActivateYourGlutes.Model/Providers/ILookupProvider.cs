/*
 * Lists every selectable unit of length and of weight, such as those passed when an account is
 * created.
 */
namespace ActivateYourGlutes.Model.Providers
{
    using System.Collections.Generic;
    using Contracts;

    public interface ILookupProvider
    {
        IEnumerable<UnitOfLength> UnitsOfLength { get; }
        IEnumerable<UnitOfWeight> UnitsOfWeight { get; }
    }
}
