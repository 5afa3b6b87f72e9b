/*
 * Checks the display and formatting helpers on the contract types. Goals render as a sentence that
 * shows their dates only when they are set. Locale settings derive a date-time format and a jQuery
 * date format from the user's date format. Accounts format dates with their own pattern. Errors
 * report their level name and whether they carry exception details.
 */
using System;
using ActivateYourGlutes.Model.Contracts;
using Xunit;

namespace ActivateYourGlutes.Tests
{
    public class ContractTests
    {
        [Fact]
        public void GoalToStringDescribesTargetDateAndAchievement()
        {
            var goal = new Goal
            {
                DecreaseTo = true,
                TargetValue = 18.04,
                TargetDate = new DateTime(2027, 3, 1),
                AchievedOn = new DateTime(2027, 2, 2),
                MeasurementType = new MeasurementType { Description = "Body fat", Type = "P" }
            };
            var settings = new UserLocaleSettings { DateFormat = "dd-MM-yyyy" };

            // The target 18.04 is shown as "18%", and both dates use the settings' dd-MM-yyyy
            // pattern.
            Assert.Equal("Decrease Body fat to 18% by 01-03-2027 achieved on 02-02-2027", goal.ToString(settings));
            goal.DecreaseTo = false;
            goal.TargetDate = null;
            goal.AchievedOn = null;
            // With both dates null, the "by …" and "achieved on …" parts are dropped entirely.
            Assert.Equal("Increase Body fat to 18%", goal.ToString(settings));
        }

        [Fact]
        public void UserLocaleSettingsGiveTimeAndJQueryFormats()
        {
            var dayFirst = new UserLocaleSettings { DateFormat = "dd-MM-yyyy" };
            var monthFirst = new UserLocaleSettings { DateFormat = "MM-dd-yyyy" };

            Assert.Equal("dd-MM-yyyy HH:mm:ss", dayFirst.DateTimeFormat);
            // The .NET day and month tokens dd and MM become jQuery's dd and mm, and yyyy becomes
            // yy.
            Assert.Equal("dd-mm-yy", dayFirst.JQueryDateFormat);
            Assert.Equal("mm-dd-yy", monthFirst.JQueryDateFormat);
            // Settings with no DateFormat still yield the month-first jQuery pattern.
            Assert.Equal("mm-dd-yy", new UserLocaleSettings().JQueryDateFormat);
        }

        [Fact]
        public void AccountFormatsDatesWithItsOwnFormat()
        {
            var date = new DateTime(2026, 12, 14);
            Assert.Equal("14-12-2026", new Account { LocalDateFormat = "dd-MM-yyyy" }.FormatDate(date));
            // An account with no LocalDateFormat falls back to the plain DateTime.ToString()
            // output.
            Assert.Equal(date.ToString(), new Account().FormatDate(date));
        }

        [Fact]
        public void ErrorGivesItsLevelNameAndWhetherItHasDetails()
        {
            var error = new Error { ErrorLevel = ErrorLevelEnum.Warning, Exception = "" };
            Assert.Equal("Warning", error.FormattedErrorLevel);
            // An empty exception string counts as having no details; only non-empty text turns
            // HasExceptionDetails on.
            Assert.False(error.HasExceptionDetails);
            error.Exception = "System.Exception";
            Assert.True(error.HasExceptionDetails);
        }
    }
}
