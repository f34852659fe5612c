<%-- Stand-in for the DotNetNuke page that hosts the module; the query string holds its settings, "edit" a signed-in editor --%>
<%@ Page Language="C#" %>
<%@ Import Namespace="DotNetNuke.Entities.Modules" %>
<%@ Import Namespace="DotNetNuke.Entities.Modules.Actions" %>
<%@ Import Namespace="DotNetNuke.Security" %>
<script runat="server">
    void Page_Init(object sender, EventArgs e)
    {
        PortalModuleBase module = (PortalModuleBase)LoadControl("~/DesktopModules/CopySafeWeb/View.ascx");
        module.ModuleId = 1;
        foreach (string key in Request.QueryString)
            module.Settings[key] = Request.QueryString[key];
        Controls.Add(module);
        foreach (ModuleAction action in ((IActionable)module).ModuleActions)
            if (action.Secure == SecurityAccessLevel.View || Request.QueryString["edit"] != null)
                Controls.Add(new HyperLink { Text = action.Title, NavigateUrl = action.Url });
    }
</script>
