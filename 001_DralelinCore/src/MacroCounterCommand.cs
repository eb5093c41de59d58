/*
 * Command for a macro counter with a Count value. Module and hardware type are read through
 * MacroCounter, which must be set first; the command is never cached or saved.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	[DataContract]
	public class MacroCounterCommand : BaseEntity, IEntityCommand
	{
		public Guid ModuleId
		{
			get
			{
				return this.MacroCounter.ModuleId;
			}
		}
		public EntityTypeEnum EntityType
		{
			get
			{
				return (EntityTypeEnum)this.MacroCounter.GetHWEntityType();
			}
		}
		[DataMember]
		public virtual MacroCounter MacroCounter { get; set; }
		[DataMember]
		public virtual MacroCounterCommandEnum Command { get; set; }
		[DataMember]
		public virtual uint Count { get; set; }

		[DataMember]
		public override bool MustCache
		{
			get
			{
				return false;
			}
		}
		[DataMember]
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

		/// <summary>
		/// Count starts at UInt32.MaxValue, so a command whose Count was never assigned carries
		/// that value rather than 0.
		/// </summary>
		public MacroCounterCommand()
		{
			Count = UInt32.MaxValue;
		}

	}
}
