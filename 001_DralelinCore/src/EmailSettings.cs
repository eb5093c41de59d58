/*
 * Email settings entity that adds a password length constant and two port helpers.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    [KnownType(typeof(Dralelin.Core.EmailSettings))]
    public class EmailSettings : BaseEmailSettings, IHWBoundEntity, IModuleId
    {
        /// <summary>
        /// As a public const, 128 is copied into any assembly that uses it.
        /// </summary>
        public const int SMTPMaxPassword = 128;

        /// <summary>
        /// True only when SMTP_Port is 0; 25 or any other stored value reads false.
        /// </summary>
        public virtual bool IsDefaultPort
        {
            get
            {
                return SMTP_Port.Equals(0);
            }
        }

        /// <summary>
        /// Static and fixed: returns 25 whatever any instance holds.
        /// </summary>
        public static int DefaultPortFromProtocol
        {
            get {return 25;}
        }

        public EmailSettings() : base()
        {
            // no op, default ctor used for deserialization
        }
    }
}
