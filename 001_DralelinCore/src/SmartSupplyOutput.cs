/*
 * Concrete smart supply output entity whose state all comes from BaseSmartSupplyOutput.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
	[KnownType(typeof(SmartSupplyOutput))]
	[DataContract]
	public class SmartSupplyOutput : BaseSmartSupplyOutput, IHWBoundEntity, IModuleId
	{
	}
}
