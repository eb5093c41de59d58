/*
 * Instantiable DESFire application ID entity with no members of its own; construction only runs
 * the BaseDESFireApplicationID constructor.
 */
namespace Dralelin.Core {
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	
	using System.Security.Cryptography;

	[DataContract]
	[KnownType(typeof(DESFireApplicationID))]
	public class DESFireApplicationID: BaseDESFireApplicationID, IHWBoundEntity, IModuleId, ILabeledEntity
	{
		public DESFireApplicationID() : base()
		{
		}
	}
}
