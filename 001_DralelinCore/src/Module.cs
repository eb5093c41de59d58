/*
 * Represents a hardware module and answers, from its product id, product code, role, firmware
 * version, revision and build, and stored flags, what kind of unit it is and which features it
 * supports. When IsRoleSupported is true, the unit-type properties decide from ModuleRole;
 * otherwise they fall back to fixed lists of product ids. Several capability overrides return the
 * value held by the base class only when a product or firmware condition passes, and return false
 * otherwise. Some getters query the database through ServiceLocator's IDBEntityProvider on every
 * read, and UpdateReplacementType can commit the module, so these members are not plain in-memory
 * reads.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Security;
using System.Runtime.CompilerServices;

namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(Module))]
    public class Module : BaseModule, ILabeledEntity, IModuleId
    {
        /// <summary>
        /// These plain fields carry no DataMember, so under the data contract neither
        /// GatewayAvailable nor EntitiesHaveChanged is serialized; they exist only on the in-memory
        /// instance.
        /// </summary>
        bool mGatewayAvailable;
        bool mEntitiesHaveChanged;

        public Module()
        {
        }

        /// <summary>
        /// A direct cast with no range check, so a ProductId with no matching enum member still
        /// yields that numeric enum value.
        /// </summary>
        public virtual ProductIdEnum KindOfProduct
        {
            get { return (ProductIdEnum)this.ProductId; }
        }
        /// <summary>
        /// With role support, only the Controller and Master roles count. Without it, the answer
        /// comes from the product id list alone, which is the same fourteen ids as in
        /// IsModuleSupportModuleTable; for example, ProductId 30 gives false.
        /// </summary>
        public virtual bool IsModuleUnit
        {
            get { 
                if (IsRoleSupported)
                    return ModuleRole == ModuleRoleEnum.Controller || ModuleRole == ModuleRoleEnum.Master;
                return
                    (ProductId == 27)
                    || (ProductId == 33)
                    || (ProductId == 28)
                    || (ProductId == 36)
                    || (ProductId == 34)
                    || (ProductId == 35)
                    || (ProductId == 17)
                    || (ProductId == 23)
                    || (ProductId == 25)
                    || (ProductId == 26)
                    || (ProductId == 37)
                    || (ProductId == 20)
                    || (ProductId == 29)
                    || (ProductId == 38);
            }
        }

        /// <summary>
        /// Combines two role rules. With role support, Reader makes both IsExpanderUnit and
        /// IsReaderUnit true, so this is false, while Unknown gives true. Without role support,
        /// ProductId 30 is both expander and reader and so gives false, whereas ProductId 18 gives
        /// true.
        /// </summary>
        public virtual bool IsExpanderUnitOnly
        {
            get { return IsExpanderUnit && !IsReaderUnit; }
        }

        /// <summary>
        /// Under role support, an Unknown role is treated as an expander, so a module whose role
        /// was never set counts here. The fallback accepts either an expander product code or id
        /// (IsExpanderProduct) or one of the listed ids.
        /// </summary>
        public virtual bool IsExpanderUnit
        {
            get {
                if (IsRoleSupported)
                {
                    switch (ModuleRole)
                    {
                        case ModuleRoleEnum.Unknown:
                        case ModuleRoleEnum.Reader:
                            return true;
                        default:
                            return false;
                    }
                }
                else
                {
                    return IsExpanderProduct 
                        || (ProductId == 30)
                        || (ProductId == 18)
                        || (ProductId == 19)
                        || (ProductId == 21)
                        || (ProductId == 22)
                        || (ProductId == 24)
                        || (ProductId == 30);
                }
            }
        }

        /// <summary>
        /// Unlike IsModuleUnit, this never looks at the role. A role-supporting module with role
        /// Reader can still be true here if its product id is in the list.
        /// </summary>
        public virtual bool IsModuleSupportModuleTable
        {
            get { 
                return (ProductId == 27)
                    || (ProductId == 33)
                    || (ProductId == 28)
                    || (ProductId == 36)
                    || (ProductId == 34)
                    || (ProductId == 35)
                    || (ProductId == 17)
                    || (ProductId == 23)
                    || (ProductId == 25)
                    || (ProductId == 26)
                    || (ProductId == 37)
                    || (ProductId == 20)
                    || (ProductId == 29)
                    || (ProductId == 38);
            }
        }

        /// <summary>
        /// Without role support, only ProductId 30 is recognised.
        /// </summary>
        public virtual bool IsReaderUnit
        {
            get {
                if (IsRoleSupported)
                {
                    switch (ModuleRole)
                    {
                        case ModuleRoleEnum.Reader: return true;
                        default: return false;
                    }
                }
                else
                {
                    return (ProductId == 30);
                }
            }
        }

        /// <summary>
        /// The string comparisons are ordinal and case-sensitive. A null ProductCode fails them
        /// all, leaving ProductId 18 as the only way to get true.
        /// </summary>
        public virtual bool IsExpanderProduct
        {
            get { return (ProductCode == "A22X" || ProductCode == "A22KX" || ProductCode == "AX22" || (ProductId == 18)); }
        }

        public virtual bool IsA22ECModuleUnit
        {
            get { return (ProductCode == "A22-EC" || ProductCode == "A22-ECM"); }
        }

        public virtual bool IsA22KECModuleUnit
        {
            get { return (ProductCode == "A22K-EC" || ProductCode == "A22K-ECM"); }
        }

        public virtual bool IsElevatorModuleUnit
        {
            get { return IsA22ECModuleUnit || IsA22KECModuleUnit; }
        }

        /// <summary>
        /// IsA22KModuleUnit needs id 33, 36 or 35 and a unit that is not an expander. IsA22K
        /// accepts the same ids whatever the unit type, and IsA22KAllProductType adds 37 and 38.
        /// </summary>
        public virtual bool IsA22KModuleUnit
        {
            get
            {
                return ((ProductId == 33 && !IsExpanderUnit) ||
                        (ProductId == 36 && !IsExpanderUnit) ||
                        (ProductId == 35 && !IsExpanderUnit));
            }
        }

        public virtual bool IsA22K
        {
            get
            {
                return (ProductId == 33 ||
                        ProductId == 36 ||
                        ProductId == 35);
            }
        }

        public virtual bool IsA22KAllProductType
        {
            get { return (ProductId == 33) || (ProductId == 36) || (ProductId == 35) || (ProductId == 37) || (ProductId == 38); }
        }

        /// <summary>
        /// Depends on the role through IsExpanderUnit when role support is on, so ProductId 17 with
        /// role Unknown gives false.
        /// </summary>
        public virtual bool IsAC22ModuleUnit
        {
            get { return ((ProductId == 17) && !IsExpanderUnit); }
        }

        public virtual bool IsModuleCanSupportTamperCompromised
        {
            get
            {
                return ProductId == 33 || 
                    ProductId == 36 || 
                    ProductId == 35 ||
                    ProductId == 38 ||
                    ProductId == 30;
            }
        }

        public virtual bool IsModuleCanSupportLockDown
        {
            get
            {
                return ProductId == 18 || ProductId == 17 ||
                    ProductId == 27 || ProductId == 33 ||
                    ProductId == 28 || ProductId == 36 ||
                    ProductId == 34 || ProductId == 35 ||
                    ProductId == 29 || ProductId == 38;
            }
        }

        /// <summary>
        /// A null FirmwareVersion yields false. Otherwise, firmware major 2 or lower on id 17, 27,
        /// 28, 34 or 29 counts as old; for example, version 2 on id 27 is true and version 3 is
        /// false.
        /// </summary>
        public virtual bool IsOldFirmwareVersion
        {
            get 
            {
                if (FirmwareVersion != null)
                {
                    if (FirmwareVersion.Value <= 2)
                    {
                        if ( ProductId == 17 || ProductId == 27
                            || ProductId == 28 || ProductId == 34 || ProductId == 29)
                            return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Without role support, a module unit is the master when it has no parent module id. Any
        /// unit that is not a module unit is never the master.
        /// </summary>
        public virtual bool IsMasterUnit
        {
            get {
                if (IsRoleSupported)
                    return ModuleRole == ModuleRoleEnum.Master;

                if (IsModuleUnit)
                {
                    //if parentmoduleid not existing => master
                    return !this.ParentModuleId.HasValue;
                }

                return false;
            }
        }

        /// <summary>
        /// Has no field of its own: both accessors go through HWSerialNumber with explicit casts
        /// between SerialNumber and uint.
        /// </summary>
        public virtual SerialNumber SerialNumber
        {
            get { return (SerialNumber)HWSerialNumber; }
            set { HWSerialNumber = (uint)value; }
        }

        public virtual bool GatewayAvailable
        {
            get { return mGatewayAvailable; }
            set { mGatewayAvailable = value; }
        }

        /// <summary>
        /// Each read fetches from the database a ModuleEntityTypeInfo for this module with hardware
        /// id 79 and reports whether one exists. Nothing is cached, so repeated reads repeat the
        /// query and reflect the current database content. The four getters below follow the same
        /// pattern with ids 78, 201, 3 and 101.
        /// </summary>
        public virtual bool IsMacroCounterSupported
        {
            get {
                ModuleEntityTypeInfo aModuleEntityTypeInfoT79 = ServiceLocator.Get<IDBEntityProvider>().GetByModuleAndHwId<ModuleEntityTypeInfo>(this.ModuleId, 79);
                if (aModuleEntityTypeInfoT79 != null)
                    return true;
                return false;
            }
        }

        public virtual bool IsMacroTimerSupported
        {
            get 
            {
                ModuleEntityTypeInfo aModuleEntityTypeInfoT78 = ServiceLocator.Get<IDBEntityProvider>().GetByModuleAndHwId<ModuleEntityTypeInfo>(this.ModuleId, 78);
                if (aModuleEntityTypeInfoT78 != null)
                    return true;
                return false;
            }
        }
        public virtual bool IsMacroCommandGroupSupported
        {
            get
            {
                ModuleEntityTypeInfo aModuleEntityTypeInfoT201 = ServiceLocator.Get<IDBEntityProvider>().GetByModuleAndHwId<ModuleEntityTypeInfo>(this.ModuleId, 201);
                if (aModuleEntityTypeInfoT201 != null)
                    return true;
                return false;
            }
        }
        public virtual bool IsBellSupported
        {
            get
            {
                ModuleEntityTypeInfo aModuleEntityTypeInfoT3 = ServiceLocator.Get<IDBEntityProvider>().GetByModuleAndHwId<ModuleEntityTypeInfo>(this.ModuleId, 3);
                if (aModuleEntityTypeInfoT3 != null)
                    return true;
                return false;
            }
        }
        public virtual bool IsDralelinFinderSupported
        {
            get
            {
                ModuleEntityTypeInfo aModuleEntityTypeInfoT101 = ServiceLocator.Get<IDBEntityProvider>().GetByModuleAndHwId<ModuleEntityTypeInfo>(this.ModuleId, 101);
                if (aModuleEntityTypeInfoT101 != null)
                    return true;
                return false;
            }
        }
        /// <summary>
        /// The stored base flag is passed through only when FirmwareVersion is 4 or higher, or the
        /// product id is 33, 36, 35, 37 or 38. For example, firmware 3 on ProductId 17 reads false
        /// even if true was stored. The setter stores into the base flag regardless of this gate,
        /// so a value written can read back as false.
        /// </summary>
        public override bool IsCNILSupported
        {
            get
            {
                if (((this.FirmwareVersion != null) && (this.FirmwareVersion.Value >= 4)) || ((this.ProductId == 33 || this.ProductId == 36 || this.ProductId == 35 || this.ProductId == 37 || this.ProductId == 38)))
                {
                    return base.IsCNILSupported;
                }
                return false;
            }
            set
            {
                if (base.IsCNILSupported != value)
                {
                    base.IsCNILSupported = value;
                }
            }
        }
        /// <summary>
        /// Three checks run in order. First, ProductId 18 returns true outright with firmware above
        /// 4, exactly 4 with revision 255, or 4 with revision 30 or more. Second, id 33, 36 or 35,
        /// or firmware above 4, 4.255, or 4 with revision 20 or more, returns the stored base flag;
        /// ProductId 18 at 4.25 lands here. Third, ProductId 18, or ids 27, 33, 28, 36, 34 and 35
        /// when IsExpanderUnit is true, return true. For example, id 27 as an expander on firmware
        /// 3 passes only the third check and is true, but on firmware 5 it stops at the second and
        /// returns the stored flag.
        /// </summary>
        public override bool IsLockDownSupported
        {
            get
            {
                if (ProductId == 18)
                {
                    if ((FirmwareVersion.HasValue && FirmwareVersion.Value > 4) ||
                        (FirmwareVersion.HasValue && (FirmwareVersion.Value == 4) && (FirmwareRevision.HasValue && (FirmwareRevision.Value == 255))) ||
                        (FirmwareVersion.HasValue && (FirmwareVersion.Value == 4) && FirmwareRevision.HasValue && (FirmwareRevision.Value >= 30)))
                    {
                        return true;
                    }
                }

                if (ProductId == 33 || ProductId == 36 || ProductId == 35 || 
                    (FirmwareVersion.HasValue && FirmwareVersion.Value > 4) ||
                    (FirmwareVersion.HasValue && (FirmwareVersion.Value == 4) && (FirmwareRevision.HasValue && (FirmwareRevision.Value == 255))) ||
                    (FirmwareVersion.HasValue && (FirmwareVersion.Value == 4) && FirmwareRevision.HasValue && (FirmwareRevision.Value >= 20)))
                {
                    return base.IsLockDownSupported;
                }

                if (ProductId == 18
                    || ((ProductId == 27) && IsExpanderUnit)
                    || ((ProductId == 33) && IsExpanderUnit)
                    || ((ProductId == 28) && IsExpanderUnit)
                    || ((ProductId == 36) && IsExpanderUnit)
                    || ((ProductId == 34) && IsExpanderUnit)
                    || ((ProductId == 35) && IsExpanderUnit))
                {
                    return true;
                }
                return false;
            }
            set
            {
                if (base.IsLockDownSupported != value)
                    base.IsLockDownSupported = value;
            }
        }

        /// <summary>
        /// Returns true when no firmware version is known. Returns false for ids 33, 36 and 35, for
        /// firmware above 4, or for firmware 4 with revision 20 or more. For example, 4.19 on
        /// ProductId 27 returns true and 4.20 returns false.
        /// </summary>
        public virtual bool IsNeedsToWaitBeforeAccessLevelSync
        {
            get
            {
                if (ProductId == 33 || ProductId == 36 || ProductId == 35 ||
                    (FirmwareVersion.HasValue && FirmwareVersion.Value > 4) ||
                    (FirmwareVersion.HasValue && (FirmwareVersion.Value == 4) && FirmwareRevision.HasValue && (FirmwareRevision.Value >= 20)))
                    return false;
                
                return true;
            }
        }

        /// <summary>
        /// Applies only to the nine ids also listed in IsOlderProduct. Firmware above 4 qualifies
        /// with any build. At major 4, the revision must be 255 or at least 32, and the build must
        /// also be at least 0x101. For example, 4.32 with build 0x100 is false, 4.32 with build
        /// 0x101 is true, and any 5.x is true.
        /// </summary>
        public virtual bool IsOlderProductSupportCCPFirmwareFile
        {
            get
            {
                if (ProductId == 27 || ProductId == 28 ||
                    ProductId == 34 || ProductId == 17 ||
                    ProductId == 23 || ProductId == 25 ||
                    ProductId == 26 || ProductId == 20 ||
                    ProductId == 29)
                {
                    if ((FirmwareVersion.HasValue && FirmwareVersion.Value > 4) ||
                        (FirmwareVersion.HasValue && (FirmwareVersion.Value == 4) && (FirmwareRevision.HasValue && (FirmwareRevision.Value == 255) && (FirmwareBuild.HasValue && (FirmwareBuild.Value >= 0x101)))) ||
                        (FirmwareVersion.HasValue && (FirmwareVersion.Value == 4) && FirmwareRevision.HasValue && (FirmwareRevision.Value >= 32) && FirmwareBuild.HasValue && (FirmwareBuild.Value >= 0x101)))
                    {
                        return true;
                    }
                }
                
                return false;
            }
        }

        /// <summary>
        /// Uses the same nine ids as the gate in IsOlderProductSupportCCPFirmwareFile, with no
        /// firmware check.
        /// </summary>
        public virtual bool IsOlderProduct
        {
            get
            {
                if (ProductId == 27 || ProductId == 28 ||
                    ProductId == 34 || ProductId == 17 ||
                    ProductId == 23 || ProductId == 25 ||
                    ProductId == 26 || ProductId == 20 ||
                    ProductId == 29)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Follows the same gating pattern as IsCNILSupported. The stored base flag is returned
        /// only for ids 33, 36, 35, 37, 38 or 30, or for firmware above 4, 4.255, or 4 with
        /// revision 30 or more; otherwise the result is false. The setter stores regardless of the
        /// gate.
        /// </summary>
        public override bool IsGlobalSyncCounterSupported
        {
            get
            {
                if ((ProductId == 33) || (ProductId == 36)
                    || (ProductId == 35) || (ProductId == 37)
                    || (ProductId == 38) || (ProductId == 30)
                    || (FirmwareVersion.HasValue && FirmwareVersion.Value > 4) ||
                    (FirmwareVersion.HasValue && (FirmwareVersion.Value == 4) && (FirmwareRevision.HasValue && FirmwareRevision.Value == 255)) ||
                    (FirmwareVersion.HasValue && (FirmwareVersion.Value == 4) && FirmwareRevision.HasValue && (FirmwareRevision.Value >= 30)))
                {
                    return base.IsGlobalSyncCounterSupported;
                }

                return false;
            }
            set
            {
                if (base.IsGlobalSyncCounterSupported != value)
                {
                    base.IsGlobalSyncCounterSupported = value;
                }
            }
        }

        /// <summary>
        /// Evaluates a fresh copy loaded from the database by ModuleId, not this instance's
        /// in-memory values. Returns false only when that copy has a parent, no firmware CUF/PCK
        /// sync or replacement is in progress, global sync counters are supported, and
        /// LastGlobalSyncCounter and CurrentGlobalSyncCounter are both above zero and equal. For
        /// example, 5 and 5 give false, while 0 and 0 or 5 and 6 give true. A missing record or a
        /// root module also gives true.
        /// </summary>
        public virtual bool IsGlobalSyncCounterDifferent
        {
            get
            {
                // From the db get module
                Module aModuleFromDb = ServiceLocator.Get<IDBEntityProvider>().GetById<Module>(this.ModuleId);
                if (aModuleFromDb != null)
                {
                    if (aModuleFromDb.ParentModuleId == null)
                        return true; // It is a module / controller

                    if (aModuleFromDb.FirmwareCufSyncState != (byte)FirmwareSyncEnum.Default)
                        return true;
                    if (aModuleFromDb.FirmwarePckSyncState != (byte)FirmwareSyncEnum.Default)
                        return true;
                    if (aModuleFromDb.ModuleReplacementState != (byte)ModuleReplacementStateEnum.NoReplacement)
                        return true;

                    if (!aModuleFromDb.IsGlobalSyncCounterSupported)
                        return true;
                    if (aModuleFromDb.IsGlobalSyncCounterSupported && aModuleFromDb.LastGlobalSyncCounter > 0 && aModuleFromDb.CurrentGlobalSyncCounter > 0
                        && (aModuleFromDb.CurrentGlobalSyncCounter == aModuleFromDb.LastGlobalSyncCounter))
                        return false;
                    return true;
                }

                return true;
            }
        }

        /// <summary>
        /// Runs the same three in-progress checks as IsGlobalSyncCounterDifferent, but on this
        /// instance rather than a database copy, so it reflects changes not yet saved.
        /// </summary>
        public virtual bool IsModuleUpdating
        {
            get
            {
                if (FirmwareCufSyncState != (byte)FirmwareSyncEnum.Default)
                    return true;
                if (FirmwarePckSyncState != (byte)FirmwareSyncEnum.Default)
                    return true;
                if (ModuleReplacementState != (byte)ModuleReplacementStateEnum.NoReplacement)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// The object initializer runs after the parameterless constructor, so State and
        /// SerialNumber are set on an otherwise default module. Nothing is saved here.
        /// </summary>
        public static Module CreateNew(SerialNumber aSN)
        {
            Module aModule = new Module()
            {
                State = EntityStateEnum.IsNew,
                SerialNumber = aSN,
            };
            return aModule;
        }

        /// <summary>
        /// Role is a uint on the base. The getter casts it through int to the enum and the setter
        /// casts the enum back to uint, so ModuleRole and Role name the same stored value.
        /// </summary>
        public virtual ModuleRoleEnum ModuleRole
        {
            get { return (ModuleRoleEnum)(int)Role; }
            set { Role = (uint)value; }
        }

        /// <summary>
        /// Acts only when no replacement is in progress and the type is not already Unknown, so a
        /// second call right after the first does nothing. After setting Unknown, it commits
        /// through the provider with AuthorInfo.Empty only when UpdateState() returns true.
        /// </summary>
        public virtual void UpdateReplacementType()
        {
            if ((ModuleReplacementState == (byte)ModuleReplacementStateEnum.NoReplacement) &&
                (!IsUnknownReplacementType))
            {
                ModuleReplacementType = (byte)ModuleReplacementTypeEnum.Unknown;

                if (UpdateState())
                {
                    ServiceLocator.Get<IDBEntityProvider>().Commit(this, AuthorInfo.Empty, false);
                }
            }
        }
        /// We are doing a Global And Hardware Entities Replacement...
        public virtual bool IsWithGlobalAndHardwareEntitiesReplacementType
        {
            get 
            {
                // The byte is cast to the enum without validation. Only WithConfiguration and
                // WithConfigurationOnlyAndNoConflicts give true.
                ModuleReplacementTypeEnum aModuleReplacementTypeEnum = (ModuleReplacementTypeEnum)ModuleReplacementType;
                return (aModuleReplacementTypeEnum == ModuleReplacementTypeEnum.WithConfiguration ||
                    aModuleReplacementTypeEnum == ModuleReplacementTypeEnum.WithConfigurationOnlyAndNoConflicts);
            }
        }
        /// We are doing an Hardware Entities Only replacement.  This would only occur at the time of RESTORE from.
        public virtual bool IsWithHardwareEntitiesOnlyReplacementType
        {
            get { return (ModuleReplacementType == (byte)ModuleReplacementTypeEnum.TableOnly); }
        }
        public virtual bool IsExpanderHardwareEntitiesReplacementType
        {
            get { return (ModuleReplacementType == (byte)ModuleReplacementTypeEnum.AcExpanderTableOnly); }
        }
        /// The module replacement type has not been made clear, check the serial
        public virtual bool IsUnknownReplacementType
        {
            get { return (ModuleReplacementType == (byte)ModuleReplacementTypeEnum.Unknown); }
        }

        /// <summary>
        /// An alias for the base Id with no change tracking of its own. Setting ModuleId replaces
        /// the entity's Id, which is also the key that IsGlobalSyncCounterDifferent and the
        /// table-presence getters query by.
        /// </summary>
        public virtual Guid ModuleId
        {
            get
            {
                return Id;
            }
            set
            {
                Id = value;
            }
        }

        public virtual bool EntitiesHaveChanged
        {
            get { return mEntitiesHaveChanged; }
            set { mEntitiesHaveChanged = value; }
        }

        /// <summary>
        /// Auto-properties with public setters and no change tracking. Unlike the two fields at the
        /// top of the class, they carry DataMember and so travel with the serialized module.
        /// </summary>
        [DataMember]
        public virtual bool IsGlobalAccessLevelEnabled_IsDirty { get; set; }

        [DataMember]
        public virtual bool DoReadModuleEntity { get; set; }

        [DataMember]
        public virtual bool HWIdInParentToVerify { get; set; }
    }
}
