/*
 * Concrete contract IP connection; all its properties and change tracking come from
 * BaseIPConnection.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Dralelin.Core;

namespace Dralelin.Core
{
	[DataContract()]
	[KnownType(typeof(IPConnection))]
	public class IPConnection : BaseIPConnection, IHWBoundEntity, IModuleId
	{
		public IPConnection() {}
	}
}
