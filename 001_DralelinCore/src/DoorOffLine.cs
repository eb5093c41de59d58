/*
 * Concrete door type over BaseDoorOffLine that adds a boolean view of the Enable value.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(DoorOffLine))]
    public class DoorOffLine : BaseDoorOffLine, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
    {
        /// <summary>
        /// Reads true only when Enable is exactly 1, so a stored 2 reads false. Writing maps true
        /// to 1 and false to 0.
        /// </summary>
        public virtual bool IsEnable
        {
            get
            {
                return Enable == 1;
            }
            set
            {
                if (value == true) Enable = 1;
                else Enable = 0;
            }
        }

        public DoorOffLine() : base()
        {
            // no op, default ctor used for deserialization
        }
    }
}
