/*
 * Timestamped status entity that adds nothing of its own to its base.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class RelayStatus : BaseStatusTimeStampEntity
    {

    }
}
