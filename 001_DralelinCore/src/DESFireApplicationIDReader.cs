/*
 * Instantiable form of BaseDESFireApplicationIDReader; its constructor only runs the base one, so
 * new readers start with defaults and no dirty flags.
 */
namespace Dralelin.Core {
	using System.Xml.Serialization;
	using System.Runtime.Serialization;
	
	using System.Security.Cryptography;

	[DataContract]
	[KnownType(typeof(DESFireApplicationIDReader))]
	public class DESFireApplicationIDReader: BaseDESFireApplicationIDReader, IHWBoundEntity, IModuleId
	{
		public DESFireApplicationIDReader() : base()
		{
		}
	}
}
