/*
 * Timestamped input status whose EntityId is a second name for Id, so setting either one changes
 * both.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	#region InputStatus Class
	[DataContract]
	public class InputStatus : BaseStatusTimeStampEntity , IHWTroubleEntity, IEntityRelatedEntity
	{
		#region IHWEvent Members
		[DataMember]
		public DateTime LocalTimeStamp { get; set; }
		[DataMember]
		public Guid EntityId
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
		#endregion
	}
	#endregion
}
