/*
 * A concrete trouble class that adds an untracked ModuleId, invisible to HasChanges, and reports
 * MustSave as false for every instance.
 */
namespace Dralelin.Core
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	[KnownType(typeof(TamperSwitchTrouble))]
	public class TamperSwitchTrouble : BaseTamperSwitchTrouble, IHWTroubleEntity, IEntityRelatedEntity
	{
		#region Public Properties

		[DataMember()]
		public virtual System.Guid ModuleId
		{
			get;
			set;
		}
		[DataMember()]
		public override bool MustSave
		{
			get { return false; }
		}
		#endregion
	}
}
