/*
 * Concrete serializable mapping; all fields and change tracking come from
 * BaseUserAccessLevelMapping.
 */
namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract()]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(UserAccessLevelMapping))]
	public class UserAccessLevelMapping : BaseUserAccessLevelMapping
	{
        
	}
}
