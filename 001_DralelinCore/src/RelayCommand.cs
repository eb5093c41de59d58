/*
 * Pairs a Relay with a relay command, on top of the base output command's data.
 */
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class RelayCommand : BaseOutputCommand
    {
        [DataMember]
        public virtual RelayCommandEnum Command { get; set; }

        [DataMember]
        public virtual Relay Relay { get; set; }
    }
}
