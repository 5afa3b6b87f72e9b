<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
<!DOCTYPE html>
<html>
<head><title>Log on - ActivateYourGlutes</title></head>
<body>
    <h1>Log on</h1>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginRouteForm(new T4MVC_ActionResult("", "Account", "LogOn").RouteValueDictionary)) { %>
        <p><label for="userName">Username</label> <%= Html.TextBox("userName") %></p>
        <p><label for="password">Password</label> <%= Html.Password("password") %></p>
        <p><input type="submit" value="Log on" /></p>
    <% } %>
    <p>No account yet? <%= Html.RouteLink("Register", new T4MVC_ActionResult("", "Account", "Register").RouteValueDictionary) %></p>
</body>
</html>
