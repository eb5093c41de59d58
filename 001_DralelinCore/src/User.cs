using System;
using System.Text;

namespace Dralelin.Core
{
	/// <summary>
	/// Represents a user
	/// </summary>
    [System.Runtime.Serialization.DataContract()]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(User))]
	public class User : BaseUser, ILabeledEntity
	{
        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <value>The display name.</value>
        public virtual string DisplayName
        {
            // FirstName "Ann" and LastName "Lee" give "Ann Lee"; only a first name gives "Ann "
            // with a trailing space; neither gives an empty string.
            get
            {
                StringBuilder builder = new StringBuilder();

                if(!String.IsNullOrEmpty(this.FirstName))
                    builder.AppendFormat("{0} ", this.FirstName);

                if (!String.IsNullOrEmpty(this.LastName))
                    builder.AppendFormat("{0}", this.LastName);

                return builder.ToString();
            }
        }

        /// <summary>
        /// Determines whether this instances display name is dirty.
        /// </summary>
        public virtual bool DisplayName_IsDirty
        {
            // Derived only from the two name flags, so it resets together with them.
            get
            {
                return (this.FirstName_IsDirty || this.LastName_IsDirty);
            }
        }
    }
}
