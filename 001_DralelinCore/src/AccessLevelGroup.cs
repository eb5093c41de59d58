/*
 * Instantiable access level group entity; every field and its change tracking come from the base
 * class.
 */
namespace Dralelin.Core
{
	using System.Runtime.Serialization;

	[DataContract]
	[KnownType(typeof(AccessLevelGroup))]
	public class AccessLevelGroup : BaseAccessLevelGroup, IHWUniversalEntity,IStandardEntity,ILabeledEntity
    {
		public AccessLevelGroup()
        {
        }
    }
}
