/*
 * Shows that measurement units and localised values follow the currently signed-in user, not the
 * owner of the data. With nobody signed in, reading a unit or localised value throws
 * LocalisationException. Each SignIn switches the user whose units are applied.
 */
using System.Linq;
using ActivateYourGlutes.Infrastructure;
using ActivateYourGlutes.Model.Contracts;
using ActivateYourGlutes.Model.Providers;
using Xunit;

namespace ActivateYourGlutes.Tests
{
    public class LocalisationTests : DatabaseTest
    {
        [Fact]
        public void ValuesAndUnitsFollowTheSignedInUsersUnits()
        {
            var ann = CreateAccount("ann", "in", "lb");
            CreateAccount("bob");
            var types = Get<IMeasurementTypeProvider>().MeasurementTypes(ann);
            Assert.Throws<LocalisationException>(() => types[0].Unit);
            Assert.Throws<LocalisationException>(() => new Measurement { MeasurementType = types[0], Value = 90 }.LocalisedValue);

            SignIn("ann");
            Assert.Equal(new[] { "lb", "%", "in" }, types.Select(t => t.Unit));
            var measurement = new Measurement { MeasurementType = types[0], Value = 90 };
            // 90 kg ÷ 0.45359237 ≈ 198.416 lb, reported as 198.4.
            Assert.Equal(198.4, measurement.LocalisedValue);
            measurement.LocalisedValue = 200;
            // Setting 200 lb stores 200 × 0.45359237 = 90.718474 kg.
            Assert.Equal(90.718474, measurement.Value, 6);
            Get<IGoalProvider>().Add(new Goal { MeasurementType = types[2], TargetValue = 30 }, ann, new UserLocaleSettings { UnitOfLength = ann.UnitOfLength });
            Assert.Equal(30, Get<IGoalProvider>().ActiveGoals(ann).Single().LocalisedValue);

            SignIn("bob");
            Assert.Equal(new[] { "kg", "%", "cm" }, types.Select(t => t.Unit));
            Assert.Equal(90, new Measurement { MeasurementType = types[0], Value = 90 }.LocalisedValue);
            // Ann's 30 in goal, viewed while bob is signed in, is shown in centimetres: 30 × 2.54
            // = 76.2.
            Assert.Equal(76.2, Get<IGoalProvider>().ActiveGoals(ann).Single().LocalisedValue);
        }
    }
}
