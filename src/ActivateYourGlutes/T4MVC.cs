                #pragma warning disable 1591

namespace T4MVC
{
    [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    public class Dummy
    {
        private Dummy ()
        {
        }

        public static Dummy Instance =
            new Dummy()
            ;
    }
}

static class T4MVCHelpers
{
    static string ProcessVirtualPathDefault(string virtualPath)
    {
        string result = System.Web.VirtualPathUtility.ToAbsolute(virtualPath);
        return result;
    }

    public static bool IsProduction()
    {
        return System.Web.HttpContext.Current != null && !System.Web.HttpContext.Current.IsDebuggingEnabled;
    }
    public static System.Func<string, string> ProcessVirtualPath = ProcessVirtualPathDefault;
}

[System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
[System.Diagnostics.DebuggerNonUserCode]
public class T4MVC_ActionResult : System.Web.Mvc.ActionResult, IT4MVCActionResult
{
    private string _controller;
    private string _action;
    private System.Web.Routing.RouteValueDictionary _routeValueDictionary;

    public T4MVC_ActionResult(string area, string controller, string action)
    {
        System.Web.Mvc.T4Extensions.InitMVCT4Result(this, area, controller, action);
    }

    public override void ExecuteResult(System.Web.Mvc.ControllerContext context)
    {
    }

    public string Controller
    {
        get { return _controller; }
        set { _controller = value; }
    }

    public string Action
    {
        get { return _action; }
        set { _action = value; }
    }

    public System.Web.Routing.RouteValueDictionary RouteValueDictionary
    {
        get { return _routeValueDictionary; }
        set { _routeValueDictionary = value; }
    }
}
[System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
public interface IT4MVCActionResult
{
    string Controller { get; set; }
    string Action { get; set; }
    System.Web.Routing.RouteValueDictionary RouteValueDictionary { get; set; }
}

namespace System.Web.Mvc
{
    [System.CodeDom.Compiler.GeneratedCode("T4MVC", "2.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    public static class T4Extensions
    {
        public static void InitMVCT4Result(this IT4MVCActionResult result, string area, string controller, string action)
        {
            result.Controller = controller;
            result.Action = action;
            result.RouteValueDictionary = new System.Web.Routing.RouteValueDictionary();
            result.RouteValueDictionary.Add("Area", area ?? "");
            result.RouteValueDictionary.Add("Controller", controller);
            result.RouteValueDictionary.Add("Action", action);
        }
    }
}
#pragma warning restore 1591
