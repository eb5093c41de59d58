/*
 * Carries a command for an input on a module; it is neither cached nor saved, and it always
 * reports changes.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	[DataContract]
	public class InputCommand : BaseEntity, IEntityCommand
	{

		#region Command
		#region Public Members
		/// <summary>
		/// Reference to a certain Entity
		/// </summary>
		[DataMember]
		public virtual Input Input { get; set; }
		[DataMember]
		public virtual Guid ModuleId { get; set; }
		/// <summary>
		/// Asks the referenced Input for its hardware type and casts it, so Input must be set
		/// before this is read.
		/// </summary>
		public EntityTypeEnum EntityType
		{
			get
			{
				return (EntityTypeEnum)this.Input.GetHWEntityType();
			}
		}
		[DataMember]
		public virtual InputCommandEnum Command { get; set; }
		#endregion
		#region From BaseEntity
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
		#endregion
		#endregion

	}
}
