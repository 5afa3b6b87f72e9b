/*
 * Starts the site with a shell script on a free loopback port, waits for its log-on page to
 * answer, then drives it over HTTP. One cookie-keeping client is shared by all requests, so log-on
 * state carries from one request to the next within a test. xUnit builds a new instance for each
 * test, so each test gets its own site process, and Dispose stops that process group. One test
 * walks through registration, account changes and log-on. The other counts ErrorLog rows in the
 * SQLite database before and after a request that fails on the server.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace ActivateYourGlutes.Tests
{
    /// <summary>
    /// The built site as the README serves it, driven the way a browser drives it.
    /// </summary>
    public class WebSiteTests : IDisposable
    {
        private readonly Process _site;
        private readonly HttpClient _browser;

        public WebSiteTests()
        {
            // Port 0 lets the operating system pick a free port; the listener is stopped at once
            // so the site can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // The relative path climbs five directories from the test output directory.
            var script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../serve-site.sh");
            // setsid starts bash in a new session, so its process ID is also its process group ID,
            // which Dispose signals.
            var start = new ProcessStartInfo("setsid", "bash " + Path.GetFullPath(script)) { UseShellExecute = false };
            start.EnvironmentVariables["PORT"] = port.ToString();
            _site = Process.Start(start);
            // The cookie container keeps the log-on cookie, so later requests in a test are made
            // as the registered user.
            _browser = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
            {
                BaseAddress = new Uri("http://127.0.0.1:" + port)
            };
            // Up to 120 tries, 500 ms apart, is about a minute. Connection failures surface from
            // .Result as AggregateException and are retried. If the page never answers, the loop
            // just ends and the tests fail on their own requests.
            for (var tries = 0; tries < 120; tries++)
            {
                try
                {
                    if (_browser.GetAsync("/Account/LogOn").Result.StatusCode == HttpStatusCode.OK) return;
                }
                catch (AggregateException)
                {
                }
                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Fields alternate between name and value, and repeated names are all sent. An odd count
        /// throws at fields[i + 1]. The body is returned whatever the status code.
        /// </summary>
        private string Post(string path, params string[] fields)
        {
            var form = new List<KeyValuePair<string, string>>();
            for (var i = 0; i < fields.Length; i += 2)
            {
                form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            }
            return _browser.PostAsync(path, new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
        }

        [Fact]
        public void NewUserRegistersLogsOnAndChangesTheAccount()
        {
            // Eight hex digits of a GUID keep the user name unique from run to run, since the
            // database file persists.
            var name = "web" + Guid.NewGuid().ToString("N").Substring(0, 8);

            var empty = Post("/Account/Register", "userName", "", "email", "", "password", "", "confirmPassword", "",
                "dateOfBirth", "", "unitOfLengthId", "1", "unitOfWeightId", "1", "dateFormat", "dd-MM-yyyy", "acceptTerms", "false");
            Assert.Contains("validation-summary-errors", empty);

            var registered = Post("/Account/Register", "userName", name, "email", name + "@example.com", "password", "secret1",
                "confirmPassword", "secret1", "dateOfBirth", "1980-02-03", "unitOfLengthId", "2", "unitOfWeightId", "2",
                "dateFormat", "dd-MM-yyyy", "acceptTerms", "true");
            Assert.Contains("Your account: " + name, registered);
            // The date is posted as yyyy-MM-dd and shown in the chosen dd-MM-yyyy format:
            // 1980-02-03 becomes 03-02-1980.
            Assert.Contains("03-02-1980", registered);

            // This request relies on the cookie set by registering. keyIndicators is sent twice,
            // once with 2 and once with 1.
            var changed = Post("/Account/Index", "email", "new@example.com", "dateOfBirth", "1981-04-05",
                "unitOfLengthId", "1", "unitOfWeightId", "1", "keyIndicators", "2", "keyIndicators", "1");
            Assert.Contains("Your account has been updated", changed);
            Assert.Contains("new@example.com", changed);
            Assert.Contains("05-04-1981", changed);

            // A refused change is shown with the account as it is stored.
            var refusedChange = Post("/Account/Index", "email", "new@example.com", "dateOfBirth", "",
                "unitOfLengthId", "2", "unitOfWeightId", "2", "keyIndicators", "1");
            Assert.Contains("Date of birth is required", refusedChange);
            Assert.Contains("Born on 05-04-1981", refusedChange);
            // The label reflects unit 1, stored by the earlier change, not the refused 2 posted
            // here.
            Assert.Contains("Unit of weight (kg)", refusedChange);

            _browser.GetAsync("/Account/LogOff").Wait();
            var refused = Post("/Account/LogOn", "userName", name, "password", "wrong");
            Assert.Contains("validation-summary-errors", refused);
            Assert.Contains("Your account: " + name, Post("/Account/LogOn", "userName", name, "password", "secret1"));
        }

        [Fact]
        public void UnhandledErrorsAreWrittenToTheErrorLog()
        {
            var database = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../src/ActivateYourGlutes/App_Data/ActivateYourGlutes.db");
            // Each call opens a fresh connection, so it sees rows the site process has written
            // since the last call.
            Func<long> logged = () =>
            {
                using (var connection = new SQLiteConnection("data source=" + Path.GetFullPath(database)))
                using (var command = new SQLiteCommand("SELECT count(*) FROM ErrorLog WHERE Level = 'ERROR' AND Exception LIKE '%InvalidOperationException%'", connection))
                {
                    connection.Open();
                    return (long)command.ExecuteScalar();
                }
            };
            var before = logged();

            // A unit that is not offered fails past the form's validation.
            var response = _browser.PostAsync("/Account/Register", new FormUrlEncodedContent(new Dictionary<string, string>
            {
                { "userName", "nobody" }, { "email", "nobody@example.com" }, { "password", "secret1" }, { "confirmPassword", "secret1" },
                { "dateOfBirth", "1980-01-01" }, { "acceptTerms", "true" }, { "unitOfLengthId", "999" }, { "unitOfWeightId", "1" }
            })).Result;

            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            Assert.Equal(before + 1, logged());
        }

        public void Dispose()
        {
            // The script leads its own process group: nginx and the FastCGI host stop with it.
            Process.Start("kill", "-TERM -- -" + _site.Id).WaitForExit();
            // Waits for the script itself to exit before the client is disposed.
            _site.WaitForExit();
            _browser.Dispose();
        }
    }
}
