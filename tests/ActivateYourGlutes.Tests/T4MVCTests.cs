/*
 * Checks that a T4MVC action result exposes its controller and action names and the matching route
 * values.
 */
using Xunit;

namespace ActivateYourGlutes.Tests
{
    public class T4MVCTests
    {
        [Fact]
        public void ActionResultHoldsItsRouteValues()
        {
            var result = new T4MVC_ActionResult("", "Account", "Index");

            Assert.Equal("Account", result.Controller);
            Assert.Equal("Index", result.Action);
            Assert.Equal("Account", result.RouteValueDictionary["controller"]);
            Assert.Equal("Index", result.RouteValueDictionary["action"]);
            // The area passed in is stored in the route values as given, here an empty string.
            Assert.Equal("", result.RouteValueDictionary["area"]);
        }
    }
}
