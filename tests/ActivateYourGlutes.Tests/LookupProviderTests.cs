/*
 * Reads the unit lookups seeded in a fresh database. The length units come back as cm then in, and
 * the pound's kilogram multiplier is exactly 0.45359237.
 */
using System.Linq;
using ActivateYourGlutes.Model.Providers;
using Xunit;

namespace ActivateYourGlutes.Tests
{
    public class LookupProviderTests : DatabaseTest
    {
        [Fact]
        public void UnitsComeFromTheDatabase()
        {
            var lookups = Get<ILookupProvider>();
            Assert.Equal(new[] { "cm", "in" }, lookups.UnitsOfLength.Select(u => u.Unit));
            var pounds = lookups.UnitsOfWeight.Single(u => u.Unit == "lb");
            Assert.Equal(0.45359237, pounds.ToKgMultiplier);
        }
    }
}
