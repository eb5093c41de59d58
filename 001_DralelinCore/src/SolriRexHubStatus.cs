/*
 * Timestamped hub status with an online flag. Its MustSave getter returns false, so it is never
 * saved.
 */
using System.Runtime.Serialization;


namespace Dralelin.Core
{
    [DataContract]
    public partial class SolriRexHubStatus : BaseStatusTimeStampEntity
    {
        [DataMember]
        public virtual bool IsOnline { get; set; }

        [DataMember]
        public override bool MustSave
        {
            get { return false; }
        }
    }
}
