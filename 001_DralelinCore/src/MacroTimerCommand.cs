/*
 * Command for a macro timer with a Time value. Module and hardware type are read through
 * MacroTimer, which must be set first; the command is never cached or saved.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	[DataContract]
	public class MacroTimerCommand : BaseEntity, IEntityCommand
	{
		public Guid ModuleId
		{
			get
			{
				return this.MacroTimer.ModuleId;
			}
		}
		public EntityTypeEnum EntityType
		{
			get
			{
				return (EntityTypeEnum)this.MacroTimer.GetHWEntityType();
			}
		}
		[DataMember]
		public virtual MacroTimer MacroTimer { get; set; }
		[DataMember]
		public virtual MacroTimerCommandEnum Command { get; set; }
		[DataMember]
		public virtual uint Time { get; set; }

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
		/// Time starts at UInt32.MaxValue, so a command whose Time was never assigned carries that
		/// value rather than 0.
		/// </summary>
		public MacroTimerCommand()
		{
			Time = UInt32.MaxValue;
		}
	}
}
