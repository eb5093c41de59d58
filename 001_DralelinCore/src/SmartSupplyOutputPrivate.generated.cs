/*
 * A concrete related-entity class that adds nothing to the base change tracking and reports
 * MustSave as false for every instance, whatever its flags say.
 */
namespace Dralelin.Core
{
	using System.Runtime.Serialization;

	[DataContract]
	[KnownType(typeof(SmartSupplyOutputPrivate))]
	public class SmartSupplyOutputPrivate : BaseSmartSupplyOutputPrivate, IEntityRelatedEntity
	{
		#region Public Properties


		[DataMember()]
		public override bool MustSave
		{
			get { return false; }
		}
		#endregion
	}
}
