/*
 * Describes one kind of event, keyed by an entity type and an event type. It holds category flags,
 * localisation keys for title, description, object and instigator, and three lists of property
 * definitions. It is a plain class with no data-contract attributes.
 */
using System.Collections.Generic;

namespace Dralelin.Core
{
    public class EventDefinition
    {
        public ushort EntityType { get; set; }
        public byte EventType { get; set; }
        public bool IsAccess { get; set; }
        public bool IsSecurity { get; set; }
        public bool IsTrouble { get; set; }
        public bool IsAlarm { get; set; }
        public bool IsLockDown { get; set; }
        public string TitleKey { get; set; }
        public string DescriptionKey { get; set; }
        public string ObjectKey { get; set; }
        public string InstigatorKey { get; set; }
        public List<EventPropertyDefinition> PropertyDefinitionList { get; set; }
        public List<EventPropertyDefinition> ObjectPropertyDefinitionList { get; set; }
        public List<EventPropertyDefinition> InstigatorPropertyDefinitionList { get; set; }

        /// <summary>
        /// Only PropertyDefinitionList is created here. ObjectPropertyDefinitionList and
        /// InstigatorPropertyDefinitionList stay null until assigned, so code adding to them must
        /// create them first. The five flags are set to false, which is already their default.
        /// </summary>
        public EventDefinition()
        {
            this.PropertyDefinitionList = new List<EventPropertyDefinition>();
            this.IsAccess = false;
            this.IsSecurity = false;
            this.IsTrouble = false;
            this.IsAlarm = false;
            this.IsLockDown = false;
        }
    }
}
