/*
 * Pairs an Output with an output command, on top of the base output command's data.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class OutputCommand : BaseOutputCommand
    {
        [DataMember]
        public virtual OutputCommandEnum Command { get; set; }

        [DataMember]
        public virtual Output Output { get; set; }
    }
}
