using System.Runtime.Serialization;

namespace Dralelin.Core
{
  /// <summary>
  /// Adds nothing to BaseRS485.
  /// </summary>
  [DataContract]
  [KnownType(typeof(RS485))]
  public class RS485 : BaseRS485
  {
    //############  RS485 INITIALIZER METHODS  ##############//
    /// <summary>
    /// Initializes a new instance of the <see cref="RS485" /> class.
    /// </summary>
    public RS485() : base()
    {          
    } /* End Initializer RS485() */

  } /* End class RS485 : BaseRS485 */
  
} /* End namespace Dralelin.Core */
