using System.Runtime.Serialization;
using System.ServiceModel;


namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(Card))]
    public partial class Card : BaseCard, IStandardEntity, IUserAssignedEntity, ILabeledEntity
    { }
}
