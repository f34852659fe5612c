// Stand-in for the DotNetNuke host's API, which is not served here: only what the module calls.
namespace DotNetNuke.Common.Utilities
{
}

namespace DotNetNuke.Entities.Modules
{
    using System.Collections;
    using System.IO;
    using DotNetNuke.Entities.Modules.Actions;

    /// <summary>
    /// The base class of a module's controls, which the host page fills
    /// </summary>
    public class PortalModuleBase : System.Web.UI.UserControl
    {
        private int lastActionId;

        public int ModuleId { get; set; }
        public Hashtable Settings { get; } = new Hashtable();
        public string ControlPath { get { return TemplateSourceDirectory + "/"; } }
        public string LocalResourceFile { get { return ControlPath + "App_LocalResources/" + Path.GetFileName(AppRelativeVirtualPath); } }

        public string EditUrl() { return "?ctl=Edit&mid=" + ModuleId; }
        public int GetNextActionID() { return ++lastActionId; }
    }

    /// <summary>
    /// A control that gives the host actions for the module's menu
    /// </summary>
    public interface IActionable
    {
        ModuleActionCollection ModuleActions { get; }
    }
}

namespace DotNetNuke.Entities.Modules.Actions
{
    using System.Collections.Generic;
    using DotNetNuke.Security;

    /// <summary>
    /// An entry of a module's menu
    /// </summary>
    public class ModuleAction
    {
        public string Title;
        public string Url;
        public SecurityAccessLevel Secure;
    }

    /// <summary>
    /// A module's menu entries
    /// </summary>
    public class ModuleActionCollection : List<ModuleAction>
    {
        public void Add(int id, string title, string commandName, string commandArgument, string icon,
            string url, bool useActionEvent, SecurityAccessLevel secure, bool visible, bool newWindow)
        {
            Add(new ModuleAction { Title = title, Url = url, Secure = secure });
        }
    }
}

namespace DotNetNuke.Security
{
    /// <summary>
    /// Who may see a module's action
    /// </summary>
    public enum SecurityAccessLevel { View, Edit }
}

namespace DotNetNuke.Services.Exceptions
{
    using System;
    using System.Web;
    using System.Web.UI;

    /// <summary>
    /// Shows a module's load error in its place
    /// </summary>
    public static class Exceptions
    {
        public static void ProcessModuleLoadException(Control control, Exception exc)
        {
            control.SetRenderMethodDelegate((writer, container) => writer.Write(HttpUtility.HtmlEncode(exc.Message)));
        }
    }
}

namespace DotNetNuke.Services.Localization
{
    using System.Web;
    using System.Xml;

    /// <summary>
    /// Reads a module's resource strings
    /// </summary>
    public static class Localization
    {
        public static string GetString(string key, string resourceFile)
        {
            if (key.IndexOf('.') < 0)
                key += ".Text";
            XmlDocument resources = new XmlDocument();
            resources.Load(HttpContext.Current.Server.MapPath(resourceFile + ".resx"));
            return resources.SelectSingleNode("/root/data[@name='" + key + "']/value")?.InnerText;
        }
    }
}
