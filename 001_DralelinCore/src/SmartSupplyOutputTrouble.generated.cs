/*
 * A concrete trouble class that adds a ModuleId with no dirty flag, so changing it never affects
 * HasChanges or ResetState. MustSave is always false.
 */
namespace Dralelin.Core
{
	using System;
	using System.Runtime.Serialization;

	[DataContract]
	[KnownType(typeof(SmartSupplyOutputTrouble))]
	public class SmartSupplyOutputTrouble : BaseSmartSupplyOutputTrouble, IHWTroubleEntity, IEntityRelatedEntity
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
