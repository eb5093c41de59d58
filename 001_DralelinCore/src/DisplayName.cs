/*
 * Instantiable form of BaseDisplayName with no members of its own; construction runs the base
 * constructor, which leaves every change flag cleared.
 */
namespace Dralelin.Core {
	using System.Xml.Serialization;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	
	using System.Security.Cryptography;

	[DataContract]
	[KnownType(typeof(DisplayName))]
	public class DisplayName: BaseDisplayName, IEventDatabaseEntity
	{
		public DisplayName() : base()
		{
		}
	}
}
