/*
 * Adds validation to the Account entity, collecting each failed check as a message keyed by
 * property name; an empty collection means the account is valid.
 */
using System;
using System.Collections.Specialized;

namespace ActivateYourGlutes.Model.Internal
{
    public partial class Account
    {
        public NameValueCollection Validate()
        {
            var errors = new NameValueCollection();

            if (String.IsNullOrEmpty(Username))
            {
                errors.Add("Username", "Username is required");
            }

            // An unassigned DateTime holds DateTime.MinValue, so that value counts as missing.
            if (DateOfBirth == DateTime.MinValue)
            {
                errors.Add("DateOfBirth", "Date of birth is required");
            }

            if (DateOfBirth >= DateTime.Now)
            {
                errors.Add("DateOfBirth", "Date of birth must be in the past");
            }

            return errors;
        }
    }
}
