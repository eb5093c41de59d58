/*
 * Defines a serializable entity holding two version strings, each with its own dirty flag, plus an
 * empty concrete subclass. Setters raise a flag only when the new string differs, HasChanges
 * reports whether either flag is set, and ResetState clears both after the base class's reset. The
 * constructor applies the static defaults and then resets, so a new object starts clean.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.ServiceModel;


namespace Dralelin.Core
{
    [DataContract()]
    public abstract class BaseVersionEntityDb : Dralelin.Core.BaseEntity
    {

        /// <summary>
        /// Public and mutable, so changing it alters the starting value only for objects
        /// constructed afterwards.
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
            // The private setter means only the version setter and ResetState change this flag.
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

        public BaseVersionEntityDb()
        {
            this.UpdateSoftwareVersion = UpdateSoftwareVersionDefaultValue;
            this.DatabaseVersion = DatabaseVersionDefaultValue;
            // Without this reset, the two default assignments above would leave both flags set and
            // HasChanges true on a brand-new object.
            this.ResetState();
        }

        public override void ResetState()
        {
            base.ResetState();
            this.UpdateSoftwareVersion_IsDirty = false;
            this.DatabaseVersion_IsDirty = false;
        }
    }
    [DataContract()]
    [KnownType(typeof(Dralelin.Core.VersionEntityDb))]
    public class VersionEntityDb : Dralelin.Core.BaseVersionEntityDb
    {
        public VersionEntityDb() : base() { }
    }
}
