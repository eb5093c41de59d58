/*
 * Lockdown status for a module. A new instance starts with Status 0xFF and UTCTimeStamp set to the
 * current UTC time, while LocalTimeStamp and ModuleId keep their defaults.
 */
using System;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace Dralelin.Core
{
	#region LockDownStatus Class
	[DataContract]
	public class LockDownStatus : BaseStatusEntity
	{
		#region LockDownStatus
		[DataMember]
		public virtual byte Status { get; set; }
		[DataMember]
		public DateTime LocalTimeStamp { get; set; }
		[DataMember]
		public DateTime UTCTimeStamp { get; set; }
		[DataMember]
		public Guid ModuleId { get; set; }
		#endregion
		#region Constructors
		public LockDownStatus()
		{
			Status = 0xFF;
			UTCTimeStamp = DateTime.UtcNow;
		}
		#endregion
	}
	#endregion
}
