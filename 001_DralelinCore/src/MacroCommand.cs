/*
 * Command for a macro. ModuleId and EntityType are both read through the referenced Macro, so
 * Macro must be set first; the command is never cached or saved and always reports changes.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	[DataContract]
	public class MacroCommand : BaseEntity, IEntityCommand
	{
		public Guid ModuleId
		{
			get
			{
				return this.Macro.ModuleId;
			}
		}
		public EntityTypeEnum EntityType
		{
			get
			{
				return (EntityTypeEnum)this.Macro.GetHWEntityType();
			}
		}
		[DataMember]
		public virtual Macro Macro { get; set; }
		[DataMember]
		public virtual MacroCommandEnum Command { get; set; }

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
	}
}
