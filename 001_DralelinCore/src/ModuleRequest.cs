#undef DEBUG
using System;
using System.Data.SqlClient;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    /// <summary>
    /// Concrete module request that can be created and serialised through the data contract.
    /// </summary>
    [DataContract]
	[KnownType(typeof(ModuleRequest))]
    public class ModuleRequest : BaseModuleRequest
    {
		/// <summary>
		/// This is the public instance constructor
		/// </summary>
		public ModuleRequest()
        {
		}

		/// <summary>
		/// Returns the HW Entity Type for the associated HW object
		/// </summary>		
		public override UInt16 GetHWEntityType()
		{
			// Fixed entity type code for every module request.
			return 2058;
		}

    }
}
