/*
 * Carries a command for a Schlage PIM together with an APMID value. ModuleId and EntityType are
 * read from the assigned PIM, and ModuleId is also written to it, so PIM must be set first.
 * MustCache and MustSave are false and HasChanges is true.
 */
namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract]
    public class SchlagePIMCommand : BaseEntity, IEntityCommand
    {
        public System.Guid ModuleId
        {
            get
            {
                return this.PIM.ModuleId;
            }
            set
            {
                this.PIM.ModuleId = value;
            }
        }

        public EntityTypeEnum EntityType
        {
            get
            {
                // Casts the PIM's hardware entity type to EntityTypeEnum; the cast does not check
                // that the value is a defined member.
                return (EntityTypeEnum)this.PIM.GetHWEntityType();
            }
        }

        [System.Runtime.Serialization.DataMember]
        public virtual SchlagePIM PIM { get; set; }
        [System.Runtime.Serialization.DataMember]
        public virtual SchlagePIMCommandEnum Command { get; set; }
        [System.Runtime.Serialization.DataMember]
        public virtual System.UInt16 APMID { get; set; }

        [System.Runtime.Serialization.DataMember]
        public override bool MustCache
        {
            get
            {
                return false;
            }
        }

        [System.Runtime.Serialization.DataMember]
        public override bool MustSave
        {
            get
            {
                return false;
            }
        }

        public override bool HasChanges
        {
            get
            {
                return true;
            }
        }

        public SchlagePIMCommand()
        {
            // New commands start with APMID 65535, the largest UInt16 value.
            this.APMID = 65535;
        }
    }
}
