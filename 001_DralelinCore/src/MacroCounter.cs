/*
 * Concrete counter type that adds nothing to its base, so it can be instantiated.
 */
namespace Dralelin.Core
{
	using System.Runtime.Serialization;
	
	
	[DataContract]
	[KnownType(typeof(MacroCounter))]	
	public class MacroCounter : BaseMacroCounter, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
	{
		public MacroCounter() : base()
		{
		}
	}
}
