/*
 * Holds a label, two connection strings, a password kept as bytes with a hint, a version string
 * and an account label, each with its own change flag. The string setters raise their flag when
 * the new string differs in content. The byte-array setter compares lengths first and then bytes.
 * HasChanges ORs the seven flags and ResetState clears them. The constructor only resets, so every
 * property starts at its type default. GetHWEntityType returns one fixed code for the type.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    #region BaseDatabaseInfo Class
    [DataContract]
    public abstract class BaseDatabaseInfo : BaseEntity, ISiteDatabaseEntity, ILabeledEntity
    {
        #region Properties & Member-Variables

        private System.String m_DisplayName;
        [DataMember]
        public virtual System.String DisplayName {
            get {
                return m_DisplayName;
            }
            set {
                if ((m_DisplayName != value)) {
                    m_DisplayName = value;
                    DisplayName_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool DisplayName_IsDirty {
            get;
            private set;
        }
        /// <summary>
        /// Both connection strings are kept exactly as assigned; nothing here parses or checks
        /// them.
        /// </summary>
        private System.String m_EntityDBConnectionString;
        [DataMember]
        public virtual System.String EntityDBConnectionString {
            get {
                return m_EntityDBConnectionString;
            }
            set {
                if ((m_EntityDBConnectionString != value)) {
                    m_EntityDBConnectionString = value;
                    EntityDBConnectionString_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool EntityDBConnectionString_IsDirty {
            get;
            private set;
        }
        private System.String m_EventDBConnectionString;
        [DataMember]
        public virtual System.String EventDBConnectionString {
            get {
                return m_EventDBConnectionString;
            }
            set {
                if ((m_EventDBConnectionString != value)) {
                    m_EventDBConnectionString = value;
                    EventDBConnectionString_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool EventDBConnectionString_IsDirty {
            get;
            private set;
        }
        private System.Byte[] m_Password;
        [DataMember]
        public virtual System.Byte[] Password {
            get {
                return m_Password;
            }
            set {
                // A null on either side, including null replaced by null, counts as a change and
                // raises Password_IsDirty.
                if (((m_Password == null) 
                            || (value == null))) {
                    Password_IsDirty = true;
                }
                else {
                    // Same-length arrays are compared byte by byte from the end. For example, two
                    // 16-byte values that differ only in their first byte are scanned through all
                    // 16 before the flag is raised. Different lengths count as a change outright.
                    if ((m_Password.Length == value.Length)) {
                        for (int collectionIndex = (value.Length - 1); (collectionIndex >= 0); collectionIndex--) {
                            if ((m_Password[collectionIndex] != value[collectionIndex])) {
                                Password_IsDirty = true;
                                break;
                            }
                        }
                    }
                    else {
                        Password_IsDirty = true;
                    }
                }
                // The array is assigned in every case, so the caller's array itself is held, and
                // later in-place edits to it are not flagged.
                m_Password = value;
            }
        }

        [DataMember]
        public virtual bool Password_IsDirty {
            get;
            private set;
        }
        private System.String m_PasswordHint;
        [DataMember]
        public virtual System.String PasswordHint {
            get {
                return m_PasswordHint;
            }
            set {
                if ((m_PasswordHint != value)) {
                    m_PasswordHint = value;
                    PasswordHint_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool PasswordHint_IsDirty {
            get;
            private set;
        }
        private System.String m_Version;
        [DataMember]
        public virtual System.String Version {
            get {
                return m_Version;
            }
            set {
                if ((m_Version != value)) {
                    m_Version = value;
                    Version_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool Version_IsDirty {
            get;
            private set;
        }
        private System.String m_AccountDisplayName;
        [DataMember]
        public virtual System.String AccountDisplayName {
            get {
                return m_AccountDisplayName;
            }
            set {
                if ((m_AccountDisplayName != value)) {
                    m_AccountDisplayName = value;
                    AccountDisplayName_IsDirty = true;
                }
            }
        }

        [DataMember]
        public virtual bool AccountDisplayName_IsDirty {
            get;
            private set;
        }
        /// <summary>
        /// True when any of this class's seven flags is set; the base class's HasChanges is not
        /// read.
        /// </summary>
        public override bool HasChanges {
            get {
                return (((((((DisplayName_IsDirty
                    || EntityDBConnectionString_IsDirty)
                    || EventDBConnectionString_IsDirty)
                    || Password_IsDirty)
                    || PasswordHint_IsDirty)
                    || Version_IsDirty)
                    || AccountDisplayName_IsDirty));
            }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Applies no defaults, so the strings and Password start null and HasChanges starts false.
        /// </summary>
        public BaseDatabaseInfo() {
            ResetState();
        }
        #endregion

        #region Sql & Record-related Code

        /// <summary>
        /// The base reset runs first, then each flag is cleared; the stored strings and the
        /// Password bytes are kept.
        /// </summary>
        public override void ResetState() {
            base.ResetState();
            DisplayName_IsDirty = false;
            EntityDBConnectionString_IsDirty = false;
            EventDBConnectionString_IsDirty = false;
            Password_IsDirty = false;
            PasswordHint_IsDirty = false;
            Version_IsDirty = false;
            AccountDisplayName_IsDirty = false;
        }
        /// <summary>
        /// Overrides the base method with a constant that is fixed in code and does not depend on
        /// any property of the instance.
        /// </summary>
        public override ushort GetHWEntityType() {
            return ((ushort)(2051));
        }
        #endregion
    }
    #endregion
}
