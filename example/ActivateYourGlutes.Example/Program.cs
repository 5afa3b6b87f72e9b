/*
 * Logs a body of measurements from the command line. It prepares the data folder, model maps and
 * databases, then builds a service locator whose providers come from the Hashtable scope. Next it
 * makes the named user the thread principal and registers the account if it is missing. It adds a
 * body built from the TYPE=VALUE arguments and prints the account's primary series and XML export.
 * It returns 2 for too few arguments, 1 for an unknown type or failed validation, and 0 on
 * success.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Text;
using System.Threading;
using ActivateYourGlutes.Model;
using ActivateYourGlutes.Model.Contracts;
using ActivateYourGlutes.Model.Providers;
using ActivateYourGlutes.Services.Implementation;
using CommonServiceLocator;

namespace ActivateYourGlutes.Example
{
    /// <summary>
    /// Logs one body of measurements for an account, registering the account first if it is
    /// missing, then prints the account's primary indicator series and its XML export:
    /// ActivateYourGlutes.Example.exe DATA_DIRECTORY USERNAME "TYPE=VALUE" ...
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The locator's lambda reads this field on each call, so assigning a new Hashtable later
        /// gives later lookups an empty scope.
        /// </summary>
        private static Hashtable _scope = new Hashtable();

        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: ActivateYourGlutes.Example.exe DATA_DIRECTORY USERNAME \"TYPE=VALUE\" ...");
                return 2;
            }
            Directory.CreateDirectory(args[0]);
            // Connection strings that use the |DataDirectory| placeholder then resolve to the full
            // path of the given folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", Path.GetFullPath(args[0]));
            ProviderLocator.ShowAsHostedApplication();
            ModelBootstrapper.Initialise(BodyProvider.CreateMaps);
            ModelBootstrapper.CreateDatabases();
            var locator = new ProviderLocator(() => _scope);
            ServiceLocator.SetLocatorProvider(() => locator);

            var user = new GenericPrincipal(new GenericIdentity(args[1]), new string[0]);
            Thread.CurrentPrincipal = user;
            var accounts = locator.GetInstance<IAccountProvider>();
            if (accounts.CurrentAccount(user) == null)
            {
                var lookups = locator.GetInstance<ILookupProvider>();
                // The new account takes the first unit of length and of weight from the lookups.
                accounts.Create(args[1], "example-password", args[1] + "@example.com", new DateTime(1990, 1, 1),
                    lookups.UnitsOfLength.First(), lookups.UnitsOfWeight.First(), "dd-MM-yyyy");
                var created = accounts.CurrentAccount(user);
                // Every value except the measurement types is passed back unchanged, so this call
                // only attaches the default types.
                accounts.UpdateAccount(created, args[1] + "@example.com", created.DateOfBirth, created.UnitOfLength,
                    created.UnitOfWeight, locator.GetInstance<IBodyProvider>().DefaultMeasurementTypes);
                Console.WriteLine("Registered {0}", args[1]);
                // A new scope, as a new request has, so that the units come from the new account.
                _scope = new Hashtable();
                accounts = locator.GetInstance<IAccountProvider>();
            }

            var account = accounts.CurrentAccount(user);
            var types = locator.GetInstance<IMeasurementTypeProvider>().MeasurementTypes(account);
            var body = new Body { Account = account, EntryDate = DateTime.Now };
            foreach (var argument in args.Skip(2))
            {
                var parts = argument.Split('=');
                // The type name is trimmed and compared ignoring case, so " WEIGHT =80" matches a
                // type described as "Weight".
                var type = types.FirstOrDefault(t => string.Equals(t.Description, parts[0].Trim(), StringComparison.OrdinalIgnoreCase));
                if (type == null)
                {
                    Console.Error.WriteLine("Unknown measurement type: {0}", parts[0]);
                    return 1;
                }
                // The invariant culture makes "80.5" parse the same on every machine locale.
                body.Measurements.Add(new Measurement { MeasurementType = type, LocalisedValue = double.Parse(parts[1], CultureInfo.InvariantCulture) });
            }

            var bodies = locator.GetInstance<IBodyProvider>();
            try
            {
                // A body that fails validation throws ValidationException, and nothing after this
                // point runs.
                bodies.Add(body);
            }
            catch (ValidationException e)
            {
                // Errors is read as a keyed collection, and the message stored under each key is
                // printed.
                foreach (string key in e.Errors)
                {
                    Console.Error.WriteLine(e.Errors[key]);
                }
                return 1;
            }

            var series = bodies.PrimaryIndicatorSeries(account);
            Console.WriteLine("{0} ({1}):", series.Title, account.PrimaryMeasurementType.Unit);
            foreach (var pair in series.Values)
            {
                Console.WriteLine("  {0}  {1}", pair.X, pair.Y);
            }
            using (var xml = new MemoryStream())
            {
                bodies.ToXml(account, xml);
                // The export is decoded as UTF-16, and a leading byte-order mark is trimmed before
                // printing.
                Console.WriteLine(Encoding.Unicode.GetString(xml.ToArray()).TrimStart('\uFEFF'));
            }
            return 0;
        }
    }
}
