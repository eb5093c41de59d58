using System;

namespace Dralelin.Core
{
    /// <summary>
    /// Defines the BaseMsg class
    /// </summary>
    public class BaseMsg
    {
        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseMsg"/> class.
        /// </summary>
        /// <param name="aMsgId">The message identifier.</param>
        protected BaseMsg(MsgId aMsgId)
        {
            // The constructor is protected, so only derived message types can be created.
            MsgId = aMsgId;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the message id.
        /// </summary>
        public MsgId MsgId { get; protected set; }
        #endregion

        #region Public Functions
        /// <summary>
        /// Returns the MsgId as a string.
        /// </summary>
        /// <returns>A <see cref="System.String" /> that represents the message id</returns>
        public override string ToString()
        {
            // For id 42 this gives "MsgId:42", because MsgId.ToString prints the bare value.
            return string.Format("MsgId:{0}", MsgId);
        }
        #endregion
    }
}
