/*
 * Renders the module's view: Page_Load copies the module's settings, id and control path into the
 * static CopySafeConfig, then reads its flags to decide whether a request must be turned away.
 * When only the special reader is allowed, a request from that reader lacking any of four headers
 * is redirected to a static refusal page. Whether or not that succeeds, it then builds three
 * absolute URLs for the page to use. ModuleActions adds one edit-menu entry.
 */
namespace Sysato.Modules.CopySafeWeb
{
    using System;
    using System.Data;

    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
    using DotNetNuke;
    using DotNetNuke.Common.Utilities;
    using DotNetNuke.Entities.Modules;
    using DotNetNuke.Entities.Modules.Actions;
    using DotNetNuke.Security;
    using DotNetNuke.Services.Exceptions;
    using DotNetNuke.Services.Localization;
    using Sysato.Modules.CopySafeWeb.Data;

    /// -----------------------------------------------------------------------------
    /// <summary>
    /// The View class displays the content
    /// </summary>
    /// -----------------------------------------------------------------------------
    public class View : CopySafeWebModuleBase, IActionable
    {
        /// <summary>
        /// These stay empty until the end of Page_Load assigns them.
        /// </summary>
        protected string ImagePlaceholder = "";
        protected string Url = "";
        protected string ModuleUrl = "";
        
        /// -----------------------------------------------------------------------------
        /// <summary>
        /// Page_Load runs when the control is loaded
        /// </summary>
        /// -----------------------------------------------------------------------------
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // These three assignments must come first, because the flag checks and the
                // upload-folder URL below read CopySafeConfig.
                Sysato.Modules.CopySafeWeb.Data.CopySafeConfig.Settings = this.Settings;
                Sysato.Modules.CopySafeWeb.Data.CopySafeConfig.ModuleId = this.ModuleId;
                Sysato.Modules.CopySafeWeb.Data.CopySafeConfig.ModulePath = this.ControlPath;

                // A missing user agent becomes an empty string, and lowercasing makes the token
                // match case-insensitive.
                bool isArtisReader2 = (Request.UserAgent ?? string.Empty).ToLower().IndexOf("artisreader/2") >= 0;
                
                // This holds only when the special reader is allowed and all five listed browsers
                // are disallowed.
                if (CopySafeConfig.AllowASPS == true && CopySafeConfig.AllowChrome == false &&
                    CopySafeConfig.AllowFirefox == false && CopySafeConfig.AllowIE == false &&
                    CopySafeConfig.AllowOpera == false && CopySafeConfig.AllowSafari == false)
                {                
                    if (isArtisReader2)
                    {
                        try
                        {
                            // ServerVariables exposes request headers under an HTTP_ prefix, so
                            // each flag is true only when that header is present and non-empty.
                            bool isArtisDRM = !string.IsNullOrEmpty(Request.ServerVariables["HTTP_ARTISDRM"]);
                            bool isArtisDate = !string.IsNullOrEmpty(Request.ServerVariables["HTTP_ARTISDATE"]);
                            bool isArtisWidth = !string.IsNullOrEmpty(Request.ServerVariables["HTTP_ARTISWIDTH"]);
                            bool isArtisHeight = !string.IsNullOrEmpty(Request.ServerVariables["HTTP_ARTISHEIGHT"]);
                            
                            // One missing header is enough to redirect.
                            if (!isArtisDRM || !isArtisDate || !isArtisWidth || !isArtisHeight)
                                Response.Redirect(Request.Url.GetLeftPart(UriPartial.Authority) + VirtualPathUtility.ToAbsolute("~/DesktopModules/CopySafeWeb/download_no.html"));
                        }
                        catch (Exception )
                        {
                        }                            
                    }
                }
            }
            catch (Exception exc)
            {
                // Any failure in the block above is handed to the platform's module-load error
                // handler.
                Exceptions.ProcessModuleLoadException(this, exc);
            }

            ImagePlaceholder = Request.Url.GetLeftPart(UriPartial.Authority) + VirtualPathUtility.ToAbsolute("~/DesktopModules/CopySafeWeb/images/image_placeholder.jpg");
            Url = Request.Url.GetLeftPart(UriPartial.Authority) + VirtualPathUtility.ToAbsolute(CopySafeConfig.ModulePath + CopySafeConfig.UploadFolder);
            ModuleUrl = Request.Url.GetLeftPart(UriPartial.Authority) + VirtualPathUtility.ToAbsolute("~/DesktopModules/CopySafeWeb/");
        }

        public ModuleActionCollection ModuleActions
        {
            get
            {
                ModuleActionCollection actions = new ModuleActionCollection();
                // The one action is titled from the ListFiles resource and opens EditUrl(). It is
                // shown only to users with Edit access, in the same window.
                actions.Add(GetNextActionID(), Localization.GetString("ListFiles", LocalResourceFile), "", "", "",
                    EditUrl(), false, SecurityAccessLevel.Edit, true, false);
                return actions;
            }
        }
    }

}
