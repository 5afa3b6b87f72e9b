using System;

namespace ActivateYourGlutes.Infrastructure
{
    /// <summary>
    /// Raised when units are read before the user's locale settings are known.
    /// </summary>
    public class LocalisationException : Exception
    {
        public LocalisationException(string message) : base(message)
        {
        }
    }
}
