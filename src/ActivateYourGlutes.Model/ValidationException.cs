/*
 * An exception that carries error messages keyed by field name, raised for invalid input and able
 * to copy them into an MVC ModelStateDictionary, with or without a key prefix.
 */
using System.Collections.Specialized;
using System.Web.Mvc;

namespace ActivateYourGlutes.Model
{
	public class ValidationException : System.Exception
	{
		private readonly NameValueCollection _errors;

		public ValidationException(NameValueCollection errors)
		{
			_errors = errors;
		}

		public ValidationException(string key, string value)
		{
			_errors = new NameValueCollection { { key, value } };
		}

		public NameValueCollection Errors
		{
			get { return _errors; }
		}

		public void AddToModelState(ModelStateDictionary modelState, string prefix)
		{
			foreach (var key in _errors.Keys)
			{
				// GetValues returns every message stored under the key, so repeated keys each add
				// their own model error; with prefix "Model" and key "Description" the entry key
				// is "Model.Description".
				foreach (var value in _errors.GetValues(key.ToString()))
				{
					modelState.AddModelError(string.Format("{0}.{1}", prefix, key), value);
				}
			}
		}

		public void AddToModelState(ModelStateDictionary modelState)
		{
			foreach (var key in _errors.Keys)
			{
				foreach (var value in _errors.GetValues(key.ToString()))
				{
					modelState.AddModelError(key.ToString(), value);
				}
			}
		}
	}
}
