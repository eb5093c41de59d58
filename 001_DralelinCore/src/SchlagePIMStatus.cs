/*
 * Status of a Schlage PIM: the online flag is a data member, while IsLinking and nLinkAPMID have
 * no DataMember attribute and are left out of the contract; MustSave is false.
 */
namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract]
    public class SchlagePIMStatus : BaseStatusTimeStampEntity
    {
        [System.Runtime.Serialization.DataMember]
        public virtual bool IsOnline { get; set; }
        public virtual bool IsLinking { get; set; }
        public virtual int nLinkAPMID { get; set; }

        [System.Runtime.Serialization.DataMember]
        public override bool MustSave
        {
            get
            {
                return false;
            }
        }
    }
}
