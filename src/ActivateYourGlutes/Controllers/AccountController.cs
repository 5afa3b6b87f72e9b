/*
 * Handles log on, registration, log off and the account page by handing the posted fields to the
 * account provider, which validates and stores them. Each post action calls the provider inside a
 * try block. A ValidationException has its errors copied into ModelState and the same view is
 * shown again. Success either sets the forms authentication cookie and redirects, or redisplays
 * the account page with a message. The lookup and measurement type providers supply the unit and
 * key indicator choices that the views list and that posted ids are matched against.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.Security;
using ActivateYourGlutes.Model;
using ActivateYourGlutes.Model.Contracts;
using ActivateYourGlutes.Model.Providers;
using ActivateYourGlutes.Payloads.Account;
using ActivateYourGlutes.Payloads.Shared;
using CommonServiceLocator;

namespace ActivateYourGlutes.Controllers
{
    /// <summary>
    /// Log on, registration, log off and the account page.
    /// </summary>
    public class AccountController : Controller
    {
        /// <summary>
        /// These three are resolved when the controller is built, so the service locator must
        /// already be set, as Application_Start does. With the request-scoped ProviderLocator they
        /// share one entity context for the whole request.
        /// </summary>
        private readonly IAccountProvider _accountProvider = ServiceLocator.Current.GetInstance<IAccountProvider>();
        private readonly ILookupProvider _lookupProvider = ServiceLocator.Current.GetInstance<ILookupProvider>();
        private readonly IMeasurementTypeProvider _measurementTypeProvider = ServiceLocator.Current.GetInstance<IMeasurementTypeProvider>();

        public ActionResult LogOn()
        {
            return View();
        }

        [HttpPost]
        public ActionResult LogOn(string userName, string password)
        {
            try
            {
                // Throws ValidationException for empty fields or a wrong name or password, so the
                // cookie below is set only when this returns.
                _accountProvider.ValidateLogOn(userName, password);
            }
            catch (ValidationException e)
            {
                e.AddToModelState(ModelState);
                return View();
            }
            // Passing false makes a session cookie rather than a persistent one.
            FormsAuthentication.SetAuthCookie(userName, false);
            return RedirectTo("Index");
        }

        public ActionResult LogOff()
        {
            FormsAuthentication.SignOut();
            return RedirectTo("LogOn");
        }

        public ActionResult Register()
        {
            // The defaults of 0 select no unit unless one has id 0.
            return View(Units());
        }

        [HttpPost]
        public ActionResult Register(string userName, string email, string password, string confirmPassword, bool acceptTerms,
            DateTime? dateOfBirth, int unitOfLengthId, int unitOfWeightId, string dateFormat)
        {
            try
            {
                // Validation runs first and rejects a missing date of birth, so dateOfBirth.Value
                // is only reached with a value. Create can still throw ValidationException for a
                // taken name or email or a future date. An id that matches no unit makes First
                // throw InvalidOperationException, which the catch below does not handle.
                _accountProvider.ValidateRegistration(userName, email, password, confirmPassword, acceptTerms, dateOfBirth);
                _accountProvider.Create(userName, password, email, dateOfBirth.Value,
                    _lookupProvider.UnitsOfLength.First(u => u.UnitOfLengthId == unitOfLengthId),
                    _lookupProvider.UnitsOfWeight.First(u => u.UnitOfWeightId == unitOfWeightId), dateFormat);
            }
            catch (ValidationException e)
            {
                e.AddToModelState(ModelState);
                return View(Units());
            }
            FormsAuthentication.SetAuthCookie(userName, false);
            return RedirectTo("Index");
        }

        [Authorize]
        public ActionResult Index()
        {
            return View(IndexPayload(null));
        }

        [Authorize, HttpPost]
        public ActionResult Index(string email, DateTime? dateOfBirth, int unitOfLengthId, int unitOfWeightId, int[] keyIndicators)
        {
            // The account and its types are read before the try so that the posted key indicator
            // ids are matched only against types this account may use.
            var account = _accountProvider.CurrentAccount(User);
            var types = _measurementTypeProvider.MeasurementTypes(account);
            // When no indicator is ticked no array is posted, so null becomes an empty list. The
            // ids keep their posted order, which decides primary and secondary. An unknown id
            // makes First throw outside the catch.
            try
            {
                // A missing date is left to the account's own rule, which requires one.
                _accountProvider.UpdateAccount(account, email, dateOfBirth ?? DateTime.MinValue,
                    _lookupProvider.UnitsOfLength.First(u => u.UnitOfLengthId == unitOfLengthId),
                    _lookupProvider.UnitsOfWeight.First(u => u.UnitOfWeightId == unitOfWeightId),
                    (keyIndicators ?? new int[0]).Select(id => types.First(t => t.MeasurementTypeId == id)).ToList());
            }
            catch (ValidationException e)
            {
                e.AddToModelState(ModelState);
                return View(IndexPayload(null));
            }
            return View(IndexPayload("Your account has been updated"));
        }

        private IndexPayload IndexPayload(string success)
        {
            var account = _accountProvider.CurrentAccount(User);
            // Starts from the unit lists with the account's current units selected, then fills in
            // the rest from the same account.
            var payload = Units(account.UnitOfLength.UnitOfLengthId, account.UnitOfWeight.UnitOfWeightId);
            payload.Account = account;
            payload.Email = _accountProvider.EmailForAccount(account);
            payload.Success = success;
            payload.LocaleSettings = new UserLocaleSettings
            {
                DateFormat = account.LocalDateFormat,
                UnitOfLength = account.UnitOfLength,
                UnitOfWeight = account.UnitOfWeight
            };
            // SelectedTypes drops a missing primary or secondary indicator, so an account with one
            // key indicator gets a one-item list.
            payload.HorizontalMeasurementTypesPayload = new HorizontalMeasurementTypesPayload
            {
                IncludeButton = true,
                MeasurementTypes = _measurementTypeProvider.MeasurementTypes(account),
                SelectedTypes = new[] { account.PrimaryMeasurementType, account.SecondaryMeasurementType }.Where(t => t != null).ToList()
            };
            return payload;
        }

        /// <summary>
        /// A payload holding the units to choose from, with the given ones selected.
        /// </summary>
        private IndexPayload Units(int unitOfLengthId = 0, int unitOfWeightId = 0)
        {
            // Each call builds fresh lists from the lookup provider. Value holds the unit id as
            // text, which binds back to unitOfLengthId and unitOfWeightId on post.
            return new IndexPayload
            {
                UnitsOfLength = _lookupProvider.UnitsOfLength.Select(u => new SelectListItem
                    { Text = u.Description, Value = u.UnitOfLengthId.ToString(), Selected = u.UnitOfLengthId == unitOfLengthId }).ToList(),
                UnitsOfWeight = _lookupProvider.UnitsOfWeight.Select(u => new SelectListItem
                    { Text = u.Description, Value = u.UnitOfWeightId.ToString(), Selected = u.UnitOfWeightId == unitOfWeightId }).ToList()
            };
        }

        private ActionResult RedirectTo(string action)
        {
            // Builds the route values for the named action of the Account controller, with an
            // empty area, and redirects by route.
            return RedirectToRoute(new T4MVC_ActionResult("", "Account", action).RouteValueDictionary);
        }
    }
}
