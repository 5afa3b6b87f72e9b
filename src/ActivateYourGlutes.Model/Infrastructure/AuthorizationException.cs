using System;

namespace ActivateYourGlutes.Infrastructure
{
    /// <summary>
    /// Raised when an account asks for data or a function it has no rights to.
    /// </summary>
    public class AuthorizationException : Exception
    {
        public AuthorizationException(string message) : base(message)
        {
        }
    }
}
