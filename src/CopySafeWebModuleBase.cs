namespace Sysato.Modules.CopySafeWeb
{
    using DotNetNuke.Entities.Modules;

    /// <summary>
    /// The base class of the module's controls
    /// </summary>
    public class CopySafeWebModuleBase : PortalModuleBase
    {
    }
}
