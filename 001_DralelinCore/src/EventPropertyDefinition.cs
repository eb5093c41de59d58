/*
 * Describes how to pull one event property out of raw event data: indexes, byte length, type,
 * format string and divider.
 */
namespace Dralelin.Core
{
    public class EventPropertyDefinition
    {
        public byte WildcardIndex { get; set; }
        public int StartIndex { get; set; }
        public int Cause { get; set; }
        public EventPropertyTypeEnum PropertyType { get; set; }
        public int ObjectModuleSerialNumberIndex { get; set; }
        public int ObjectIdIndex { get; set; }
        public int ObjectTypeIndex { get; set; }
        public int CardFormatIndex { get; set; }
        public int ByteLength { get; set; }
        public string StringFormat { get; set; }
        public int Divider { get; set; }
        public int ExtraObjectIndex { get; set; }

        /// <summary>
        /// StringFormat starts as "" rather than null, ObjectModuleSerialNumberIndex starts at
        /// int.MaxValue and Divider at 1. Every other int starts at 0.
        /// </summary>
        public EventPropertyDefinition()
        {
            StringFormat = "";
            ObjectModuleSerialNumberIndex = int.MaxValue;
            Divider = 1;
        }
    }
}
