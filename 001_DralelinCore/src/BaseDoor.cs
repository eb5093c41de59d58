/*
 * Holds a door's settings as serializable properties that each track whether they have changed.
 * Every property keeps its value in a private field. Its setter compares the incoming value with
 * the stored one and raises a matching _IsDirty flag only when they differ. HasChanges combines
 * those flags with OR, and ResetState clears them after running the base reset. The constructor
 * seeds most properties from public static default fields through their own setters, then calls
 * ResetState last, so a new object starts with every flag lowered. Most settings come in mirrored
 * A_ and B_ groups, alongside door-wide values such as delays, version numbers, counters and a
 * byte-array padding block.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core {
	// Note: This class is generated. Do not modify!
	[DataContractAttribute]
	public abstract class BaseDoor : BaseEntity, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity {
		/// <summary>
		/// Backing field for IsValid. Every tracked property below follows the same pattern: a
		/// private field plus a public virtual property whose setter compares before writing.
		/// Assigning a value equal to the stored one therefore changes nothing and leaves the dirty
		/// flag as it was. Only a real difference writes the field and raises the flag.
		/// </summary>
		private bool m_IsValid;
		/// <summary>
		/// DataMemberAttribute and DataMember name the same attribute, so both forms below mark
		/// members for the data contract in the same way. Under the opt-in DataContract model, only
		/// members carrying one of them are serialized.
		/// </summary>
		[DataMemberAttribute]
		public virtual bool IsValid {
			get {
				return m_IsValid;
			}
			set {
				// The setter only ever raises the flag and never lowers it. For example, setting
				// IsValid from true to false and back to true leaves IsValid_IsDirty true, even
				// though the value ends where it began. Only ResetState lowers it again.
				if (m_IsValid != value) {
					m_IsValid = value;
					IsValid_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// The dirty flag is itself a data member, so it is serialized next to the value it
		/// describes. Because its setter is private, outside code can read the flag but cannot set
		/// it. Within this class, the property setter raises it and ResetState clears it.
		/// </summary>
		[DataMember]
		public virtual bool IsValid_IsDirty { get; private set; }

		/// <summary>
		/// DisplayName has no default field and is never assigned by the constructor, so it starts
		/// as null with its flag clear.
		/// </summary>
		private string m_DisplayName;
		[DataMemberAttribute]
		public virtual string DisplayName {
			get {
				return m_DisplayName;
			}
			set {
				// String != compares contents rather than references, so assigning an equal string
				// built elsewhere is not a change. Replacing null with null is not a change
				// either, but replacing null with any non-null string, or the reverse, raises the
				// flag.
				if (m_DisplayName != value) {
					m_DisplayName = value;
					DisplayName_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool DisplayName_IsDirty { get; private set; }

		/// <summary>
		/// Notes follows the same rules as DisplayName. It is not set by the constructor, so it
		/// stays null until a caller assigns it.
		/// </summary>
		private string m_Notes;
		[DataMemberAttribute]
		public virtual string Notes {
			get {
				return m_Notes;
			}
			set {
				if (m_Notes != value) {
					m_Notes = value;
					Notes_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool Notes_IsDirty { get; private set; }

		/// <summary>
		/// HWId is a signed int, and negative values are stored as given. The constructor assigns
		/// HWIdDefaultValue, which is -1, over the field's initial 0. That raises HWId_IsDirty for
		/// a moment, and the constructor's closing ResetState lowers it again.
		/// </summary>
		private int m_HWId;
		[DataMemberAttribute]
		public virtual int HWId {
			get {
				return m_HWId;
			}
			set {
				if (m_HWId != value) {
					m_HWId = value;
					HWId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool HWId_IsDirty { get; private set; }

		/// <summary>
		/// HWState is a byte, so only 0 to 255 can be stored. Its starting value comes from
		/// HWStateDefaultValue in the constructor.
		/// </summary>
		private byte m_HWState;
		[DataMemberAttribute]
		public virtual byte HWState {
			get {
				return m_HWState;
			}
			set {
				if (m_HWState != value) {
					m_HWState = value;
					HWState_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool HWState_IsDirty { get; private set; }

		/// <summary>
		/// ModuleId is a non-nullable Guid that the constructor never assigns, so it keeps the
		/// field's language default until a caller sets it. Unlike the Guid? members further down,
		/// it can never hold null.
		/// </summary>
		private Guid m_ModuleId;
		[DataMemberAttribute]
		public virtual Guid ModuleId {
			get {
				return m_ModuleId;
			}
			set {
				if (m_ModuleId != value) {
					m_ModuleId = value;
					ModuleId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool ModuleId_IsDirty { get; private set; }

		/// <summary>
		/// First member of the A_ group. Every A_ property has a B_ twin further down with the same
		/// type and the same default. Each twin has its own field and its own dirty flag, so
		/// changing one side never marks the other.
		/// </summary>
		private bool m_A_UnlocksOnCard;
		[DataMemberAttribute]
		public virtual bool A_UnlocksOnCard {
			get {
				return m_A_UnlocksOnCard;
			}
			set {
				if (m_A_UnlocksOnCard != value) {
					m_A_UnlocksOnCard = value;
					A_UnlocksOnCard_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_UnlocksOnCard_IsDirty { get; private set; }

		private bool m_A_CardRequiresPIN;
		[DataMemberAttribute]
		public virtual bool A_CardRequiresPIN {
			get {
				return m_A_CardRequiresPIN;
			}
			set {
				if (m_A_CardRequiresPIN != value) {
					m_A_CardRequiresPIN = value;
					A_CardRequiresPIN_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_CardRequiresPIN_IsDirty { get; private set; }

		/// <summary>
		/// A_UnlocksOnUserCode defaults to false. Like A_UnlocksOnCard and A_CardRequiresPIN, it is
		/// stored on its own, and this class enforces no combination among the three.
		/// </summary>
		private bool m_A_UnlocksOnUserCode;
		[DataMemberAttribute]
		public virtual bool A_UnlocksOnUserCode {
			get {
				return m_A_UnlocksOnUserCode;
			}
			set {
				if (m_A_UnlocksOnUserCode != value) {
					m_A_UnlocksOnUserCode = value;
					A_UnlocksOnUserCode_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_UnlocksOnUserCode_IsDirty { get; private set; }

		/// <summary>
		/// A_UnlocksOnREX and A_UnlocksOnREXEvenIfDoorOpen both default to true. They are separate
		/// fields, so turning the first off leaves the second at whatever it held.
		/// </summary>
		private bool m_A_UnlocksOnREX;
		[DataMemberAttribute]
		public virtual bool A_UnlocksOnREX {
			get {
				return m_A_UnlocksOnREX;
			}
			set {
				if (m_A_UnlocksOnREX != value) {
					m_A_UnlocksOnREX = value;
					A_UnlocksOnREX_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_UnlocksOnREX_IsDirty { get; private set; }

		private bool m_A_UnlocksOnREXEvenIfDoorOpen;
		[DataMemberAttribute]
		public virtual bool A_UnlocksOnREXEvenIfDoorOpen {
			get {
				return m_A_UnlocksOnREXEvenIfDoorOpen;
			}
			set {
				if (m_A_UnlocksOnREXEvenIfDoorOpen != value) {
					m_A_UnlocksOnREXEvenIfDoorOpen = value;
					A_UnlocksOnREXEvenIfDoorOpen_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_UnlocksOnREXEvenIfDoorOpen_IsDirty { get; private set; }

		/// <summary>
		/// For Guid?, the lifted != treats null and a value as different and two nulls as equal.
		/// Setting an already-null A_PartitionId to null therefore marks nothing, while clearing
		/// one that holds a value raises the flag. No Guid? member in this class gets a default in
		/// the constructor, so all of them start null.
		/// </summary>
		private Guid? m_A_PartitionId;
		[DataMemberAttribute]
		public virtual Guid? A_PartitionId {
			get {
				return m_A_PartitionId;
			}
			set {
				if (m_A_PartitionId != value) {
					m_A_PartitionId = value;
					A_PartitionId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_PartitionId_IsDirty { get; private set; }

		/// <summary>
		/// A_IsInterlockEnabled and A_InterlockPartitionId are independent. Nothing here requires a
		/// partition id when the flag is true, or clears the id when the flag is turned off.
		/// </summary>
		private bool m_A_IsInterlockEnabled;
		[DataMemberAttribute]
		public virtual bool A_IsInterlockEnabled {
			get {
				return m_A_IsInterlockEnabled;
			}
			set {
				if (m_A_IsInterlockEnabled != value) {
					m_A_IsInterlockEnabled = value;
					A_IsInterlockEnabled_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_IsInterlockEnabled_IsDirty { get; private set; }

		private Guid? m_A_InterlockPartitionId;
		[DataMemberAttribute]
		public virtual Guid? A_InterlockPartitionId {
			get {
				return m_A_InterlockPartitionId;
			}
			set {
				if (m_A_InterlockPartitionId != value) {
					m_A_InterlockPartitionId = value;
					A_InterlockPartitionId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_InterlockPartitionId_IsDirty { get; private set; }

		/// <summary>
		/// The Guid? members from here to A_CameraId only store identifiers. This class does not
		/// look up or check the entities they refer to, so any Guid value is accepted.
		/// </summary>
		private Guid? m_A_ConfirmationInputId;
		[DataMemberAttribute]
		public virtual Guid? A_ConfirmationInputId {
			get {
				return m_A_ConfirmationInputId;
			}
			set {
				if (m_A_ConfirmationInputId != value) {
					m_A_ConfirmationInputId = value;
					A_ConfirmationInputId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_ConfirmationInputId_IsDirty { get; private set; }

		private Guid? m_A_REXInputId;
		[DataMemberAttribute]
		public virtual Guid? A_REXInputId {
			get {
				return m_A_REXInputId;
			}
			set {
				if (m_A_REXInputId != value) {
					m_A_REXInputId = value;
					A_REXInputId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_REXInputId_IsDirty { get; private set; }

		private Guid? m_A_ReaderId;
		[DataMemberAttribute]
		public virtual Guid? A_ReaderId {
			get {
				return m_A_ReaderId;
			}
			set {
				if (m_A_ReaderId != value) {
					m_A_ReaderId = value;
					A_ReaderId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_ReaderId_IsDirty { get; private set; }

		private Guid? m_A_REXScheduleId;
		[DataMemberAttribute]
		public virtual Guid? A_REXScheduleId {
			get {
				return m_A_REXScheduleId;
			}
			set {
				if (m_A_REXScheduleId != value) {
					m_A_REXScheduleId = value;
					A_REXScheduleId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_REXScheduleId_IsDirty { get; private set; }

		private Guid? m_A_CodeScheduleId;
		[DataMemberAttribute]
		public virtual Guid? A_CodeScheduleId {
			get {
				return m_A_CodeScheduleId;
			}
			set {
				if (m_A_CodeScheduleId != value) {
					m_A_CodeScheduleId = value;
					A_CodeScheduleId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_CodeScheduleId_IsDirty { get; private set; }

		private Guid? m_A_CameraId;
		[DataMemberAttribute]
		public virtual Guid? A_CameraId {
			get {
				return m_A_CameraId;
			}
			set {
				if (m_A_CameraId != value) {
					m_A_CameraId = value;
					A_CameraId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_CameraId_IsDirty { get; private set; }

		/// <summary>
		/// A_TwoManRule defaults to false, as does its B_ twin, and it is tracked like the other
		/// booleans.
		/// </summary>
		private bool m_A_TwoManRule;
		[DataMemberAttribute]
		public virtual bool A_TwoManRule {
			get {
				return m_A_TwoManRule;
			}
			set {
				if (m_A_TwoManRule != value) {
					m_A_TwoManRule = value;
					A_TwoManRule_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_TwoManRule_IsDirty { get; private set; }

		/// <summary>
		/// Start of the B_ group, which mirrors the A_ group member for member, defaults included.
		/// </summary>
		private bool m_B_UnlocksOnCard;
		[DataMemberAttribute]
		public virtual bool B_UnlocksOnCard {
			get {
				return m_B_UnlocksOnCard;
			}
			set {
				if (m_B_UnlocksOnCard != value) {
					m_B_UnlocksOnCard = value;
					B_UnlocksOnCard_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_UnlocksOnCard_IsDirty { get; private set; }

		private bool m_B_CardRequiresPIN;
		[DataMemberAttribute]
		public virtual bool B_CardRequiresPIN {
			get {
				return m_B_CardRequiresPIN;
			}
			set {
				if (m_B_CardRequiresPIN != value) {
					m_B_CardRequiresPIN = value;
					B_CardRequiresPIN_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_CardRequiresPIN_IsDirty { get; private set; }

		private bool m_B_UnlocksOnUserCode;
		[DataMemberAttribute]
		public virtual bool B_UnlocksOnUserCode {
			get {
				return m_B_UnlocksOnUserCode;
			}
			set {
				if (m_B_UnlocksOnUserCode != value) {
					m_B_UnlocksOnUserCode = value;
					B_UnlocksOnUserCode_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_UnlocksOnUserCode_IsDirty { get; private set; }

		private bool m_B_UnlocksOnREX;
		[DataMemberAttribute]
		public virtual bool B_UnlocksOnREX {
			get {
				return m_B_UnlocksOnREX;
			}
			set {
				if (m_B_UnlocksOnREX != value) {
					m_B_UnlocksOnREX = value;
					B_UnlocksOnREX_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_UnlocksOnREX_IsDirty { get; private set; }

		private bool m_B_UnlocksOnREXEvenIfDoorOpen;
		[DataMemberAttribute]
		public virtual bool B_UnlocksOnREXEvenIfDoorOpen {
			get {
				return m_B_UnlocksOnREXEvenIfDoorOpen;
			}
			set {
				if (m_B_UnlocksOnREXEvenIfDoorOpen != value) {
					m_B_UnlocksOnREXEvenIfDoorOpen = value;
					B_UnlocksOnREXEvenIfDoorOpen_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_UnlocksOnREXEvenIfDoorOpen_IsDirty { get; private set; }

		private Guid? m_B_PartitionId;
		[DataMemberAttribute]
		public virtual Guid? B_PartitionId {
			get {
				return m_B_PartitionId;
			}
			set {
				if (m_B_PartitionId != value) {
					m_B_PartitionId = value;
					B_PartitionId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_PartitionId_IsDirty { get; private set; }

		/// <summary>
		/// B_IsInterlockEnabled and B_InterlockPartitionId are, like their A_ twins, set and
		/// tracked separately.
		/// </summary>
		private bool m_B_IsInterlockEnabled;
		[DataMemberAttribute]
		public virtual bool B_IsInterlockEnabled {
			get {
				return m_B_IsInterlockEnabled;
			}
			set {
				if (m_B_IsInterlockEnabled != value) {
					m_B_IsInterlockEnabled = value;
					B_IsInterlockEnabled_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_IsInterlockEnabled_IsDirty { get; private set; }

		private Guid? m_B_InterlockPartitionId;
		[DataMemberAttribute]
		public virtual Guid? B_InterlockPartitionId {
			get {
				return m_B_InterlockPartitionId;
			}
			set {
				if (m_B_InterlockPartitionId != value) {
					m_B_InterlockPartitionId = value;
					B_InterlockPartitionId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_InterlockPartitionId_IsDirty { get; private set; }

		private Guid? m_B_ConfirmationInputId;
		[DataMemberAttribute]
		public virtual Guid? B_ConfirmationInputId {
			get {
				return m_B_ConfirmationInputId;
			}
			set {
				if (m_B_ConfirmationInputId != value) {
					m_B_ConfirmationInputId = value;
					B_ConfirmationInputId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_ConfirmationInputId_IsDirty { get; private set; }

		private Guid? m_B_REXInputId;
		[DataMemberAttribute]
		public virtual Guid? B_REXInputId {
			get {
				return m_B_REXInputId;
			}
			set {
				if (m_B_REXInputId != value) {
					m_B_REXInputId = value;
					B_REXInputId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_REXInputId_IsDirty { get; private set; }

		private Guid? m_B_ReaderId;
		[DataMemberAttribute]
		public virtual Guid? B_ReaderId {
			get {
				return m_B_ReaderId;
			}
			set {
				if (m_B_ReaderId != value) {
					m_B_ReaderId = value;
					B_ReaderId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_ReaderId_IsDirty { get; private set; }

		private Guid? m_B_REXScheduleId;
		[DataMemberAttribute]
		public virtual Guid? B_REXScheduleId {
			get {
				return m_B_REXScheduleId;
			}
			set {
				if (m_B_REXScheduleId != value) {
					m_B_REXScheduleId = value;
					B_REXScheduleId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_REXScheduleId_IsDirty { get; private set; }

		private Guid? m_B_CodeScheduleId;
		[DataMemberAttribute]
		public virtual Guid? B_CodeScheduleId {
			get {
				return m_B_CodeScheduleId;
			}
			set {
				if (m_B_CodeScheduleId != value) {
					m_B_CodeScheduleId = value;
					B_CodeScheduleId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_CodeScheduleId_IsDirty { get; private set; }

		private Guid? m_B_CameraId;
		[DataMemberAttribute]
		public virtual Guid? B_CameraId {
			get {
				return m_B_CameraId;
			}
			set {
				if (m_B_CameraId != value) {
					m_B_CameraId = value;
					B_CameraId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_CameraId_IsDirty { get; private set; }

		private bool m_B_TwoManRule;
		[DataMemberAttribute]
		public virtual bool B_TwoManRule {
			get {
				return m_B_TwoManRule;
			}
			set {
				if (m_B_TwoManRule != value) {
					m_B_TwoManRule = value;
					B_TwoManRule_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_TwoManRule_IsDirty { get; private set; }

		/// <summary>
		/// ContactInputId, LockOutputId and UnlockScheduleId belong to neither group. Each is a
		/// single door-wide reference that starts null and is tracked like the others.
		/// </summary>
		private Guid? m_ContactInputId;
		[DataMemberAttribute]
		public virtual Guid? ContactInputId {
			get {
				return m_ContactInputId;
			}
			set {
				if (m_ContactInputId != value) {
					m_ContactInputId = value;
					ContactInputId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool ContactInputId_IsDirty { get; private set; }

		private Guid? m_LockOutputId;
		[DataMemberAttribute]
		public virtual Guid? LockOutputId {
			get {
				return m_LockOutputId;
			}
			set {
				if (m_LockOutputId != value) {
					m_LockOutputId = value;
					LockOutputId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LockOutputId_IsDirty { get; private set; }

		private Guid? m_UnlockScheduleId;
		[DataMemberAttribute]
		public virtual Guid? UnlockScheduleId {
			get {
				return m_UnlockScheduleId;
			}
			set {
				if (m_UnlockScheduleId != value) {
					m_UnlockScheduleId = value;
					UnlockScheduleId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool UnlockScheduleId_IsDirty { get; private set; }

		/// <summary>
		/// RelocksOnDoorOpen, RelocksOnDoorClose and CanBeLeftOpen all default to true, so a new
		/// entity has each of them on before any caller touches them.
		/// </summary>
		private bool m_RelocksOnDoorOpen;
		[DataMemberAttribute]
		public virtual bool RelocksOnDoorOpen {
			get {
				return m_RelocksOnDoorOpen;
			}
			set {
				if (m_RelocksOnDoorOpen != value) {
					m_RelocksOnDoorOpen = value;
					RelocksOnDoorOpen_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool RelocksOnDoorOpen_IsDirty { get; private set; }

		private bool m_RelocksOnDoorClose;
		[DataMemberAttribute]
		public virtual bool RelocksOnDoorClose {
			get {
				return m_RelocksOnDoorClose;
			}
			set {
				if (m_RelocksOnDoorClose != value) {
					m_RelocksOnDoorClose = value;
					RelocksOnDoorClose_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool RelocksOnDoorClose_IsDirty { get; private set; }

		/// <summary>
		/// CanBeLeftOpen and LeftOpenDelay are stored separately. Turning CanBeLeftOpen off does
		/// not change the delay value.
		/// </summary>
		private bool m_CanBeLeftOpen;
		[DataMemberAttribute]
		public virtual bool CanBeLeftOpen {
			get {
				return m_CanBeLeftOpen;
			}
			set {
				if (m_CanBeLeftOpen != value) {
					m_CanBeLeftOpen = value;
					CanBeLeftOpen_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool CanBeLeftOpen_IsDirty { get; private set; }

		/// <summary>
		/// UserLocationUpdate defaults to false and is otherwise a plain tracked boolean.
		/// </summary>
		private bool m_UserLocationUpdate;
		[DataMemberAttribute]
		public virtual bool UserLocationUpdate {
			get {
				return m_UserLocationUpdate;
			}
			set {
				if (m_UserLocationUpdate != value) {
					m_UserLocationUpdate = value;
					UserLocationUpdate_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool UserLocationUpdate_IsDirty { get; private set; }

		/// <summary>
		/// DualBadge defaults to false, while DualBadgeDelay defaults to 20. The delay keeps its
		/// value whether or not DualBadge is on.
		/// </summary>
		private bool m_DualBadge;
		[DataMemberAttribute]
		public virtual bool DualBadge {
			get {
				return m_DualBadge;
			}
			set {
				if (m_DualBadge != value) {
					m_DualBadge = value;
					DualBadge_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool DualBadge_IsDirty { get; private set; }

		/// <summary>
		/// ScheduleActivatesOnFirstUser defaults to true even though UnlockScheduleId starts null.
		/// The class does not tie the two together.
		/// </summary>
		private bool m_ScheduleActivatesOnFirstUser;
		[DataMemberAttribute]
		public virtual bool ScheduleActivatesOnFirstUser {
			get {
				return m_ScheduleActivatesOnFirstUser;
			}
			set {
				if (m_ScheduleActivatesOnFirstUser != value) {
					m_ScheduleActivatesOnFirstUser = value;
					ScheduleActivatesOnFirstUser_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool ScheduleActivatesOnFirstUser_IsDirty { get; private set; }

		/// <summary>
		/// UnlockDelay and the other delays below are bytes, limited to 0 to 255. A caller holding
		/// a wider integer must cast, and an unchecked cast wraps: 300 becomes 44.
		/// </summary>
		private byte m_UnlockDelay;
		[DataMemberAttribute]
		public virtual byte UnlockDelay {
			get {
				return m_UnlockDelay;
			}
			set {
				if (m_UnlockDelay != value) {
					m_UnlockDelay = value;
					UnlockDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool UnlockDelay_IsDirty { get; private set; }

		/// <summary>
		/// ExtendedDelay starts at 15 and LeftOpenDelay at 45. This class checks no ordering
		/// between the delays.
		/// </summary>
		private byte m_ExtendedDelay;
		[DataMemberAttribute]
		public virtual byte ExtendedDelay {
			get {
				return m_ExtendedDelay;
			}
			set {
				if (m_ExtendedDelay != value) {
					m_ExtendedDelay = value;
					ExtendedDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool ExtendedDelay_IsDirty { get; private set; }

		private byte m_LeftOpenDelay;
		[DataMemberAttribute]
		public virtual byte LeftOpenDelay {
			get {
				return m_LeftOpenDelay;
			}
			set {
				if (m_LeftOpenDelay != value) {
					m_LeftOpenDelay = value;
					LeftOpenDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LeftOpenDelay_IsDirty { get; private set; }

		/// <summary>
		/// PreAlarmDelay starts at 60, the largest of the byte delay defaults.
		/// </summary>
		private byte m_PreAlarmDelay;
		[DataMemberAttribute]
		public virtual byte PreAlarmDelay {
			get {
				return m_PreAlarmDelay;
			}
			set {
				if (m_PreAlarmDelay != value) {
					m_PreAlarmDelay = value;
					PreAlarmDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool PreAlarmDelay_IsDirty { get; private set; }

		private byte m_DualBadgeDelay;
		[DataMemberAttribute]
		public virtual byte DualBadgeDelay {
			get {
				return m_DualBadgeDelay;
			}
			set {
				if (m_DualBadgeDelay != value) {
					m_DualBadgeDelay = value;
					DualBadgeDelay_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool DualBadgeDelay_IsDirty { get; private set; }

		/// <summary>
		/// LastSyncVersion is exposed as uint but stored in an int, with the bits reinterpreted in
		/// both directions. With default unchecked arithmetic, assigning 4294967295 stores -1, and
		/// the getter turns -1 back into 4294967295, so every uint value survives the round trip.
		/// </summary>
		private int m_LastSyncVersion;
		[DataMemberAttribute]
		public virtual uint LastSyncVersion {
			get {
				return unchecked((uint)m_LastSyncVersion);
			}
			set {
				if (m_LastSyncVersion != (int)value) {
					m_LastSyncVersion = unchecked((int)value);
					LastSyncVersion_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// LastSyncVersionAsSigned reads and writes the same field as LastSyncVersion and raises
		/// the same LastSyncVersion_IsDirty flag, so a change through either view shows in both. It
		/// carries no DataMember attribute, so only the uint view is part of the data contract.
		/// </summary>
		public virtual int LastSyncVersionAsSigned {
			get {
				return m_LastSyncVersion;
			}
			set {
				if (m_LastSyncVersion != value) {
					m_LastSyncVersion = value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LastSyncVersion_IsDirty { get; private set; }

		/// <summary>
		/// CurrentVersion uses the same int storage and paired views as LastSyncVersion, and both
		/// start at 0. Nothing here relates the two versions or keeps one at or above the other.
		/// </summary>
		private int m_CurrentVersion;
		[DataMemberAttribute]
		public virtual uint CurrentVersion {
			get {
				return unchecked((uint)m_CurrentVersion);
			}
			set {
				if (m_CurrentVersion != (int)value) {
					m_CurrentVersion = unchecked((int)value);
					CurrentVersion_IsDirty = true;
				}
			}
		}
		public virtual int CurrentVersionAsSigned {
			get {
				return m_CurrentVersion;
			}
			set {
				if (m_CurrentVersion != value) {
					m_CurrentVersion = value;
					CurrentVersion_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool CurrentVersion_IsDirty { get; private set; }

		/// <summary>
		/// UnusedEntityFlags, UnusedOptions and the A_/B_UnusedSecurityOptions integers are
		/// defaulted and tracked exactly like every other member. Writing a different value to any
		/// of them raises HasChanges.
		/// </summary>
		private byte m_UnusedEntityFlags;
		[DataMemberAttribute]
		public virtual byte UnusedEntityFlags {
			get {
				return m_UnusedEntityFlags;
			}
			set {
				if (m_UnusedEntityFlags != value) {
					m_UnusedEntityFlags = value;
					UnusedEntityFlags_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool UnusedEntityFlags_IsDirty { get; private set; }

		/// <summary>
		/// UnusedOptions is a short, so values run from -32768 to 32767.
		/// </summary>
		private short m_UnusedOptions;
		[DataMemberAttribute]
		public virtual short UnusedOptions {
			get {
				return m_UnusedOptions;
			}
			set {
				if (m_UnusedOptions != value) {
					m_UnusedOptions = value;
					UnusedOptions_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool UnusedOptions_IsDirty { get; private set; }

		private int m_A_UnusedSecurityOptions;
		[DataMemberAttribute]
		public virtual int A_UnusedSecurityOptions {
			get {
				return m_A_UnusedSecurityOptions;
			}
			set {
				if (m_A_UnusedSecurityOptions != value) {
					m_A_UnusedSecurityOptions = value;
					A_UnusedSecurityOptions_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_UnusedSecurityOptions_IsDirty { get; private set; }

		private int m_B_UnusedSecurityOptions;
		[DataMemberAttribute]
		public virtual int B_UnusedSecurityOptions {
			get {
				return m_B_UnusedSecurityOptions;
			}
			set {
				if (m_B_UnusedSecurityOptions != value) {
					m_B_UnusedSecurityOptions = value;
					B_UnusedSecurityOptions_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_UnusedSecurityOptions_IsDirty { get; private set; }

		/// <summary>
		/// LogicalModuleId is a nullable Guid, separate from ModuleId. Each has its own field and
		/// flag, and neither is derived from the other.
		/// </summary>
		private Guid? m_LogicalModuleId;
		[DataMemberAttribute]
		public virtual Guid? LogicalModuleId {
			get {
				return m_LogicalModuleId;
			}
			set {
				if (m_LogicalModuleId != value) {
					m_LogicalModuleId = value;
					LogicalModuleId_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LogicalModuleId_IsDirty { get; private set; }

		/// <summary>
		/// ConfigPadding keeps the array reference it is given rather than a copy, and the getter
		/// returns that same array. Bytes changed in place through either reference therefore alter
		/// the stored data without raising ConfigPadding_IsDirty.
		/// </summary>
		private byte[] m_ConfigPadding;
		[DataMemberAttribute]
		public virtual byte[] ConfigPadding {
			get {
				return m_ConfigPadding;
			}
			set {
				// Any assignment where the old or the new array is null counts as a change,
				// including null over null. Since the constructor never assigns ConfigPadding,
				// setting it to null on a new entity still raises the flag.
				if (m_ConfigPadding == null || value == null) {
					ConfigPadding_IsDirty = true;
				} else if (m_ConfigPadding.Length == value.Length) {
					// When the lengths match, the bytes are compared from the last index down, and
					// the scan stops at the first difference. Assigning [1,2,3] over [1,2,3]
					// raises nothing. Assigning [1,9,3] over [1,2,3] passes index 2, finds the
					// difference at index 1 and raises the flag.
					for (var i = value.Length - 1; i >= 0; --i) {
						if (m_ConfigPadding[i] != value[i]) {
							ConfigPadding_IsDirty = true;
							break;
						}
					}
				} else {
					// Arrays of different lengths count as a change without their contents being
					// compared; for example, a two-byte array replacing a three-byte one.
					ConfigPadding_IsDirty = true;
				}
				// The new reference is stored on every path, even when no difference was found.
				// After an equal but distinct array is assigned, the getter returns the new array
				// while the flag stays as it was.
				m_ConfigPadding = value;
			}
		}
		[DataMember]
		public virtual bool ConfigPadding_IsDirty { get; private set; }

		/// <summary>
		/// SyncState is a plain byte defaulting to 0. This class gives its values no meaning and
		/// does not update it on its own.
		/// </summary>
		private byte m_SyncState;
		[DataMemberAttribute]
		public virtual byte SyncState {
			get {
				return m_SyncState;
			}
			set {
				if (m_SyncState != value) {
					m_SyncState = value;
					SyncState_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool SyncState_IsDirty { get; private set; }

		/// <summary>
		/// AccessMode is likewise a byte defaulting to 0 that is stored as given.
		/// </summary>
		private byte m_AccessMode;
		[DataMemberAttribute]
		public virtual byte AccessMode {
			get {
				return m_AccessMode;
			}
			set {
				if (m_AccessMode != value) {
					m_AccessMode = value;
					AccessMode_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool AccessMode_IsDirty { get; private set; }

		/// <summary>
		/// A_VideoForAccessGranted is the first of twelve A_VideoFor booleans. All of them default
		/// to false, and each has its own flag, so a caller must set every one it wants turned on.
		/// </summary>
		private bool m_A_VideoForAccessGranted;
		[DataMemberAttribute]
		public virtual bool A_VideoForAccessGranted {
			get {
				return m_A_VideoForAccessGranted;
			}
			set {
				if (m_A_VideoForAccessGranted != value) {
					m_A_VideoForAccessGranted = value;
					A_VideoForAccessGranted_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_VideoForAccessGranted_IsDirty { get; private set; }

		private bool m_A_VideoForAccessDenied;
		[DataMemberAttribute]
		public virtual bool A_VideoForAccessDenied {
			get {
				return m_A_VideoForAccessDenied;
			}
			set {
				if (m_A_VideoForAccessDenied != value) {
					m_A_VideoForAccessDenied = value;
					A_VideoForAccessDenied_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_VideoForAccessDenied_IsDirty { get; private set; }

		private bool m_A_VideoForDoorUnlock;
		[DataMemberAttribute]
		public virtual bool A_VideoForDoorUnlock {
			get {
				return m_A_VideoForDoorUnlock;
			}
			set {
				if (m_A_VideoForDoorUnlock != value) {
					m_A_VideoForDoorUnlock = value;
					A_VideoForDoorUnlock_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_VideoForDoorUnlock_IsDirty { get; private set; }

		private bool m_A_VideoForDoorOpen;
		[DataMemberAttribute]
		public virtual bool A_VideoForDoorOpen {
			get {
				return m_A_VideoForDoorOpen;
			}
			set {
				if (m_A_VideoForDoorOpen != value) {
					m_A_VideoForDoorOpen = value;
					A_VideoForDoorOpen_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_VideoForDoorOpen_IsDirty { get; private set; }

		private bool m_A_VideoForDoorForced;
		[DataMemberAttribute]
		public virtual bool A_VideoForDoorForced {
			get {
				return m_A_VideoForDoorForced;
			}
			set {
				if (m_A_VideoForDoorForced != value) {
					m_A_VideoForDoorForced = value;
					A_VideoForDoorForced_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_VideoForDoorForced_IsDirty { get; private set; }

		private bool m_A_VideoForDoorOpenTooLong;
		[DataMemberAttribute]
		public virtual bool A_VideoForDoorOpenTooLong {
			get {
				return m_A_VideoForDoorOpenTooLong;
			}
			set {
				if (m_A_VideoForDoorOpenTooLong != value) {
					m_A_VideoForDoorOpenTooLong = value;
					A_VideoForDoorOpenTooLong_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_VideoForDoorOpenTooLong_IsDirty { get; private set; }

		private bool m_A_VideoForDoorLock;
		[DataMemberAttribute]
		public virtual bool A_VideoForDoorLock {
			get {
				return m_A_VideoForDoorLock;
			}
			set {
				if (m_A_VideoForDoorLock != value) {
					m_A_VideoForDoorLock = value;
					A_VideoForDoorLock_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_VideoForDoorLock_IsDirty { get; private set; }

		private bool m_A_VideoForDoorClose;
		[DataMemberAttribute]
		public virtual bool A_VideoForDoorClose {
			get {
				return m_A_VideoForDoorClose;
			}
			set {
				if (m_A_VideoForDoorClose != value) {
					m_A_VideoForDoorClose = value;
					A_VideoForDoorClose_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_VideoForDoorClose_IsDirty { get; private set; }

		/// <summary>
		/// The Restore variants are separate flags from the events they pair with. Setting
		/// A_VideoForDoorForced does not set A_VideoForDoorForcedRestore.
		/// </summary>
		private bool m_A_VideoForDoorForcedRestore;
		[DataMemberAttribute]
		public virtual bool A_VideoForDoorForcedRestore {
			get {
				return m_A_VideoForDoorForcedRestore;
			}
			set {
				if (m_A_VideoForDoorForcedRestore != value) {
					m_A_VideoForDoorForcedRestore = value;
					A_VideoForDoorForcedRestore_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_VideoForDoorForcedRestore_IsDirty { get; private set; }

		private bool m_A_VideoForDoorOpenTooLongRestore;
		[DataMemberAttribute]
		public virtual bool A_VideoForDoorOpenTooLongRestore {
			get {
				return m_A_VideoForDoorOpenTooLongRestore;
			}
			set {
				if (m_A_VideoForDoorOpenTooLongRestore != value) {
					m_A_VideoForDoorOpenTooLongRestore = value;
					A_VideoForDoorOpenTooLongRestore_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_VideoForDoorOpenTooLongRestore_IsDirty { get; private set; }

		private bool m_A_VideoForDoorTrouble;
		[DataMemberAttribute]
		public virtual bool A_VideoForDoorTrouble {
			get {
				return m_A_VideoForDoorTrouble;
			}
			set {
				if (m_A_VideoForDoorTrouble != value) {
					m_A_VideoForDoorTrouble = value;
					A_VideoForDoorTrouble_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_VideoForDoorTrouble_IsDirty { get; private set; }

		private bool m_A_VideoForDoorTroubleRestore;
		[DataMemberAttribute]
		public virtual bool A_VideoForDoorTroubleRestore {
			get {
				return m_A_VideoForDoorTroubleRestore;
			}
			set {
				if (m_A_VideoForDoorTroubleRestore != value) {
					m_A_VideoForDoorTroubleRestore = value;
					A_VideoForDoorTroubleRestore_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_VideoForDoorTroubleRestore_IsDirty { get; private set; }

		/// <summary>
		/// The twelve B_VideoFor booleans mirror the A_ ones, also defaulting to false. Changing a
		/// flag on side A never touches side B's values or dirty flags.
		/// </summary>
		private bool m_B_VideoForAccessGranted;
		[DataMemberAttribute]
		public virtual bool B_VideoForAccessGranted {
			get {
				return m_B_VideoForAccessGranted;
			}
			set {
				if (m_B_VideoForAccessGranted != value) {
					m_B_VideoForAccessGranted = value;
					B_VideoForAccessGranted_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_VideoForAccessGranted_IsDirty { get; private set; }

		private bool m_B_VideoForAccessDenied;
		[DataMemberAttribute]
		public virtual bool B_VideoForAccessDenied {
			get {
				return m_B_VideoForAccessDenied;
			}
			set {
				if (m_B_VideoForAccessDenied != value) {
					m_B_VideoForAccessDenied = value;
					B_VideoForAccessDenied_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_VideoForAccessDenied_IsDirty { get; private set; }

		private bool m_B_VideoForDoorUnlock;
		[DataMemberAttribute]
		public virtual bool B_VideoForDoorUnlock {
			get {
				return m_B_VideoForDoorUnlock;
			}
			set {
				if (m_B_VideoForDoorUnlock != value) {
					m_B_VideoForDoorUnlock = value;
					B_VideoForDoorUnlock_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_VideoForDoorUnlock_IsDirty { get; private set; }

		private bool m_B_VideoForDoorOpen;
		[DataMemberAttribute]
		public virtual bool B_VideoForDoorOpen {
			get {
				return m_B_VideoForDoorOpen;
			}
			set {
				if (m_B_VideoForDoorOpen != value) {
					m_B_VideoForDoorOpen = value;
					B_VideoForDoorOpen_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_VideoForDoorOpen_IsDirty { get; private set; }

		private bool m_B_VideoForDoorForced;
		[DataMemberAttribute]
		public virtual bool B_VideoForDoorForced {
			get {
				return m_B_VideoForDoorForced;
			}
			set {
				if (m_B_VideoForDoorForced != value) {
					m_B_VideoForDoorForced = value;
					B_VideoForDoorForced_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_VideoForDoorForced_IsDirty { get; private set; }

		private bool m_B_VideoForDoorOpenTooLong;
		[DataMemberAttribute]
		public virtual bool B_VideoForDoorOpenTooLong {
			get {
				return m_B_VideoForDoorOpenTooLong;
			}
			set {
				if (m_B_VideoForDoorOpenTooLong != value) {
					m_B_VideoForDoorOpenTooLong = value;
					B_VideoForDoorOpenTooLong_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_VideoForDoorOpenTooLong_IsDirty { get; private set; }

		private bool m_B_VideoForDoorLock;
		[DataMemberAttribute]
		public virtual bool B_VideoForDoorLock {
			get {
				return m_B_VideoForDoorLock;
			}
			set {
				if (m_B_VideoForDoorLock != value) {
					m_B_VideoForDoorLock = value;
					B_VideoForDoorLock_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_VideoForDoorLock_IsDirty { get; private set; }

		private bool m_B_VideoForDoorClose;
		[DataMemberAttribute]
		public virtual bool B_VideoForDoorClose {
			get {
				return m_B_VideoForDoorClose;
			}
			set {
				if (m_B_VideoForDoorClose != value) {
					m_B_VideoForDoorClose = value;
					B_VideoForDoorClose_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_VideoForDoorClose_IsDirty { get; private set; }

		private bool m_B_VideoForDoorForcedRestore;
		[DataMemberAttribute]
		public virtual bool B_VideoForDoorForcedRestore {
			get {
				return m_B_VideoForDoorForcedRestore;
			}
			set {
				if (m_B_VideoForDoorForcedRestore != value) {
					m_B_VideoForDoorForcedRestore = value;
					B_VideoForDoorForcedRestore_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_VideoForDoorForcedRestore_IsDirty { get; private set; }

		private bool m_B_VideoForDoorOpenTooLongRestore;
		[DataMemberAttribute]
		public virtual bool B_VideoForDoorOpenTooLongRestore {
			get {
				return m_B_VideoForDoorOpenTooLongRestore;
			}
			set {
				if (m_B_VideoForDoorOpenTooLongRestore != value) {
					m_B_VideoForDoorOpenTooLongRestore = value;
					B_VideoForDoorOpenTooLongRestore_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_VideoForDoorOpenTooLongRestore_IsDirty { get; private set; }

		private bool m_B_VideoForDoorTrouble;
		[DataMemberAttribute]
		public virtual bool B_VideoForDoorTrouble {
			get {
				return m_B_VideoForDoorTrouble;
			}
			set {
				if (m_B_VideoForDoorTrouble != value) {
					m_B_VideoForDoorTrouble = value;
					B_VideoForDoorTrouble_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_VideoForDoorTrouble_IsDirty { get; private set; }

		private bool m_B_VideoForDoorTroubleRestore;
		[DataMemberAttribute]
		public virtual bool B_VideoForDoorTroubleRestore {
			get {
				return m_B_VideoForDoorTroubleRestore;
			}
			set {
				if (m_B_VideoForDoorTroubleRestore != value) {
					m_B_VideoForDoorTroubleRestore = value;
					B_VideoForDoorTroubleRestore_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_VideoForDoorTroubleRestore_IsDirty { get; private set; }

		/// <summary>
		/// LockDownEnabled is one of the few booleans defaulting to true, so a new entity has it on
		/// until a caller turns it off.
		/// </summary>
		private bool m_LockDownEnabled;
		[DataMemberAttribute]
		public virtual bool LockDownEnabled {
			get {
				return m_LockDownEnabled;
			}
			set {
				if (m_LockDownEnabled != value) {
					m_LockDownEnabled = value;
					LockDownEnabled_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool LockDownEnabled_IsDirty { get; private set; }

		/// <summary>
		/// A_DecrementCardPinCounter is stored apart from A_CounterDec below. Setting it changes
		/// neither the counter's value nor the counter's flag.
		/// </summary>
		private bool m_A_DecrementCardPinCounter;
		[DataMemberAttribute]
		public virtual bool A_DecrementCardPinCounter {
			get {
				return m_A_DecrementCardPinCounter;
			}
			set {
				if (m_A_DecrementCardPinCounter != value) {
					m_A_DecrementCardPinCounter = value;
					A_DecrementCardPinCounter_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_DecrementCardPinCounter_IsDirty { get; private set; }

		/// <summary>
		/// B_DecrementCardPinCounter is the side B twin, defaulting to false like its A_ twin.
		/// </summary>
		private bool m_B_DecrementCardPinCounter;
		[DataMemberAttribute]
		public virtual bool B_DecrementCardPinCounter {
			get {
				return m_B_DecrementCardPinCounter;
			}
			set {
				if (m_B_DecrementCardPinCounter != value) {
					m_B_DecrementCardPinCounter = value;
					B_DecrementCardPinCounter_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_DecrementCardPinCounter_IsDirty { get; private set; }

		/// <summary>
		/// Updated is tracked like any other property: changing it raises Updated_IsDirty and so
		/// HasChanges, but it neither sets nor clears any other flag.
		/// </summary>
		private bool m_Updated;
		[DataMemberAttribute]
		public virtual bool Updated {
			get {
				return m_Updated;
			}
			set {
				if (m_Updated != value) {
					m_Updated = value;
					Updated_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool Updated_IsDirty { get; private set; }

		/// <summary>
		/// A_CounterDec follows the LastSyncVersion pattern: uint on the outside, int inside, plus
		/// an AsSigned view that shares both the field and the dirty flag.
		/// </summary>
		private int m_A_CounterDec;
		[DataMemberAttribute]
		public virtual uint A_CounterDec {
			get {
				return unchecked((uint)m_A_CounterDec);
			}
			set {
				if (m_A_CounterDec != (int)value) {
					m_A_CounterDec = unchecked((int)value);
					A_CounterDec_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Writing -1 through A_CounterDecAsSigned and then reading A_CounterDec gives 4294967295,
		/// because both views go through the single field.
		/// </summary>
		public virtual int A_CounterDecAsSigned {
			get {
				return m_A_CounterDec;
			}
			set {
				if (m_A_CounterDec != value) {
					m_A_CounterDec = value;
					A_CounterDec_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool A_CounterDec_IsDirty { get; private set; }

		/// <summary>
		/// B_CounterDec is the side B twin, with its own field, its own flag and its own AsSigned
		/// view.
		/// </summary>
		private int m_B_CounterDec;
		[DataMemberAttribute]
		public virtual uint B_CounterDec {
			get {
				return unchecked((uint)m_B_CounterDec);
			}
			set {
				if (m_B_CounterDec != (int)value) {
					m_B_CounterDec = unchecked((int)value);
					B_CounterDec_IsDirty = true;
				}
			}
		}
		public virtual int B_CounterDecAsSigned {
			get {
				return m_B_CounterDec;
			}
			set {
				if (m_B_CounterDec != value) {
					m_B_CounterDec = value;
					B_CounterDec_IsDirty = true;
				}
			}
		}
		[DataMember]
		public virtual bool B_CounterDec_IsDirty { get; private set; }

		/// <summary>
		/// HasChanges is true when at least one flag declared in this class is raised. It reads
		/// only these flags and does not call base.HasChanges. Any new tracked property must be
		/// added both here and to ResetState, or its changes will neither be reported nor cleared.
		/// </summary>
		public override bool HasChanges {
			get {
				// The || chain stops at the first raised flag. Reordering the terms would not
				// change the result, only how many flags are read.
				return IsValid_IsDirty || DisplayName_IsDirty || Notes_IsDirty || HWId_IsDirty || HWState_IsDirty || ModuleId_IsDirty || A_UnlocksOnCard_IsDirty || A_CardRequiresPIN_IsDirty || A_UnlocksOnUserCode_IsDirty || A_UnlocksOnREX_IsDirty || A_UnlocksOnREXEvenIfDoorOpen_IsDirty || A_PartitionId_IsDirty || A_IsInterlockEnabled_IsDirty || A_InterlockPartitionId_IsDirty || A_ConfirmationInputId_IsDirty || A_REXInputId_IsDirty || A_ReaderId_IsDirty || A_REXScheduleId_IsDirty || A_CodeScheduleId_IsDirty || A_CameraId_IsDirty || A_TwoManRule_IsDirty || B_UnlocksOnCard_IsDirty || B_CardRequiresPIN_IsDirty || B_UnlocksOnUserCode_IsDirty || B_UnlocksOnREX_IsDirty || B_UnlocksOnREXEvenIfDoorOpen_IsDirty || B_PartitionId_IsDirty || B_IsInterlockEnabled_IsDirty || B_InterlockPartitionId_IsDirty || B_ConfirmationInputId_IsDirty || B_REXInputId_IsDirty || B_ReaderId_IsDirty || B_REXScheduleId_IsDirty || B_CodeScheduleId_IsDirty || B_CameraId_IsDirty || B_TwoManRule_IsDirty || ContactInputId_IsDirty || LockOutputId_IsDirty || UnlockScheduleId_IsDirty || RelocksOnDoorOpen_IsDirty || RelocksOnDoorClose_IsDirty || CanBeLeftOpen_IsDirty || UserLocationUpdate_IsDirty || DualBadge_IsDirty || ScheduleActivatesOnFirstUser_IsDirty || UnlockDelay_IsDirty || ExtendedDelay_IsDirty || LeftOpenDelay_IsDirty || PreAlarmDelay_IsDirty || DualBadgeDelay_IsDirty || LastSyncVersion_IsDirty || CurrentVersion_IsDirty || UnusedEntityFlags_IsDirty || UnusedOptions_IsDirty || A_UnusedSecurityOptions_IsDirty || B_UnusedSecurityOptions_IsDirty || LogicalModuleId_IsDirty || ConfigPadding_IsDirty || SyncState_IsDirty || AccessMode_IsDirty || A_VideoForAccessGranted_IsDirty || A_VideoForAccessDenied_IsDirty || A_VideoForDoorUnlock_IsDirty || A_VideoForDoorOpen_IsDirty || A_VideoForDoorForced_IsDirty || A_VideoForDoorOpenTooLong_IsDirty || A_VideoForDoorLock_IsDirty || A_VideoForDoorClose_IsDirty || A_VideoForDoorForcedRestore_IsDirty || A_VideoForDoorOpenTooLongRestore_IsDirty || A_VideoForDoorTrouble_IsDirty || A_VideoForDoorTroubleRestore_IsDirty || B_VideoForAccessGranted_IsDirty || B_VideoForAccessDenied_IsDirty || B_VideoForDoorUnlock_IsDirty || B_VideoForDoorOpen_IsDirty || B_VideoForDoorForced_IsDirty || B_VideoForDoorOpenTooLong_IsDirty || B_VideoForDoorLock_IsDirty || B_VideoForDoorClose_IsDirty || B_VideoForDoorForcedRestore_IsDirty || B_VideoForDoorOpenTooLongRestore_IsDirty || B_VideoForDoorTrouble_IsDirty || B_VideoForDoorTroubleRestore_IsDirty || LockDownEnabled_IsDirty || A_DecrementCardPinCounter_IsDirty || B_DecrementCardPinCounter_IsDirty || Updated_IsDirty || A_CounterDec_IsDirty || B_CounterDec_IsDirty;
			}
		}

		/// <summary>
		/// Each default goes through its property setter. Where the default differs from the
		/// field's language default, this raises that property's flag; HWId moving from 0 to -1 is
		/// one example. Because the properties and ResetState are virtual, overrides in a derived
		/// class run during this constructor, before the derived constructor body.
		/// </summary>
		public BaseDoor()
			: base() {
			// Members without a DefaultValue field are skipped and keep their language defaults.
			// These are DisplayName, Notes, ModuleId, every Guid? reference and ConfigPadding.
			IsValid = IsValidDefaultValue;
			HWId = HWIdDefaultValue;
			HWState = HWStateDefaultValue;
			A_UnlocksOnCard = A_UnlocksOnCardDefaultValue;
			A_CardRequiresPIN = A_CardRequiresPINDefaultValue;
			A_UnlocksOnUserCode = A_UnlocksOnUserCodeDefaultValue;
			A_UnlocksOnREX = A_UnlocksOnREXDefaultValue;
			A_UnlocksOnREXEvenIfDoorOpen = A_UnlocksOnREXEvenIfDoorOpenDefaultValue;
			A_IsInterlockEnabled = A_IsInterlockEnabledDefaultValue;
			A_TwoManRule = A_TwoManRuleDefaultValue;
			B_UnlocksOnCard = B_UnlocksOnCardDefaultValue;
			B_CardRequiresPIN = B_CardRequiresPINDefaultValue;
			B_UnlocksOnUserCode = B_UnlocksOnUserCodeDefaultValue;
			B_UnlocksOnREX = B_UnlocksOnREXDefaultValue;
			B_UnlocksOnREXEvenIfDoorOpen = B_UnlocksOnREXEvenIfDoorOpenDefaultValue;
			B_IsInterlockEnabled = B_IsInterlockEnabledDefaultValue;
			B_TwoManRule = B_TwoManRuleDefaultValue;
			RelocksOnDoorOpen = RelocksOnDoorOpenDefaultValue;
			RelocksOnDoorClose = RelocksOnDoorCloseDefaultValue;
			CanBeLeftOpen = CanBeLeftOpenDefaultValue;
			UserLocationUpdate = UserLocationUpdateDefaultValue;
			DualBadge = DualBadgeDefaultValue;
			ScheduleActivatesOnFirstUser = ScheduleActivatesOnFirstUserDefaultValue;
			UnlockDelay = UnlockDelayDefaultValue;
			ExtendedDelay = ExtendedDelayDefaultValue;
			LeftOpenDelay = LeftOpenDelayDefaultValue;
			PreAlarmDelay = PreAlarmDelayDefaultValue;
			DualBadgeDelay = DualBadgeDelayDefaultValue;
			// LastSyncVersion and CurrentVersion are seeded through their uint views, so the 0u
			// defaults pass through the unchecked conversion and land as int 0.
			LastSyncVersion = LastSyncVersionDefaultValue;
			CurrentVersion = CurrentVersionDefaultValue;
			UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
			UnusedOptions = UnusedOptionsDefaultValue;
			A_UnusedSecurityOptions = A_UnusedSecurityOptionsDefaultValue;
			B_UnusedSecurityOptions = B_UnusedSecurityOptionsDefaultValue;
			SyncState = SyncStateDefaultValue;
			AccessMode = AccessModeDefaultValue;
			A_VideoForAccessGranted = A_VideoForAccessGrantedDefaultValue;
			A_VideoForAccessDenied = A_VideoForAccessDeniedDefaultValue;
			A_VideoForDoorUnlock = A_VideoForDoorUnlockDefaultValue;
			A_VideoForDoorOpen = A_VideoForDoorOpenDefaultValue;
			A_VideoForDoorForced = A_VideoForDoorForcedDefaultValue;
			A_VideoForDoorOpenTooLong = A_VideoForDoorOpenTooLongDefaultValue;
			A_VideoForDoorLock = A_VideoForDoorLockDefaultValue;
			A_VideoForDoorClose = A_VideoForDoorCloseDefaultValue;
			A_VideoForDoorForcedRestore = A_VideoForDoorForcedRestoreDefaultValue;
			A_VideoForDoorOpenTooLongRestore = A_VideoForDoorOpenTooLongRestoreDefaultValue;
			A_VideoForDoorTrouble = A_VideoForDoorTroubleDefaultValue;
			A_VideoForDoorTroubleRestore = A_VideoForDoorTroubleRestoreDefaultValue;
			B_VideoForAccessGranted = B_VideoForAccessGrantedDefaultValue;
			B_VideoForAccessDenied = B_VideoForAccessDeniedDefaultValue;
			B_VideoForDoorUnlock = B_VideoForDoorUnlockDefaultValue;
			B_VideoForDoorOpen = B_VideoForDoorOpenDefaultValue;
			B_VideoForDoorForced = B_VideoForDoorForcedDefaultValue;
			B_VideoForDoorOpenTooLong = B_VideoForDoorOpenTooLongDefaultValue;
			B_VideoForDoorLock = B_VideoForDoorLockDefaultValue;
			B_VideoForDoorClose = B_VideoForDoorCloseDefaultValue;
			B_VideoForDoorForcedRestore = B_VideoForDoorForcedRestoreDefaultValue;
			B_VideoForDoorOpenTooLongRestore = B_VideoForDoorOpenTooLongRestoreDefaultValue;
			B_VideoForDoorTrouble = B_VideoForDoorTroubleDefaultValue;
			B_VideoForDoorTroubleRestore = B_VideoForDoorTroubleRestoreDefaultValue;
			LockDownEnabled = LockDownEnabledDefaultValue;
			A_DecrementCardPinCounter = A_DecrementCardPinCounterDefaultValue;
			B_DecrementCardPinCounter = B_DecrementCardPinCounterDefaultValue;
			Updated = UpdatedDefaultValue;
			// A_CounterDec and B_CounterDec are also seeded through their uint views, from 0u
			// defaults.
			A_CounterDec = A_CounterDecDefaultValue;
			B_CounterDec = B_CounterDecDefaultValue;
			// This call must stay last. Any default assigned after it would leave its flag raised,
			// and a brand-new entity would report HasChanges as true.
			ResetState();
		}

		/// <summary>
		/// Clears the base class's state first, then lowers every flag declared here. No values are
		/// touched, so the current values become the baseline against which later setter calls
		/// count as changes.
		/// </summary>
		public override void ResetState() {
			base.ResetState();
			IsValid_IsDirty = false;
			DisplayName_IsDirty = false;
			Notes_IsDirty = false;
			HWId_IsDirty = false;
			HWState_IsDirty = false;
			ModuleId_IsDirty = false;
			A_UnlocksOnCard_IsDirty = false;
			A_CardRequiresPIN_IsDirty = false;
			A_UnlocksOnUserCode_IsDirty = false;
			A_UnlocksOnREX_IsDirty = false;
			A_UnlocksOnREXEvenIfDoorOpen_IsDirty = false;
			A_PartitionId_IsDirty = false;
			A_IsInterlockEnabled_IsDirty = false;
			A_InterlockPartitionId_IsDirty = false;
			A_ConfirmationInputId_IsDirty = false;
			A_REXInputId_IsDirty = false;
			A_ReaderId_IsDirty = false;
			A_REXScheduleId_IsDirty = false;
			A_CodeScheduleId_IsDirty = false;
			A_CameraId_IsDirty = false;
			A_TwoManRule_IsDirty = false;
			B_UnlocksOnCard_IsDirty = false;
			B_CardRequiresPIN_IsDirty = false;
			B_UnlocksOnUserCode_IsDirty = false;
			B_UnlocksOnREX_IsDirty = false;
			B_UnlocksOnREXEvenIfDoorOpen_IsDirty = false;
			B_PartitionId_IsDirty = false;
			B_IsInterlockEnabled_IsDirty = false;
			B_InterlockPartitionId_IsDirty = false;
			B_ConfirmationInputId_IsDirty = false;
			B_REXInputId_IsDirty = false;
			B_ReaderId_IsDirty = false;
			B_REXScheduleId_IsDirty = false;
			B_CodeScheduleId_IsDirty = false;
			B_CameraId_IsDirty = false;
			B_TwoManRule_IsDirty = false;
			ContactInputId_IsDirty = false;
			LockOutputId_IsDirty = false;
			UnlockScheduleId_IsDirty = false;
			RelocksOnDoorOpen_IsDirty = false;
			RelocksOnDoorClose_IsDirty = false;
			CanBeLeftOpen_IsDirty = false;
			UserLocationUpdate_IsDirty = false;
			DualBadge_IsDirty = false;
			ScheduleActivatesOnFirstUser_IsDirty = false;
			UnlockDelay_IsDirty = false;
			ExtendedDelay_IsDirty = false;
			LeftOpenDelay_IsDirty = false;
			PreAlarmDelay_IsDirty = false;
			DualBadgeDelay_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			UnusedEntityFlags_IsDirty = false;
			UnusedOptions_IsDirty = false;
			A_UnusedSecurityOptions_IsDirty = false;
			B_UnusedSecurityOptions_IsDirty = false;
			LogicalModuleId_IsDirty = false;
			ConfigPadding_IsDirty = false;
			SyncState_IsDirty = false;
			AccessMode_IsDirty = false;
			A_VideoForAccessGranted_IsDirty = false;
			A_VideoForAccessDenied_IsDirty = false;
			A_VideoForDoorUnlock_IsDirty = false;
			A_VideoForDoorOpen_IsDirty = false;
			A_VideoForDoorForced_IsDirty = false;
			A_VideoForDoorOpenTooLong_IsDirty = false;
			A_VideoForDoorLock_IsDirty = false;
			A_VideoForDoorClose_IsDirty = false;
			A_VideoForDoorForcedRestore_IsDirty = false;
			A_VideoForDoorOpenTooLongRestore_IsDirty = false;
			A_VideoForDoorTrouble_IsDirty = false;
			A_VideoForDoorTroubleRestore_IsDirty = false;
			B_VideoForAccessGranted_IsDirty = false;
			B_VideoForAccessDenied_IsDirty = false;
			B_VideoForDoorUnlock_IsDirty = false;
			B_VideoForDoorOpen_IsDirty = false;
			B_VideoForDoorForced_IsDirty = false;
			B_VideoForDoorOpenTooLong_IsDirty = false;
			B_VideoForDoorLock_IsDirty = false;
			B_VideoForDoorClose_IsDirty = false;
			B_VideoForDoorForcedRestore_IsDirty = false;
			B_VideoForDoorOpenTooLongRestore_IsDirty = false;
			B_VideoForDoorTrouble_IsDirty = false;
			B_VideoForDoorTroubleRestore_IsDirty = false;
			LockDownEnabled_IsDirty = false;
			A_DecrementCardPinCounter_IsDirty = false;
			B_DecrementCardPinCounter_IsDirty = false;
			Updated_IsDirty = false;
			A_CounterDec_IsDirty = false;
			B_CounterDec_IsDirty = false;
		}

		/// <summary>
		/// Returns the fixed number 4 for every instance, whatever its property values.
		/// </summary>
		public override ushort GetHWEntityType() {
			return 4;
		}

		#region Column Default Value(s)
		// Note: These fields are public primarily to allow for documentation.
		// Each should be referenced by its associated Property.
		[DataMember]
		public static bool IsValidDefaultValue = true;

		/// <summary>
		/// The default fields are static and not readonly. Assigning one changes the starting value
		/// of every entity constructed afterwards, while entities already built keep their values.
		/// </summary>
		[DataMember]
		public static int HWIdDefaultValue = -1;

		[DataMember]
		public static byte HWStateDefaultValue = 1;

		/// <summary>
		/// The A_ and B_ defaults are equal in pairs. Card and REX unlocking start on; PIN, user
		/// code, interlock and two-man rule start off.
		/// </summary>
		[DataMember]
		public static bool A_UnlocksOnCardDefaultValue = true;

		[DataMember]
		public static bool A_CardRequiresPINDefaultValue = false;

		[DataMember]
		public static bool A_UnlocksOnUserCodeDefaultValue = false;

		[DataMember]
		public static bool A_UnlocksOnREXDefaultValue = true;

		[DataMember]
		public static bool A_UnlocksOnREXEvenIfDoorOpenDefaultValue = true;

		[DataMember]
		public static bool A_IsInterlockEnabledDefaultValue = false;

		[DataMember]
		public static bool A_TwoManRuleDefaultValue = false;

		[DataMember]
		public static bool B_UnlocksOnCardDefaultValue = true;

		[DataMember]
		public static bool B_CardRequiresPINDefaultValue = false;

		[DataMember]
		public static bool B_UnlocksOnUserCodeDefaultValue = false;

		[DataMember]
		public static bool B_UnlocksOnREXDefaultValue = true;

		[DataMember]
		public static bool B_UnlocksOnREXEvenIfDoorOpenDefaultValue = true;

		[DataMember]
		public static bool B_IsInterlockEnabledDefaultValue = false;

		[DataMember]
		public static bool B_TwoManRuleDefaultValue = false;

		[DataMember]
		public static bool RelocksOnDoorOpenDefaultValue = true;

		[DataMember]
		public static bool RelocksOnDoorCloseDefaultValue = true;

		[DataMember]
		public static bool CanBeLeftOpenDefaultValue = true;

		[DataMember]
		public static bool UserLocationUpdateDefaultValue = false;

		[DataMember]
		public static bool DualBadgeDefaultValue = false;

		[DataMember]
		public static bool ScheduleActivatesOnFirstUserDefaultValue = true;

		/// <summary>
		/// The delay defaults are 5, 15, 45, 60 and 20 for UnlockDelay, ExtendedDelay,
		/// LeftOpenDelay, PreAlarmDelay and DualBadgeDelay. Any new value must fit in a byte.
		/// </summary>
		[DataMember]
		public static byte UnlockDelayDefaultValue = 5;

		[DataMember]
		public static byte ExtendedDelayDefaultValue = 15;

		[DataMember]
		public static byte LeftOpenDelayDefaultValue = 45;

		[DataMember]
		public static byte PreAlarmDelayDefaultValue = 60;

		[DataMember]
		public static byte DualBadgeDelayDefaultValue = 20;

		/// <summary>
		/// The uint defaults for the version and counter members are 0u, which becomes int 0 in
		/// their backing fields. Those constructor assignments therefore raise no flag at all.
		/// </summary>
		[DataMember]
		public static uint LastSyncVersionDefaultValue = 0u;

		[DataMember]
		public static uint CurrentVersionDefaultValue = 0u;

		[DataMember]
		public static byte UnusedEntityFlagsDefaultValue = 0;

		[DataMember]
		public static short UnusedOptionsDefaultValue = 0;

		[DataMember]
		public static int A_UnusedSecurityOptionsDefaultValue = 0;

		[DataMember]
		public static int B_UnusedSecurityOptionsDefaultValue = 0;

		/// <summary>
		/// SyncState and AccessMode default to 0, which matches their fields' starting value, so
		/// assigning them in the constructor raises no flag.
		/// </summary>
		[DataMember]
		public static byte SyncStateDefaultValue = 0;

		[DataMember]
		public static byte AccessModeDefaultValue = 0;

		[DataMember]
		public static bool A_VideoForAccessGrantedDefaultValue = false;

		[DataMember]
		public static bool A_VideoForAccessDeniedDefaultValue = false;

		[DataMember]
		public static bool A_VideoForDoorUnlockDefaultValue = false;

		[DataMember]
		public static bool A_VideoForDoorOpenDefaultValue = false;

		[DataMember]
		public static bool A_VideoForDoorForcedDefaultValue = false;

		[DataMember]
		public static bool A_VideoForDoorOpenTooLongDefaultValue = false;

		[DataMember]
		public static bool A_VideoForDoorLockDefaultValue = false;

		[DataMember]
		public static bool A_VideoForDoorCloseDefaultValue = false;

		[DataMember]
		public static bool A_VideoForDoorForcedRestoreDefaultValue = false;

		[DataMember]
		public static bool A_VideoForDoorOpenTooLongRestoreDefaultValue = false;

		[DataMember]
		public static bool A_VideoForDoorTroubleDefaultValue = false;

		[DataMember]
		public static bool A_VideoForDoorTroubleRestoreDefaultValue = false;

		[DataMember]
		public static bool B_VideoForAccessGrantedDefaultValue = false;

		[DataMember]
		public static bool B_VideoForAccessDeniedDefaultValue = false;

		[DataMember]
		public static bool B_VideoForDoorUnlockDefaultValue = false;

		[DataMember]
		public static bool B_VideoForDoorOpenDefaultValue = false;

		[DataMember]
		public static bool B_VideoForDoorForcedDefaultValue = false;

		[DataMember]
		public static bool B_VideoForDoorOpenTooLongDefaultValue = false;

		[DataMember]
		public static bool B_VideoForDoorLockDefaultValue = false;

		[DataMember]
		public static bool B_VideoForDoorCloseDefaultValue = false;

		[DataMember]
		public static bool B_VideoForDoorForcedRestoreDefaultValue = false;

		[DataMember]
		public static bool B_VideoForDoorOpenTooLongRestoreDefaultValue = false;

		[DataMember]
		public static bool B_VideoForDoorTroubleDefaultValue = false;

		[DataMember]
		public static bool B_VideoForDoorTroubleRestoreDefaultValue = false;

		/// <summary>
		/// LockDownEnabledDefaultValue is true, unlike the neighbouring video and counter-decrement
		/// defaults, which are all false.
		/// </summary>
		[DataMember]
		public static bool LockDownEnabledDefaultValue = true;

		[DataMember]
		public static bool A_DecrementCardPinCounterDefaultValue = false;

		[DataMember]
		public static bool B_DecrementCardPinCounterDefaultValue = false;

		[DataMember]
		public static bool UpdatedDefaultValue = false;

		/// <summary>
		/// The counter defaults are declared as uint to match the public view rather than the int
		/// backing field, so they go through the same conversion as any caller's value.
		/// </summary>
		[DataMember]
		public static uint A_CounterDecDefaultValue = 0u;

		[DataMember]
		public static uint B_CounterDecDefaultValue = 0u;
		#endregion
	}
}
