using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Dralelin.Core;
using Dralelin.Core.Notifier;

namespace Dralelin.ViewModel
{
    /// <summary>
    /// Wraps one entity of type T and exposes it for binding. It also provides validation through
    /// attributes, change refresh from notifications, and conversions between numbers and text.
    /// </summary>
    public abstract class BaseEntityViewModel<T> : BaseNotifyPropertyChangedViewModel where T : BaseEntity, new()
    {
        #region Attributes

        private T m_baseEntity;
        private string mError;

        /// <summary>
        /// Both providers resolve to the same singleton instance.
        /// </summary>
        protected IDBEntityProviderQuery DBEntityQueryProvider => WPFCacheDBEntityProvider.Instance;

        protected IEntityNotifierRegister NotifierManager => WPFCacheDBEntityProvider.Instance;

        #endregion

        #region Property

        public virtual T BaseEntity
        {
            get
            {
                return m_baseEntity;
            }
            set
            {
                // Null is never stored. A fresh CREATED entity replaces it, so Id and HasChanges
                // can read BaseEntity without a null check.
                if (value == null)
                {
                    CreateBaseEntity();
                }
                else
                {
                    m_baseEntity = value;
                }

                // An empty property name signals that all properties changed, so every binding
                // refreshes.
                RaisePropertyChanged(string.Empty);
            }
        }

        public Guid Id => BaseEntity.Id;

        public virtual bool HasChanges => BaseEntity.HasChanges;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public BaseEntityViewModel()
        {
            CreateBaseEntity();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="aBaseEntity"></param>
        protected BaseEntityViewModel(T aBaseEntity)
        {
            if (aBaseEntity == null)
            {
                CreateBaseEntity();
            }
            else
            {
                // A newly created entity is used as given. Any other entity is cloned, so edits
                // made here do not alter the instance passed in.
                if (aBaseEntity.State == EntityStateEnum.IsNew)
                {
                    BaseEntity = aBaseEntity;
                }
                else
                {
                    // This goes through the BaseEntity setter, so it also raises the change
                    // notification.
                    CloneAndSet(aBaseEntity);
                }
            }
        }
        #endregion

        #region -- Update Handler --

        /// <summary>
        /// When updated by Cache notification mechanism, we need to call back the entity to update it. It's not done through DataBinding because it may trigger save of incorrect 
        /// </summary>
        /// <param name="aEntity"></param>
        /// <param name="aAuthor"></param>
        public bool OnEntityUpdatedHandler(BaseEntity aEntity, AuthorInfo aAuthor)
        {
            //Note that this won't work if we changed the ID through the module ... but I don't plan to do that
            if (aEntity.Id == this.BaseEntity.Id)
            {
                // Only UPDATED or CREATED notifications for the same Id replace the entity. Other
                // states return false and leave it untouched.
                if (aEntity.State == EntityStateEnum.IsDirty || aEntity.State == EntityStateEnum.IsNew)
                {
                    // The cast throws InvalidCastException if an entity of another type shares
                    // this Id.
                    CloneAndSet((T)aEntity);
                    return true;
                }
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Create the entity associated with this View Model.
        /// Is called in case somebody adds a new item from the UI and we don't have a created entity coming with it
        /// </summary>
        public virtual void CreateBaseEntity()
        {
            // This writes the field directly and raises no notification. When it runs from the
            // setter, the setter raises the change itself afterwards.
            m_baseEntity = new T();
            m_baseEntity.State = EntityStateEnum.IsNew;
        }

        /// <summary>
        /// Changes the entity into a clone and looks like a change was made (to trigger an update somewhere).
        /// Can be called if another thread or whatsoever acts on the entity and we need to recover those changes
        /// </summary>
        /// <param name="aBaseEntity"></param>
        public virtual void CloneAndSet(T aBaseEntity)
        {
            // This is assigned through the setter, so bindings are refreshed after the clone
            // replaces the entity.
            BaseEntity = aBaseEntity.Clone<T>();
        }

        #region IDataErrorInfo Members

        /// <summary>
        /// Represents a file level error on the port table (it's not used)
        /// </summary>
        public virtual string Error
        {
            get { return mError; }
            protected set { mError = value; }
        }

        /// <summary>
        /// Validates that the attribute linked to 'aColumnName' and following the rules defined by the attribute MandatoryValidationAttribute
        /// </summary>
        /// <param name="aColumnName"></param>
        /// <returns></returns>
        public virtual string this[string aColumnName]
        {
            get
            {
                // Entities with HWState 255 skip every validation rule and always report no error.
                if (this.BaseEntity is IHWBoundEntity && ((this.BaseEntity as IHWBoundEntity).HWState == 255))
                {
                    Error = null;
                    return Error;
                }

                if (string.IsNullOrEmpty(aColumnName))
                {
                    Error = null;
                    return Error;
                }

                // Only public properties of the runtime type are searched, by exact,
                // case-sensitive name.
                PropertyInfo property = GetType().GetProperties().FirstOrDefault(a => a.Name == aColumnName);

                if (property == null)
                {
                    // A name that matches no property is treated as a binding error and throws,
                    // rather than being reported as valid.
                    throw new ArgumentException(string.Format("The validation subsystem should have found the Property {0}, but didn't", aColumnName));
                }

                // Inherited validation attributes are included. The first rule that fails stops
                // the loop.
                foreach (var attribute in property.GetCustomAttributes(typeof(BaseValidationAttribute), true))
                {
                    //This could be optimized by caching fields that have been validated (if we change the entity display) but I doubt that it's that costly
                    //Furthermore this is a one off that only gets triggered when something is actually changed (I think) and not every time the screen is repainted
                    if (!((BaseValidationAttribute)attribute).Validate(property.GetValue(this, null)))
                    {
                        // On failure a fixed text is returned and Error is left unchanged.
                        return "Validation Error";
                    }
                }

                Error = null;
                return Error;
            }
        }

        /// <summary>
        /// Checks if the property named 'aColumnName' is marked as mandatory
        /// </summary>
        /// <param name="aColumnName"></param>
        public bool IsMandatory(string aColumnName)
        {
            if (string.IsNullOrEmpty(aColumnName))
            {
                return false;
            }

            PropertyInfo property = GetType().GetProperties().FirstOrDefault(a => a.Name == aColumnName);

            if (property == null)
            {
                return false;
            }

            // Only MandatoryAttribute, or a subclass of it, makes a property mandatory.
            return property.IsDefined(typeof(MandatoryAttribute), true);
        }

        #endregion

        #region Helper functions

        #region Helper conversion functions

        /// <summary>
        /// Converts a unsigned byte to a the number as a string
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        protected String ConvertNumericalToString(byte aValue, bool aIsUnsigned)
        {
            if (aIsUnsigned)
            {
                // Any byte fits in both UInt16 and Int16, so the flag does not change the text.
                // For example 200 gives "200" either way.
                return Convert.ToUInt16(aValue).ToString();
            }
            return Convert.ToInt16(aValue).ToString();
        }

        /// <summary>
        /// Converts a nullable unsigned byte to a the number as a string
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        protected String ConvertNumericalToString(byte? aValue, bool aIsUnsigned)
        {
            // A missing value becomes an empty string, not "0".
            if (aValue.HasValue)
            {
                if (aIsUnsigned)
                {
                    return Convert.ToUInt16(aValue.Value).ToString();
                }
                return Convert.ToInt16(aValue.Value).ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Converts a unsigned Int16 to a the number as a string
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        protected String ConvertNumericalToString(short aValue, bool aIsUnsigned)
        {
            if (aIsUnsigned)
            {
                // A negative value is shown as its unsigned equivalent. For example -1
                // with aIsUnsigned true gives "65535".
                return unchecked((ushort)aValue).ToString();
            }
            return Convert.ToInt16(aValue).ToString();
        }

        /// <summary>
        /// Converts a nullable unsigned Int16 to a the number as a string
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        protected String ConvertNumericalToString(short? aValue, bool aIsUnsigned)
        {
            if (aValue.HasValue)
            {
                if (aIsUnsigned)
                {
                    return unchecked((ushort)aValue.Value).ToString();
                }
                return Convert.ToInt16(aValue.Value).ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Converts a unsigned Int32 to a the number as a string
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        protected String ConvertNumericalToString(int aValue, bool aIsUnsigned)
        {
            if (aIsUnsigned)
            {
                // A negative int is shown as its unsigned equivalent.
                return unchecked((uint)aValue).ToString();
            }
            return Convert.ToInt32(aValue).ToString();
        }

        /// <summary>
        /// Converts a nullable unsigned Int32 to a the number as a string
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        protected String ConvertNumericalToString(int? aValue, bool aIsUnsigned)
        {
            if (aValue.HasValue)
            {
                if (aIsUnsigned)
                {
                    return unchecked((uint)aValue.Value).ToString();
                }
                return Convert.ToInt32(aValue.Value).ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Converts a unsigned Int64 to a the number as a string
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        protected String ConvertNumericalToString(long aValue, bool aIsUnsigned)
        {
            if (aIsUnsigned)
            {
                // A negative long is shown as its unsigned equivalent.
                return unchecked((ulong)aValue).ToString();
            }
            return Convert.ToInt64(aValue).ToString();
        }

        /// <summary>
        /// Converts a nullable unsigned Int64 to a the number as a string
        /// </summary>
        /// <param name="aValue"></param>
        /// <returns></returns>
        protected String ConvertNumericalToString(long? aValue, bool aIsUnsigned)
        {
            if (aValue.HasValue)
            {
                if (aIsUnsigned)
                {
                    return unchecked((ulong)aValue.Value).ToString();
                }
                return Convert.ToInt64(aValue.Value).ToString();
            }
            return string.Empty;
        }

        /// <summary>
        /// Converts a string representation of a number into a byte
        /// </summary>
        /// <param name="aString"></param>
        /// <param name="aIsUnsigned"></param>
        /// <returns></returns>
        protected byte ConvertFromUnsignedStringToByte(string aString, bool aIsUnsigned)
        {
            // Null or empty text maps to 0, so it cannot be told apart from an entered "0".
            if (string.IsNullOrEmpty(aString))
            {
                return 0;
            }
            if (aIsUnsigned)
            {
                // ToByte throws OverflowException outside 0..255. For example "300" throws, and so
                // does "-1" on the signed path. Text that is not a number throws FormatException
                // from Parse.
                return Convert.ToByte(UInt16.Parse(aString));
            }
            return Convert.ToByte(Int16.Parse(aString));
        }


        /// <summary>
        /// Converts a string representation of a number into a Nullable byte
        /// </summary>
        /// <param name="aString"></param>
        /// <param name="aIsUnsigned"></param>
        /// <returns></returns>
        protected byte? ConvertFromUnsignedStringToNullableByte(string aString, bool aIsUnsigned)
        {
            if (string.IsNullOrEmpty(aString))
            {
                // The nullable variants return null for empty text instead of 0.
                return null;
            }
            if (aIsUnsigned)
            {
                return Convert.ToByte(UInt16.Parse(aString));
            }
            return Convert.ToByte(Int16.Parse(aString));
        }

        /// <summary>
        /// Converts a string representation of a number into a Int16
        /// </summary>
        /// <param name="aString"></param>
        /// <param name="aIsUnsigned"></param>
        /// <returns></returns>
        protected short ConvertFromUnsignedStringToInt16(string aString, bool aIsUnsigned)
        {
            if (string.IsNullOrEmpty(aString))
            {
                return 0;
            }
            if (aIsUnsigned)
            {
                // The unsigned path parses as UInt16 and then keeps the same bits as Int16, so
                // 0..65535 succeed. For example "40000" is stored as a negative short.
                return unchecked((short)UInt16.Parse(aString));
            }
            return Int16.Parse(aString);
        }

        /// <summary>
        /// Converts a string representation of a number into a Nullable Int16
        /// </summary>
        /// <param name="aString"></param>
        /// <param name="aIsUnsigned"></param>
        /// <returns></returns>
        protected short? ConvertFromUnsignedStringToNullableInt16(string aString, bool aIsUnsigned)
        {
            if (string.IsNullOrEmpty(aString))
            {
                return null;
            }
            if (aIsUnsigned)
            {
                return unchecked((short)UInt16.Parse(aString));
            }
            return Int16.Parse(aString);
        }

        /// <summary>
        /// Converts a string representation of a number into a Int32
        /// </summary>
        /// <param name="aString"></param>
        /// <param name="aIsUnsigned"></param>
        /// <returns></returns>
        protected int ConvertFromUnsignedStringToInt32(string aString, bool aIsUnsigned)
        {
            if (string.IsNullOrEmpty(aString))
            {
                return 0;
            }
            if (aIsUnsigned)
            {
                // Unsigned text above Int32.MaxValue keeps its bits as a negative int.
                return unchecked((int)UInt32.Parse(aString));
            }
            return Int32.Parse(aString);
        }

        /// <summary>
        /// Converts a string representation of a number into a Nullable Int32
        /// </summary>
        /// <param name="aString"></param>
        /// <param name="aIsUnsigned"></param>
        /// <returns></returns>
        protected int? ConvertFromUnsignedStringToNullableInt32(string aString, bool aIsUnsigned)
        {
            if (string.IsNullOrEmpty(aString))
            {
                return null;
            }
            if (aIsUnsigned)
            {
                return unchecked((int)UInt32.Parse(aString));
            }
            return Int32.Parse(aString);
        }

        /// <summary>
        /// Converts a string representation of a number into a Int64
        /// </summary>
        /// <param name="aString"></param>
        /// <param name="aIsUnsigned"></param>
        /// <returns></returns>
        protected long ConvertFromUnsignedStringToInt64(string aString, bool aIsUnsigned)
        {
            if (string.IsNullOrEmpty(aString))
            {
                return 0;
            }
            if (aIsUnsigned)
            {
                // Unsigned text above Int64.MaxValue keeps its bits as a negative long.
                return unchecked((long)UInt64.Parse(aString));
            }
            return Int64.Parse(aString);
        }

        /// <summary>
        /// Converts a string representation of a number into a Nullable Int64
        /// </summary>
        /// <param name="aString"></param>
        /// <param name="aIsUnsigned"></param>
        /// <returns></returns>
        protected long? ConvertFromUnsignedStringToNullableInt64(string aString, bool aIsUnsigned)
        {
            if (string.IsNullOrEmpty(aString))
            {
                return null;
            }
            if (aIsUnsigned)
            {
                return unchecked((long)UInt64.Parse(aString));
            }
            return Int64.Parse(aString);
        }

        #endregion

        /// <summary>
        /// Queries the DBCache to get the display name associated with an object of a certain type (and the linked ID)
        /// </summary>
        /// <typeparam name="ET"></typeparam>
        /// <param name="aEntityId"></param>
        /// <returns></returns>
        public string GetDisplayName<ET>(Guid? aEntityId) where ET : BaseEntity, IStandardEntity, new()
        {
            // Guid.Empty is treated the same as having no id and gives an empty name without a
            // lookup.
            if (aEntityId.HasValue && aEntityId != Guid.Empty)
            {
                ET entity = DBEntityQueryProvider.GetById<ET>(aEntityId.Value);

                if (entity != null)
                {
                    return ((IStandardEntity)entity).DisplayName;
                }
                // An id that is not found also gives an empty string, not null.
                return string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// Shows the object as a string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The hardware-bound view model's name takes precedence over the entity's label.
            if (this is IHWBoundEntityViewModel)
            {
                return (this as IHWBoundEntityViewModel).DisplayNameWithModule;
            }

            if (this.BaseEntity is ILabeledEntity)
            {
                return (this.BaseEntity as ILabeledEntity).DisplayName;
            }

            return base.ToString();
        }

        /// <summary>
        /// Converts a time span to a string with Day (if any), hours and minutes
        /// <param name="aTimeSpan"></param>
        /// <returns></returns>
        /// </summary>
        protected String TimeSpanToString(TimeSpan aTimeSpan)
        {
            if (aTimeSpan.Days > 0)
            {
                // Seconds are dropped and days are only shown when there is at least one. For
                // example 1 day 2 h 5 min gives "01:02:05", and 3 h 7 min gives "03:07".
                return aTimeSpan.Days.ToString("00") + ":" + aTimeSpan.Hours.ToString("00") + ":" + aTimeSpan.Minutes.ToString("00");
            }
            return aTimeSpan.Hours.ToString("00") + ":" + aTimeSpan.Minutes.ToString("00");
        }

        /// <summary>
        /// Converts a time span to a string with Day (if any), hours and minutes
        /// </summary>
        /// <param name="aTimeSpan"></param>
        /// <returns></returns>
        protected String TimeSpanToString(TimeSpan? aTimeSpan)
        {
            if(aTimeSpan.HasValue)
            {
                return TimeSpanToString(aTimeSpan.Value);
            }
            
            // A missing span gives null, not the empty string that the numeric converters return.
            return null;
        }
        #endregion
    }
}
