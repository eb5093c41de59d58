/*
 * Presents a hardware event's primary object and up to seven extra entities as one indexable set.
 * Each entity is an id, module serial number and type triple, stored in separate numbered
 * properties that this class uses but does not declare. GetExtraEntity and SetExtraEntity
 * translate an index into those properties: 0 means the Object* properties and 1 to 7 mean the
 * ExtraEntityN* ones. GetExtraEntities builds the full list through GetExtraEntity, and
 * getEntityType resolves one slot's type, falling back to the main object's type. Four processing
 * flags sit alongside as plain auto-properties.
 */
namespace Dralelin.Core
{
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// There are no comments for HWEvent in the schema.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HWEvent))]
    public class HWEvent : BaseHWEvent, IEventDatabaseEntity
    {
        
        /// <summary>
        /// There are no comments for NbExtraEntity in the schema.
        /// </summary>
        public const int NbExtraEntity = 7;
        
        /// <summary>
        /// Overrides the base value so events of this type always report false. It is a constant,
        /// not stored state, so setting nothing can change it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public override bool MustCache
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// There are no comments for GetEntityType in the schema.
        /// </summary>
        public virtual int getEntityType(int extraIndex = 0)
        {
            // Starting from the main object's type means index 0, and any index outside 1 to 7
            // (negative, or 8 and up), resolves to it without needing its own case.
            EntityTypeEnum HWType = ((EntityTypeEnum)(this.ObjectType));
            
            switch (extraIndex)
            {
                case 0:
                break;
                case 1:
                HWType = ((EntityTypeEnum)(this.ExtraEntity1Type));
                break;
                case 2:
                HWType = ((EntityTypeEnum)(this.ExtraEntity2Type));
                break;
                case 3:
                HWType = ((EntityTypeEnum)(this.ExtraEntity3Type));
                break;
                case 4:
                HWType = ((EntityTypeEnum)(this.ExtraEntity4Type));
                break;
                case 5:
                HWType = ((EntityTypeEnum)(this.ExtraEntity5Type));
                break;
                case 6:
                HWType = ((EntityTypeEnum)(this.ExtraEntity6Type));
                break;
                case 7:
                HWType = ((EntityTypeEnum)(this.ExtraEntity7Type));
                break;
                default:
                break;
            }
            
            // An Undefined type in an extra slot falls back to the main object's type. For
            // example, extraIndex 3 with ExtraEntity3Type Undefined returns ObjectType, not the
            // Undefined value.
            if (HWType.Equals(EntityTypeEnum.Undefined))
            {
                return this.ObjectType;
            }
            else
            {
                // The enum is narrowed to byte before being widened to int, so this branch yields
                // a value from 0 to 255.
                return ((byte)(HWType));
            }
        }
        
        /// <summary>
        /// There are no comments for GetExtraEntity in the schema.
        /// </summary>
        public virtual ExtraEntitySt GetExtraEntity(int aIndex)
        {
            // ExtraEntitySt is a struct, so callers receive a copy. Changing its fields alters
            // nothing on the event until the copy is passed back through SetExtraEntity.
            ExtraEntitySt lReturnValue;
            lReturnValue = new ExtraEntitySt();
            switch (aIndex)
            {
                // Index 0 and every index outside 1 to 7 read the main Object* properties. An
                // out-of-range index therefore never throws and looks like the primary entity.
                case 0:
                default:
                lReturnValue.EntityHWId = this.ObjectHWId;
                lReturnValue.EntityModuleHWSerialNumber = this.ObjectModuleHWSerialNumber;
                lReturnValue.EntityType = this.ObjectType;
                break;
                case 1:
                lReturnValue.EntityHWId = this.ExtraEntity1HWId;
                lReturnValue.EntityModuleHWSerialNumber = this.ExtraEntity1ModuleHWSerialNumber;
                lReturnValue.EntityType = this.ExtraEntity1Type;
                break;
                case 2:
                lReturnValue.EntityHWId = this.ExtraEntity2HWId;
                lReturnValue.EntityModuleHWSerialNumber = this.ExtraEntity2ModuleHWSerialNumber;
                lReturnValue.EntityType = this.ExtraEntity2Type;
                break;
                case 3:
                lReturnValue.EntityHWId = this.ExtraEntity3HWId;
                lReturnValue.EntityModuleHWSerialNumber = this.ExtraEntity3ModuleHWSerialNumber;
                lReturnValue.EntityType = this.ExtraEntity3Type;
                break;
                case 4:
                lReturnValue.EntityHWId = this.ExtraEntity4HWId;
                lReturnValue.EntityModuleHWSerialNumber = this.ExtraEntity4ModuleHWSerialNumber;
                lReturnValue.EntityType = this.ExtraEntity4Type;
                break;
                case 5:
                lReturnValue.EntityHWId = this.ExtraEntity5HWId;
                lReturnValue.EntityModuleHWSerialNumber = this.ExtraEntity5ModuleHWSerialNumber;
                lReturnValue.EntityType = this.ExtraEntity5Type;
                break;
                case 6:
                lReturnValue.EntityHWId = this.ExtraEntity6HWId;
                lReturnValue.EntityModuleHWSerialNumber = this.ExtraEntity6ModuleHWSerialNumber;
                lReturnValue.EntityType = this.ExtraEntity6Type;
                break;
                case 7:
                lReturnValue.EntityHWId = this.ExtraEntity7HWId;
                lReturnValue.EntityModuleHWSerialNumber = this.ExtraEntity7ModuleHWSerialNumber;
                lReturnValue.EntityType = this.ExtraEntity7Type;
                break;
            }
            return lReturnValue;
        }
        
        /// <summary>
        /// There are no comments for SetExtraEntity in the schema.
        /// </summary>
        public virtual void SetExtraEntity(int aIndex, ExtraEntitySt aExtraEntity)
        {
            // Uses the same index mapping as GetExtraEntity, so any index outside 1 to 7 writes
            // the main object. For example, SetExtraEntity(8, x) replaces ObjectHWId,
            // ObjectModuleHWSerialNumber and ObjectType rather than failing.
            switch (aIndex)
            {
                case 0:
                default:
                this.ObjectHWId = aExtraEntity.EntityHWId;
                this.ObjectModuleHWSerialNumber = aExtraEntity.EntityModuleHWSerialNumber;
                this.ObjectType = aExtraEntity.EntityType;
                break;
                case 1:
                this.ExtraEntity1HWId = aExtraEntity.EntityHWId;
                this.ExtraEntity1ModuleHWSerialNumber = aExtraEntity.EntityModuleHWSerialNumber;
                this.ExtraEntity1Type = aExtraEntity.EntityType;
                break;
                case 2:
                this.ExtraEntity2HWId = aExtraEntity.EntityHWId;
                this.ExtraEntity2ModuleHWSerialNumber = aExtraEntity.EntityModuleHWSerialNumber;
                this.ExtraEntity2Type = aExtraEntity.EntityType;
                break;
                case 3:
                this.ExtraEntity3HWId = aExtraEntity.EntityHWId;
                this.ExtraEntity3ModuleHWSerialNumber = aExtraEntity.EntityModuleHWSerialNumber;
                this.ExtraEntity3Type = aExtraEntity.EntityType;
                break;
                case 4:
                this.ExtraEntity4HWId = aExtraEntity.EntityHWId;
                this.ExtraEntity4ModuleHWSerialNumber = aExtraEntity.EntityModuleHWSerialNumber;
                this.ExtraEntity4Type = aExtraEntity.EntityType;
                break;
                case 5:
                this.ExtraEntity5HWId = aExtraEntity.EntityHWId;
                this.ExtraEntity5ModuleHWSerialNumber = aExtraEntity.EntityModuleHWSerialNumber;
                this.ExtraEntity5Type = aExtraEntity.EntityType;
                break;
                case 6:
                this.ExtraEntity6HWId = aExtraEntity.EntityHWId;
                this.ExtraEntity6ModuleHWSerialNumber = aExtraEntity.EntityModuleHWSerialNumber;
                this.ExtraEntity6Type = aExtraEntity.EntityType;
                break;
                case 7:
                this.ExtraEntity7HWId = aExtraEntity.EntityHWId;
                this.ExtraEntity7ModuleHWSerialNumber = aExtraEntity.EntityModuleHWSerialNumber;
                this.ExtraEntity7Type = aExtraEntity.EntityType;
                break;
            }
        }
        
        /// <summary>
        /// There are no comments for GetExtraEntities in the schema.
        /// </summary>
        public virtual System.Collections.Generic.List<ExtraEntitySt> GetExtraEntities()
        {
            System.Collections.Generic.List<ExtraEntitySt> lReturnValue;
            lReturnValue = new System.Collections.Generic.List<ExtraEntitySt>();
            // The inclusive bound of 7 equals NbExtraEntity and gives eight entries. Position 0 is
            // the main object and positions 1 to 7 are the extras in order, including slots that
            // were never filled.
            for (int i = 0; (i <= 7); i = (i + 1))
            {
                // Each entry goes through the virtual GetExtraEntity, so a subclass that overrides
                // it also changes what this list contains.
                lReturnValue.Add(this.GetExtraEntity(i));
            }
            return lReturnValue;
        }
        
        /// <summary>
        /// There are no comments for Parsed in the schema.
        /// </summary>
        public virtual bool Parsed
        {
            // Parsed and the three flags after it carry no DataMember attribute, so DataContract
            // serialization does not transfer them. They start false on each new instance and
            // after deserialization.
            get;
            set;
        }
        
        /// <summary>
        /// There are no comments for InconsistentData in the schema.
        /// </summary>
        public virtual bool InconsistentData
        {
            get;
            set;
        }
        
        /// <summary>
        /// There are no comments for EntryWithoutExit in the schema.
        /// </summary>
        public virtual bool EntryWithoutExit
        {
            get;
            set;
        }
        
        /// <summary>
        /// There are no comments for ExitWithoutEntry in the schema.
        /// </summary>
        public virtual bool ExitWithoutEntry
        {
            get;
            set;
        }
        
        /// <summary>
        /// There are no comments for ExtraEntitySt in the schema.
        /// </summary>
        public struct ExtraEntitySt
        {
            /// <summary>
            /// Holds the same id, type and serial triple that the index-based accessors copy in
            /// both directions between the numbered properties and callers.
            /// </summary>
            public int EntityHWId;
            public ushort EntityType;
            public uint EntityModuleHWSerialNumber;
        }
    }
}
