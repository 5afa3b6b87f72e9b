/*
 * Exposes the current length and weight units and accepts the user's locale settings through a
 * setter method.
 */
namespace ActivateYourGlutes.Model.Providers
{
    using Contracts;

    public interface ILocalisationProvider
    {
        UnitOfLength UnitOfLength { get; }
        UnitOfWeight UnitOfWeight { get; }

        void SetUserLocaleSettings(UserLocaleSettings settings);
    }
}
