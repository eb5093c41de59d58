/*
 * Concrete output entity that adds nothing, so BaseOutput's defaults, dirty tracking and zero HW
 * entity type apply.
 */
#undef DEBUG
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
	[KnownType(typeof(Output))]
    public class Output : BaseOutput, IHWBoundEntity, IModuleId, IStandardEntity, ILabeledEntity
    {

	    public Output()
        {
		}


    }
}
