/*
 * Holds one entry of the integration menu as plain values; its fields match the arguments of
 * AdkUtils.InstallVismaIntegrationKey, which writes them to the registry.
 */
namespace DPABCommonClasses.Models
{
    /// <summary>
    /// One entry of the accounting system's integration menu.
    /// </summary>
    public class AdkMenuItem
    {
        public string AppName { get; set; }
        public string SubMenu { get; set; }
        public string ExePath { get; set; }
        public string Params { get; set; }
        public string Title { get; set; }
        public string ModuleId { get; set; }
        /// <summary>
        /// Becomes the last part of the registry key name, e.g. 5 under app X gives
        /// Integration\X\5.
        /// </summary>
        public int MenuItemId { get; set; }

        public static AdkMenuItem Create(string appName, string subMenu, string exePath, string parameters, string title, string moduleId, int menuItemId)
        {
            return new AdkMenuItem
            {
                AppName = appName,
                SubMenu = subMenu,
                ExePath = exePath,
                Params = parameters,
                Title = title,
                ModuleId = moduleId,
                MenuItemId = menuItemId
            };
        }
    }
}
