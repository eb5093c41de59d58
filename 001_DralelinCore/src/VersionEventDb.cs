/*
 * Describes an event database entity carrying two version strings, each paired with a dirty flag,
 * and a concrete subclass that only adds a constructor. Each setter records a change only when the
 * stored string actually differs. HasChanges combines the two flags, and ResetState lowers them
 * once the base class has reset its own state. Construction assigns the static defaults and then
 * resets, so a fresh instance reports nothing changed.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ServiceModel;


namespace Dralelin.Core
{
    [DataContract()]
    public abstract class BaseVersionEventDb : Dralelin.Core.BaseEntity, IEventDatabaseEntity
    {

        /// <summary>
        /// The constructor reads this at creation time, so reassigning the public static changes
        /// the defaults only for instances built later.
        /// </summary>
        [DataMember()]
        public static string UpdateSoftwareVersionDefaultValue = "0.0.0.0";

        private string m_UpdateSoftwareVersion;

        [DataMember()]
        public virtual string UpdateSoftwareVersion
        {
            get
            {
                return m_UpdateSoftwareVersion;
            }
            set
            {
                // Same-value assignments are ignored, so the flag reflects only real content
                // changes; going from null to any string, including the default, does set it.
                if (this.m_UpdateSoftwareVersion != value)
                {
                    this.m_UpdateSoftwareVersion = value;
                    this.UpdateSoftwareVersion_IsDirty = true;
                }
            }
        }

        [DataMember()]
        public virtual bool UpdateSoftwareVersion_IsDirty
        {
            get;
            private set;
        }
        [DataMember()]
        public static string DatabaseVersionDefaultValue = "0.0.0.0";

        private string m_DatabaseVersion;

        [DataMember()]
        public virtual string DatabaseVersion
        {
            get
            {
                return m_DatabaseVersion;
            }
            set
            {
                if (this.m_DatabaseVersion != value)
                {
                    this.m_DatabaseVersion = value;
                    this.DatabaseVersion_IsDirty = true;
                }
            }
        }

        [DataMember()]
        public virtual bool DatabaseVersion_IsDirty
        {
            get;
            private set;
        }

        /// <summary>
        /// Determines if any property in this object has changed
        /// </summary>
        public override bool HasChanges
        {
            get
            {
                return
                    this.UpdateSoftwareVersion_IsDirty ||
                    this.DatabaseVersion_IsDirty;
            }
        }

        public BaseVersionEventDb()
        {
            // The defaults go through the setters, which set both dirty flags; the ResetState call
            // below clears them again.
            this.UpdateSoftwareVersion = UpdateSoftwareVersionDefaultValue;
            this.DatabaseVersion = DatabaseVersionDefaultValue;
            this.ResetState();
        }

        /// <summary>
        /// Clears only the flags and keeps the current values, so HasChanges returns false until a
        /// setter next sees a different value.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();
            this.UpdateSoftwareVersion_IsDirty = false;
            this.DatabaseVersion_IsDirty = false;
        }
    }
    [DataContract()]
    [KnownType(typeof(Dralelin.Core.VersionEventDb))]
    public class VersionEventDb : Dralelin.Core.BaseVersionEventDb, IEventDatabaseEntity
    {
        public VersionEventDb() : base() { }
    }
}
