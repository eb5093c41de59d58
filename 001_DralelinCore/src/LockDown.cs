/*
 * Concrete lockdown entity that adds a password byte buffer to the change-tracked values it
 * inherits.
 */
namespace Dralelin.Core
{
    using System.Runtime.Serialization;

    [DataContract]
    [KnownType(typeof(Dralelin.Core.LockDown))]
    public class LockDown : BaseLockDown, IHWBoundEntity, IModuleId, ILabeledEntity
    {
        private const int PasswordSize = 64;
        private byte[] m_Password;

        /// <summary>
        /// Has no DataMember and no dirty flag, so it is outside the data contract and HasChanges
        /// ignores it.
        /// </summary>
        public virtual byte[] Password
        {
            get
            {
                return m_Password;
            }
            set
            {
                // On the first set, a zeroed 64-byte buffer is allocated. The assigned array then
                // replaces it by reference at the end and may be null or any length.
                if (m_Password == null)
                {
                    m_Password = new byte[PasswordSize];
                    for (int i = 0; i < m_Password.Length; i++)
                    {
                        m_Password[i] = 0;
                    }
                }

                if (value != null && m_Password.Length == value.Length)
                {
                    for (int n = value.Length - 1; n >= 0; n--)
                    {
                        if (m_Password[n] != value[n])
                        {
                            break;
                        }
                    }
                }

                m_Password = value;
            }
        }

        public LockDown()
        {
        }
    }
}
