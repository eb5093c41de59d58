/*
 * Card format entity that exposes its byte Number as CardFormatEnum and reports CardFormat as its
 * hardware entity type.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;


namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(CardFormat))]
    public partial class CardFormat : BaseCardFormat, ILabeledEntity
    {
        public virtual CardFormatEnum CardFormatNumber
        {
            get { return (CardFormatEnum)this.Number; }
            set { this.Number = (Byte)value; }
        }

        /// <summary>
        /// Both GetHWEntityType and HWEntityType are overridden, so either one gives CardFormat.
        /// </summary>
        public override UInt16 GetHWEntityType() { return (UInt16)this.HWEntityType; }
        public override EntityTypeEnum HWEntityType
        {
            get { return EntityTypeEnum.CardFormat; }
        }
    }
}
