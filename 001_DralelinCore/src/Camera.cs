/*
 * Camera entity that also exposes its stored VideoType as a VideoTypeEnum.
 */
using System.Runtime.Serialization;
using System.ServiceModel;


namespace Dralelin.Core
{
    /// <summary>
    /// Camera class
    /// </summary>
    [DataContract]
    [KnownType(typeof(Camera))]
    public partial class Camera : BaseCamera, IHWBoundEntity, IModuleId, ILabeledEntity
    {
        public virtual VideoTypeEnum VideoTypeFromEnum 
        {
            // No range check: a VideoType value with no enum member comes back as an unnamed enum
            // value.
            get { return (VideoTypeEnum)VideoType; }
        }
    }
}
