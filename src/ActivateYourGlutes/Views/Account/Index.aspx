<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage<ActivateYourGlutes.Payloads.Account.IndexPayload>" %>
<!DOCTYPE html>
<html>
<head><title>Your account - ActivateYourGlutes</title></head>
<body>
    <h1>Your account: <%: Model.Account.Username %><%= Model.Account.IsAdministrator ? " (administrator)" : "" %></h1>
    <p><%= Html.RouteLink("Log off", new T4MVC_ActionResult("", "Account", "LogOff").RouteValueDictionary) %></p>
    <% if (Model.Success != null) { %><p class="success"><%: Model.Success %></p><% } %>
    <%= Html.ValidationSummary() %>
    <% using (Html.BeginRouteForm(new T4MVC_ActionResult("", "Account", "Index").RouteValueDictionary)) { %>
        <p><label for="email">E-mail</label> <%= Html.TextBox("email", Model.Email) %></p>
        <p>Born on <%: Model.Account.FormatDate(Model.Account.DateOfBirth) %> (dates are shown as <%: Model.LocaleSettings.DateFormat %>)</p>
        <p><label for="dateOfBirth">Date of birth (yyyy-mm-dd)</label> <%= Html.TextBox("dateOfBirth", Model.Account.DateOfBirth.ToString("yyyy-MM-dd")) %></p>
        <p><label for="unitOfLengthId">Unit of length (<%: Model.LocaleSettings.UnitOfLength.Unit %>)</label> <%= Html.DropDownList("unitOfLengthId", Model.UnitsOfLength) %></p>
        <p><label for="unitOfWeightId">Unit of weight (<%: Model.LocaleSettings.UnitOfWeight.Unit %>)</label> <%= Html.DropDownList("unitOfWeightId", Model.UnitsOfWeight) %></p>
        <% Html.RenderPartial("HorizontalMeasurementTypes", Model.HorizontalMeasurementTypesPayload); %>
    <% } %>
</body>
</html>
