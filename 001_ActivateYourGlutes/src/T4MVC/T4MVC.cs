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
#pragma warning restore 1591
