/*
 * Holds a label, a one-byte number, and a bit length plus minimum and maximum values for two kinds
 * of number, and records which of them have been edited. Every setter stores a new value only when
 * it differs from the current one, and then raises that property's own _IsDirty flag. HasChanges
 * ORs the eight flags and ResetState clears them. A caller therefore edits values, checks
 * HasChanges, and calls ResetState once the edits have been handled. Each of the four range values
 * lives in one signed 64-bit field, exposed through an unsigned property and a signed property
 * that share one flag.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    #region BaseCardFormat Class
    /// <summary>
    /// Abstract, so only derived types are instantiated; they inherit the dirty tracking and the
    /// serialized members declared here.
    /// </summary>
    [DataContract]
    public abstract class BaseCardFormat : BaseEntity, ILabeledEntity
    {
        #region Properties & Member-Variables

        private System.String m_DisplayName;
        [DataMember]
        public virtual System.String DisplayName {
            get {
                return m_DisplayName;
            }
            set {
                // String != compares contents, so assigning an equal string held in another
                // instance leaves the flag alone, while null and an empty string count as
                // different values.
                if ((m_DisplayName != value)) {
                    m_DisplayName = value;
                    DisplayName_IsDirty = true;
                }
            }
        }

        /// <summary>
        /// The setter is private, so only the DisplayName setter and ResetState change this flag.
        /// Once true it stays true even if the old value is put back: "A" to "B" and then back to
        /// "A" still leaves it set.
        /// </summary>
        [DataMember]
        public virtual bool DisplayName_IsDirty {
            get;
            private set;
        }
        private System.Byte m_Number;
        [DataMember]
        public virtual System.Byte Number {
            get {
                return m_Number;
            }
            set {
                if ((m_Number != value)) {
                    m_Number = value;
                    Number_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool Number_IsDirty {
            get;
            private set;
        }
        /// <summary>
        /// Both bit lengths are plain bytes; nothing here checks them against the range values, so
        /// any 0 to 255 is accepted.
        /// </summary>
        private System.Byte m_CardNumberBitLength;
        [DataMember]
        public virtual System.Byte CardNumberBitLength {
            get {
                return m_CardNumberBitLength;
            }
            set {
                if ((m_CardNumberBitLength != value)) {
                    m_CardNumberBitLength = value;
                    CardNumberBitLength_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool CardNumberBitLength_IsDirty {
            get;
            private set;
        }
        /// <summary>
        /// One signed field backs both CardNumberMinValue and CardNumberMinValueAsSigned. The
        /// unchecked casts reinterpret the 64 bits rather than range-check them, so no value of
        /// either type throws.
        /// </summary>
        private Int64 m_CardNumberMinValue;
        [DataMember]
        public virtual UInt64 CardNumberMinValue {
            get {
                // A stored -1 reads here as 18446744073709551615, and assigning
                // 9223372036854775808 stores Int64.MinValue.
                return unchecked((UInt64)m_CardNumberMinValue);
            }
            set {
                // The comparison is made in the unsigned view, so assigning the value already held
                // leaves the flag unraised, even when that value was first written through the
                // signed property.
                if ((unchecked((UInt64)m_CardNumberMinValue) != value)) {
                    m_CardNumberMinValue = unchecked((Int64)value);
                    CardNumberMinValue_IsDirty = true;
                }
            }
        }
        /// <summary>
        /// Has no DataMember, so only the unsigned form is serialized; it raises the same flag as
        /// CardNumberMinValue.
        /// </summary>
        public virtual Int64 CardNumberMinValueAsSigned {
            get {
                return m_CardNumberMinValue;
            }
            set {
                if ((m_CardNumberMinValue != value)) {
                    m_CardNumberMinValue = value;
                    CardNumberMinValue_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool CardNumberMinValue_IsDirty {
            get;
            private set;
        }
        /// <summary>
        /// Uses the same shared signed storage as the minimum. Nothing here keeps the minimum at or
        /// below the maximum: a minimum of 10 and a maximum of 5 are both accepted.
        /// </summary>
        private Int64 m_CardNumberMaxValue;
        [DataMember]
        public virtual UInt64 CardNumberMaxValue {
            get {
                return unchecked((UInt64)m_CardNumberMaxValue);
            }
            set {
                if ((unchecked((UInt64)m_CardNumberMaxValue) != value)) {
                    m_CardNumberMaxValue = unchecked((Int64)value);
                    CardNumberMaxValue_IsDirty = true;
                }
            }
        }
        public virtual Int64 CardNumberMaxValueAsSigned {
            get {
                return m_CardNumberMaxValue;
            }
            set {
                if ((m_CardNumberMaxValue != value)) {
                    m_CardNumberMaxValue = value;
                    CardNumberMaxValue_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool CardNumberMaxValue_IsDirty {
            get;
            private set;
        }
        private System.Byte m_FacilityNumberBitLength;
        [DataMember]
        public virtual System.Byte FacilityNumberBitLength {
            get {
                return m_FacilityNumberBitLength;
            }
            set {
                if ((m_FacilityNumberBitLength != value)) {
                    m_FacilityNumberBitLength = value;
                    FacilityNumberBitLength_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool FacilityNumberBitLength_IsDirty {
            get;
            private set;
        }
        /// <summary>
        /// The facility range follows the same bit-reinterpreting pattern, each value with one flag
        /// shared by its two views.
        /// </summary>
        private Int64 m_FacilityNumberMinValue;
        [DataMember]
        public virtual UInt64 FacilityNumberMinValue {
            get {
                return unchecked((UInt64)m_FacilityNumberMinValue);
            }
            set {
                if ((unchecked((UInt64)m_FacilityNumberMinValue) != value)) {
                    m_FacilityNumberMinValue = unchecked((Int64)value);
                    FacilityNumberMinValue_IsDirty = true;
                }
            }
        }
        public virtual Int64 FacilityNumberMinValueAsSigned {
            get {
                return m_FacilityNumberMinValue;
            }
            set {
                if ((m_FacilityNumberMinValue != value)) {
                    m_FacilityNumberMinValue = value;
                    FacilityNumberMinValue_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool FacilityNumberMinValue_IsDirty {
            get;
            private set;
        }
        private Int64 m_FacilityNumberMaxValue;
        [DataMember]
        public virtual UInt64 FacilityNumberMaxValue {
            get {
                return unchecked((UInt64)m_FacilityNumberMaxValue);
            }
            set {
                if ((unchecked((UInt64)m_FacilityNumberMaxValue) != value)) {
                    m_FacilityNumberMaxValue = unchecked((Int64)value);
                    FacilityNumberMaxValue_IsDirty = true;
                }
            }
        }
        public virtual Int64 FacilityNumberMaxValueAsSigned {
            get {
                return m_FacilityNumberMaxValue;
            }
            set {
                if ((m_FacilityNumberMaxValue != value)) {
                    m_FacilityNumberMaxValue = value;
                    FacilityNumberMaxValue_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool FacilityNumberMaxValue_IsDirty {
            get;
            private set;
        }
        /// <summary>
        /// True when any of this class's eight flags is set; only these flags are read, not the
        /// base class's HasChanges.
        /// </summary>
        public override bool HasChanges {
            get {
                return ((((((((DisplayName_IsDirty
                    || Number_IsDirty)
                    || CardNumberBitLength_IsDirty)
                    || CardNumberMinValue_IsDirty)
                    || CardNumberMaxValue_IsDirty)
                    || FacilityNumberBitLength_IsDirty)
                    || FacilityNumberMinValue_IsDirty)
                    || FacilityNumberMaxValue_IsDirty));
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Runs ResetState so a new object starts with every flag false. As a virtual call, it
        /// reaches a derived override before that derived constructor's body has run.
        /// </summary>
        public BaseCardFormat() {
            ResetState();
        }
        #endregion

        #region Sql & Record-related Code

        /// <summary>
        /// Calls the base reset first and then clears each flag of this class. The values
        /// themselves are kept, so HasChanges stays false until a setter next sees a different
        /// value.
        /// </summary>
        public override void ResetState() {
            base.ResetState();
            DisplayName_IsDirty = false;
            Number_IsDirty = false;
            CardNumberBitLength_IsDirty = false;
            CardNumberMinValue_IsDirty = false;
            CardNumberMaxValue_IsDirty = false;
            FacilityNumberBitLength_IsDirty = false;
            FacilityNumberMinValue_IsDirty = false;
            FacilityNumberMaxValue_IsDirty = false;
        }
        #endregion
    }
    #endregion
}
