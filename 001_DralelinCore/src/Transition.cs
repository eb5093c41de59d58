/*
 * Holds two root-controller switches, gateway and global access level, each with a dirty flag
 * raised only when the value changes. New instances take their values from two static defaults and
 * then reset, so they start with no changes. HasChanges ORs the two flags, and Transition is the
 * concrete, empty subclass.
 */
namespace Dralelin.Core
{
    [System.Runtime.Serialization.DataContract]
    public abstract class BaseTransition : BaseEntity
    {
        #region Static Defaults

        /// <summary>
        /// Static fields shared by every instance in the process; the constructor reads them once,
        /// so changing them affects only instances created afterwards. They are false unless
        /// assigned somewhere.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public static bool IsRootControllerGatewayEnabledDefaultValue;
        [System.Runtime.Serialization.DataMember]
        public static bool IsRootControllerGlobalAccessLevelEnabledDefaultValue;

        #endregion

        #region Members

        /// <summary>
        /// Backing fields; write them through the properties so the dirty flags stay in step.
        /// </summary>
        private System.Boolean m_IsRootControllerGatewayEnabled;
        private System.Boolean m_IsRootControllerGlobalAccessLevelEnabled;

        #endregion

        #region Properties

        [System.Runtime.Serialization.DataMember]
        public virtual System.Boolean IsRootControllerGatewayEnabled
        {
            get
            {
                return this.m_IsRootControllerGatewayEnabled;
            }
            set
            {
                // With the field false, assigning false leaves the flag down, while assigning true
                // sets both the field and the flag, and HasChanges turns true.
                if (this.m_IsRootControllerGatewayEnabled != value)
                {
                    this.m_IsRootControllerGatewayEnabled = value;
                    this.IsRootControllerGatewayEnabled_IsDirty = true;
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        public virtual System.Boolean IsRootControllerGatewayEnabled_IsDirty
        {
            get;
            private set;
        }

        [System.Runtime.Serialization.DataMember]
        public virtual System.Boolean IsRootControllerGlobalAccessLevelEnabled
        {
            get
            {
                return this.m_IsRootControllerGlobalAccessLevelEnabled;
            }
            set
            {
                if (this.m_IsRootControllerGlobalAccessLevelEnabled != value)
                {
                    this.m_IsRootControllerGlobalAccessLevelEnabled = value;
                    this.IsRootControllerGlobalAccessLevelEnabled_IsDirty = true;
                }
            }
        }

        [System.Runtime.Serialization.DataMember]
        public virtual System.Boolean IsRootControllerGlobalAccessLevelEnabled_IsDirty
        {
            get;
            private set;
        }

        public override bool HasChanges
        {
            get
            {
                // base.HasChanges is not consulted; only these two flags decide.
                return
                    this.IsRootControllerGatewayEnabled_IsDirty ||
                    this.IsRootControllerGlobalAccessLevelEnabled_IsDirty ;
            }
        }
        #endregion

        #region Construction

        /// <summary>
        /// NHibernate required default constructor that sets default values for the properties.
        /// Does not need to be used explicitly.
        /// </summary>
        public BaseTransition()
        {
            // If a default is true, this assignment raises a dirty flag; the ResetState call that
            // follows clears it.
            this.IsRootControllerGatewayEnabled = IsRootControllerGatewayEnabledDefaultValue;
            this.IsRootControllerGlobalAccessLevelEnabled = IsRootControllerGlobalAccessLevelEnabledDefaultValue;
            ResetState();
        }


        #endregion

        #region Methods

        public override void ResetState()
        {
            base.ResetState();
            this.IsRootControllerGatewayEnabled_IsDirty = false;
            this.IsRootControllerGlobalAccessLevelEnabled_IsDirty = false;
        }

        #endregion
    }

    /// <summary>
    /// Concrete type with no members of its own.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    [System.Runtime.Serialization.KnownType(typeof(Transition))]
    public class Transition : BaseTransition
    {

    }
}
