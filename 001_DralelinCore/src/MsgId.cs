namespace Dralelin.Core
{
    /// <summary>
    /// Defines the MsgId class.
    /// 
    /// This class defines an identifier for a message.  Most applications will use the MsgId class
    /// to define the MsgId as an enumerated 32-bit number.
    /// </summary>
    public class MsgId<T>
    {
        #region Constructors
        public MsgId(T aId)
        {
            Id = aId;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the message id (unique identifier).
        /// </summary>
        /// <value>The identifier.</value>
        public T Id { get; private set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Two MsgIds are equal when their Id values are equal, even if they are different
        /// instances.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is MsgId<T>)
            {
                return ((obj as MsgId<T>).Id).Equals(Id);
            }
            return false;
        }

        public override int GetHashCode()
        {
            return Id == null ? 0 : Id.GetHashCode();
        }

        /// <summary>
        /// returns the MsgId as a string.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents the message id</returns>
        public override string ToString()
        {
            return Id.ToString();
        }
        #endregion
    }

    /// <summary>
    /// Concrete id holding a 32-bit unsigned value. BaseMsg stores this type.
    /// </summary>
    public class MsgId : MsgId<uint>
    {
        #region Constructors
        public MsgId(uint aId) : base(aId) { }
        #endregion
    }
}
