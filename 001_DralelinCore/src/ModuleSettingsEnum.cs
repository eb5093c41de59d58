/*
 * Settings views numbered 0 to 2.
 */
namespace Dralelin.Core
{
    public enum ModuleSettingsEnum
    {
        showSettings = 0,
        showEmailSettings = 1,
        showDnsSettings = 2,
    }
}
