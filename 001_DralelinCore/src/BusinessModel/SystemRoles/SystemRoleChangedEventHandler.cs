/*
 * Delegate for events raised with a sender and SystemRoleChangedEventArgs.
 */
namespace Dralelin.Core.BusinessModel.SystemRoles
{
    public delegate void SystemRoleChangedEventHandler(object sender, SystemRoleChangedEventArgs e);
}
