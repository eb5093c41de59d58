/*
 * Instantiable entity holding two Guid references, with their change tracking inherited from the
 * base class.
 */
namespace Dralelin.Core
{
	using System.Runtime.Serialization;

	[DataContract]
	[KnownType(typeof(AccessLevelGroupAccessLevelMapping))]
	public class AccessLevelGroupAccessLevelMapping : BaseAccessLevelGroupAccessLevelMapping
    {
		public AccessLevelGroupAccessLevelMapping()
        {
        }
    }
}
