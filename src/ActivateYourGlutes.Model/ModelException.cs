/*
 * The exception the model throws when a value or a property mapping can't be handled.
 */
using System;

namespace ActivateYourGlutes.Model
{
    public class ModelException : Exception
    {
        public ModelException()
        {
        }

        public ModelException(string message) : base(message)
        {
        }
    }
}
