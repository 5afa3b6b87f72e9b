<%@ Control Language="C#" Inherits="System.Web.Mvc.ViewUserControl<ActivateYourGlutes.Payloads.Shared.HorizontalMeasurementTypesPayload>" %>
<fieldset>
    <legend>Key indicators</legend>
    <% if (Model.Message != null) { %><p><%: Model.Message %></p><% } %>
    <% if (Model.Error != null) { %><p class="error"><%: Model.Error %></p><% } %>
    <% foreach (var type in Model.MeasurementTypes) { %>
        <label><input type="checkbox" name="keyIndicators" value="<%= type.MeasurementTypeId %>" <%= Model.SelectedTypes.Contains(type) ? "checked=\"checked\"" : "" %> />
            <%: type.Description %><% if (type.Unit != "") { %> (<%: type.Unit %>)<% } %></label>
    <% } %>
    <% if (Model.IncludeButton) { %><p><input type="submit" value="Save" /></p><% } %>
</fieldset>
