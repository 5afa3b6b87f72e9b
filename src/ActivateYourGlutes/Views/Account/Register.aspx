<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<ActivateYourGlutes.Payloads.Account.IndexPayload>" %>
<!DOCTYPE html>
<html>
<head><title>Register - ActivateYourGlutes</title></head>
<body>
    <h1>Register</h1>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginRouteForm(new T4MVC_ActionResult("", "Account", "Register").RouteValueDictionary)) { %>
        <p><label for="userName">Username</label> <%= Html.TextBox("userName") %></p>
        <p><label for="email">E-mail</label> <%= Html.TextBox("email") %></p>
        <p><label for="password">Password</label> <%= Html.Password("password") %></p>
        <p><label for="confirmPassword">Confirm password</label> <%= Html.Password("confirmPassword") %></p>
        <p><label for="dateOfBirth">Date of birth (yyyy-mm-dd)</label> <%= Html.TextBox("dateOfBirth") %></p>
        <p><label for="unitOfLengthId">Unit of length</label> <%= Html.DropDownList("unitOfLengthId", Model.UnitsOfLength) %></p>
        <p><label for="unitOfWeightId">Unit of weight</label> <%= Html.DropDownList("unitOfWeightId", Model.UnitsOfWeight) %></p>
        <p><label for="dateFormat">Date format</label> <%= Html.DropDownList("dateFormat", new SelectList(new[] { "dd-MM-yyyy", "MM-dd-yyyy" })) %></p>
        <p><%= Html.CheckBox("acceptTerms") %> <label for="acceptTerms">I accept the terms of use</label></p>
        <p><input type="submit" value="Register" /></p>
    <% } %>
    <p><%= Html.RouteLink("Log on", new T4MVC_ActionResult("", "Account", "LogOn").RouteValueDictionary) %></p>
</body>
</html>
