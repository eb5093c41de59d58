/*
 * Concrete contract IP client that adds nothing to BaseIPClient's tracked properties.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Dralelin.Core;

namespace Dralelin.Core
{
	[DataContract()]
	[KnownType(typeof(IPClient))]
	public class IPClient : BaseIPClient, IHWBoundEntity, IModuleId
	{
		public IPClient() {}
	}
}
