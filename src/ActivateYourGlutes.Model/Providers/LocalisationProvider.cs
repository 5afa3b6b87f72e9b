using ActivateYourGlutes.Infrastructure;
using ActivateYourGlutes.Model.Contracts;

namespace ActivateYourGlutes.Model.Providers
{
    /// <summary>
    /// Holds one user's locale settings; they must be set before either unit is read.
    /// </summary>
    public class LocalisationProvider : ILocalisationProvider
    {
        private UserLocaleSettings _settings;

        /// <summary>
        /// Replaces any earlier settings; later unit reads use the new ones.
        /// </summary>
        public void SetUserLocaleSettings(UserLocaleSettings settings)
        {
            _settings = settings;
        }

        /// <summary>
        /// Gets the <see cref="UnitOfLength"/> against which measurement types should
        /// be represented for display
        /// </summary>
        public UnitOfLength UnitOfLength
        {
            get
            {
                // Reading before settings are set throws rather than returning null.
                if (_settings == null)
                {
                    throw new LocalisationException("User locale settings have not been set of the localisation provider");
                }
                return _settings.UnitOfLength;
            }
        }

        /// <summary>
        /// Gets the <see cref="UnitOfWeight"/> against which measurement types should
        /// be represented for display
        /// </summary>
        public UnitOfWeight UnitOfWeight
        {
            get
            {
                // Same check as UnitOfLength.
                if (_settings == null)
                {
                    throw new LocalisationException("User locale settings have not been set of the localisation provider");
                }
                return _settings.UnitOfWeight;
            }
        }
    }
}
