using System.Runtime.Serialization;

namespace Dralelin.Core
{
    /// <summary>
    /// Door Lock Module Virtual Entity.
    /// </summary>
	[DataContract]
    [KnownType(typeof(DoorLock))]
	public class DoorLock
        : BaseDoorLock, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
    {
		/// <summary>
		/// Inherits the default values and clean dirty state set up by the BaseDoorLock
		/// constructor.
		/// </summary>
		public DoorLock() {
		}
    }
}
