/*
 * Command for a lockdown entity on a module, with a password carried as raw bytes; like the other
 * commands, it is never cached or saved and always reports changes.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	[DataContract]
	public class LockDownCommand : BaseEntity, IEntityCommand
	{
		#region Command
		#region Public Members
		/// <summary>
		/// Reference to a certain Entity
		/// </summary>
		[DataMember]
		public virtual LockDown LockDown { get; set; }
		[DataMember]
		public virtual Guid ModuleId { get; set; }
		/// <summary>
		/// Casts the referenced LockDown's hardware type, so LockDown must be set before this is
		/// read.
		/// </summary>
		public EntityTypeEnum EntityType
		{
			get
			{
				return (EntityTypeEnum)this.LockDown.GetHWEntityType();
			}
		}
		[DataMember]
		public virtual LockDownCommandEnum Command { get; set; }
		[DataMember]
		public virtual byte[] Password { get; set; }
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
