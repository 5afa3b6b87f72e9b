/*
 * Exercises validation on the internal model types. ValidationException copies every message into
 * MVC model state, optionally under a prefix. Accounts require a name and a past birth date.
 * Measurement types require a type and a description of up to 256 characters. Values are checked
 * by their type letter and reported under "MT_" plus the type id. Goals and measurements validate
 * their values through their type.
 */
using System;
using System.Collections.Specialized;
using System.Web.Mvc;
using ActivateYourGlutes.Model;
using ActivateYourGlutes.Model.Internal;
using Xunit;

namespace ActivateYourGlutes.Tests
{
    public class ValidationTests
    {
        [Fact]
        public void ValidationExceptionAddsEveryMessageToModelState()
        {
            // Email carries two messages, and both reach model state.
            var exception = new ValidationException(new NameValueCollection { { "Email", "a" }, { "Email", "b" }, { "_FORM", "c" } });
            var plain = new ModelStateDictionary();
            var prefixed = new ModelStateDictionary();

            exception.AddToModelState(plain);
            exception.AddToModelState(prefixed, "Account");

            Assert.Equal(2, plain["Email"].Errors.Count);
            Assert.Equal("c", plain["_FORM"].Errors[0].ErrorMessage);
            Assert.Equal(2, prefixed["Account.Email"].Errors.Count);
            // With a prefix, keys become "Account.Email", and the bare key is not added.
            Assert.False(prefixed.ContainsKey("Email"));
        }

        [Fact]
        public void InternalAccountRequiresNameAndPastBirthDate()
        {
            var errors = new Account().Validate();
            Assert.Equal("Username is required", errors["Username"]);
            Assert.Equal("Date of birth is required", errors.GetValues("DateOfBirth")[0]);

            var future = new Account { Username = "ann", DateOfBirth = DateTime.Now.AddDays(1) }.Validate();
            // A future birth date gives only the "in the past" message.
            Assert.Equal(new[] { "Date of birth must be in the past" }, future.GetValues("DateOfBirth"));
            Assert.Empty(new Account { Username = "ann", DateOfBirth = new DateTime(1980, 1, 1) }.Validate());
        }

        [Fact]
        public void MeasurementTypeRequiresTypeAndDescriptionOfAtMost256()
        {
            var errors = new MeasurementType().Validate();
            // Only the presence of the Type message is checked, not its text.
            Assert.NotNull(errors["Type"]);
            Assert.Equal("Description is required", errors["Description"]);

            // 256 characters are accepted; adding one more makes 257 and fails.
            var type = MeasurementType.CreateMeasurementType(0, new string('x', 256), "A", 0);
            Assert.Empty(type.Validate());
            type.Description += "x";
            Assert.Equal("Description has exceeded the maximum length", type.Validate()["Description"]);
        }

        [Fact]
        public void ValuesAreCheckedByTheirType()
        {
            var errors = new NameValueCollection();
            // Percentage 0 fails the 1–100 range and 100 passes. Weight 0 fails the
            // greater-than-zero rule. Length 0.1 passes. The unknown type "X" accepts -1. That
            // leaves two keys, MT_3 and MT_4.
            MeasurementType.CreateMeasurementType(3, "Body fat", "P", 2).ValidateValue(0, errors);
            MeasurementType.CreateMeasurementType(3, "Body fat", "P", 2).ValidateValue(100, errors);
            MeasurementType.CreateMeasurementType(4, "Weight", "W", 1).ValidateValue(0, errors);
            MeasurementType.CreateMeasurementType(5, "Waist", "L", 3).ValidateValue(0.1, errors);
            MeasurementType.CreateMeasurementType(6, "Odd", "X", 3).ValidateValue(-1, errors);

            Assert.Equal(new[] { "Body fat must be in the range 1 to 100" }, errors.GetValues("MT_3"));
            Assert.Equal("Weight must be greater than zero", errors["MT_4"]);
            Assert.Equal(2, errors.Count);
        }

        [Fact]
        public void GoalAndMeasurementValidateThroughTheirType()
        {
            Assert.Equal("A goal must be assigned to a measurement type", new Goal().Validate()["MeasurementType"]);

            var weight = MeasurementType.CreateMeasurementType(4, "Weight", "W", 1);
            var goal = Goal.CreateGoal(0, DateTime.Now, -1, true, true);
            goal.MeasurementType = weight;
            Assert.NotNull(goal.Validate()["MT_4"]);

            var measurement = Measurement.CreateMeasurement(0, -2);
            measurement.MeasurementType = weight;
            var errors = new NameValueCollection();
            measurement.Validate(errors);
            // Measurement validation adds to the collection it is given instead of returning a new
            // one.
            Assert.NotNull(errors["MT_4"]);
        }
    }
}
