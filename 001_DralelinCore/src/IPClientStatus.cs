/*
 * Communication status of an IP client, never marked for saving; each new instance starts as
 * Unknown, stamped with the current UTC time.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	#region IPClientStatus Class
	[DataContract]
	public class IPClientStatus : BaseStatusEntity
	{
		[DataMember]
		public virtual IPClientComStatusEnum ComStatus { get; set; }
		[DataMember]
		public DateTime UTCTimeStamp { get; set; }

		[DataMember]
		public override bool MustSave
		{
			get
			{
				return false;
			}
		}
		public IPClientStatus()
		{
			ComStatus = IPClientComStatusEnum.Unknown;
			UTCTimeStamp = DateTime.UtcNow;
		}
	}
	#endregion
}
