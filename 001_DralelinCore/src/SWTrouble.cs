/*
 * Records a trouble raised by software as a message key with string parameters and a UTC time
 * stamp, serialized as data members. Both constructors stamp the current UTC time, and the second
 * also fills the key and parameters. MustCache and MustSave are false and HasChanges is true.
 */
using System.Runtime.Serialization;
using System;

namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract]
    public class SWTrouble: BaseEntity
    {
        #region Construction

        public SWTrouble()
        {
            this.UTCTimeStamp = DateTime.UtcNow;
        }

        public SWTrouble(string aMessageKey, string[] aParameters)
        {
            this.UTCTimeStamp = DateTime.UtcNow;
            this.MessageKey = aMessageKey;
            // The array reference is stored as given, so later changes the caller makes to its
            // elements show through here.
            this.Parameters = aParameters;
        }

        #endregion

        #region Public properties

        [System.Runtime.Serialization.DataMember]
        public virtual string MessageKey { get; set; }
        [System.Runtime.Serialization.DataMember]
        public virtual string[] Parameters { get; set; }
        [System.Runtime.Serialization.DataMember]
        public virtual System.DateTime UTCTimeStamp { get; set; }
        [System.Runtime.Serialization.DataMember]
        public override bool MustCache {
            get 
            {
                return false; 
            }
        }
        [System.Runtime.Serialization.DataMember]
        public override bool MustSave {
            get 
            {
                return false; 
            }
        }
        public override bool HasChanges {
            get
            {
                return true;
            }
        }
        #endregion
    }
}
