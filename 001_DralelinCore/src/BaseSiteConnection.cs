/*
 * Describes a connection to a site with change tracking: display and connection names, address,
 * port, password bytes, product code and an optional hardware serial number. As in the other
 * entities, each setter raises its own flag only when the stored value actually changes, and
 * ResetState clears all of them. The serial number and port are kept in signed fields and exposed
 * through unsigned and signed views that share one field and one flag. SiteConnection adds a
 * factory for new entities, port bounds and a SerialNumber view over the serial number.
 */
using System.Runtime.Serialization;


namespace Dralelin.Core
{
   [DataContract]
   public abstract class BaseSiteConnection : BaseEntity, ILabeledEntity
   {
      /// <summary>
      /// Read by the constructor, so changing this value affects only connections created later.
      /// </summary>
      [DataMember]
      public static ushort PortDefaultValue = 10000;

      private string m_DisplayName;
      [DataMember]
      public virtual string DisplayName
      {
         get { return m_DisplayName; }
         set
         {
            if (m_DisplayName != value)
            {
               m_DisplayName = value;
               DisplayName_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool DisplayName_IsDirty { get; private set; }

      /// <summary>
      /// Stored signed but exposed unsigned. In an unchecked context the casts keep the bits, so
      /// 4000000000 is held as -294967296 and read back as 4000000000.
      /// </summary>
      private int? m_HWSerialNumber;
      [DataMember]
      public virtual uint? HWSerialNumber
      {
         get { return (uint?)m_HWSerialNumber; }
         set
         {
            if (m_HWSerialNumber != (int?)value)
            {
               m_HWSerialNumber = (int?)value;
               HWSerialNumber_IsDirty = true;
            }
         }
      }

      /// <summary>
      /// Uses the same field and flag as HWSerialNumber, without conversion. It is not a data
      /// member, so only the unsigned form is serialized.
      /// </summary>
      public virtual int? HWSerialNumberAsSigned
      {
         get { return m_HWSerialNumber; }
         set
         {
            if (m_HWSerialNumber != value)
            {
               m_HWSerialNumber = value;
               HWSerialNumber_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool HWSerialNumber_IsDirty { get; private set; }

      private string m_URLAddress;
      [DataMember]
      public virtual string URLAddress
      {
         get { return m_URLAddress; }
         set
         {
            if (m_URLAddress != value)
            {
               m_URLAddress = value;
               URLAddress_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool URLAddress_IsDirty { get; private set; }

      /// <summary>
      /// Same signed storage as the serial number. For example, port 40000 is held as -25536, and
      /// 65535 is held as -1.
      /// </summary>
      private short m_Port;
      [DataMember]
      public virtual ushort Port
      {
         get { return (ushort)m_Port; }
         set
         {
            if (m_Port != (short)value)
            {
               m_Port = (short)value;
               Port_IsDirty = true;
            }
         }
      }

      /// <summary>
      /// Shares the field and Port_IsDirty with Port. It is not a data member.
      /// </summary>
      public virtual short PortAsSigned
      {
         get { return m_Port; }
         set
         {
            if (m_Port != value)
            {
               m_Port = value;
               Port_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool Port_IsDirty { get; private set; }

      private string m_ConnectionName;
      [DataMember]
      public virtual string ConnectionName
      {
         get { return m_ConnectionName; }
         set
         {
            if (m_ConnectionName != value)
            {
               m_ConnectionName = value;
               ConnectionName_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool ConnectionName_IsDirty { get; private set; }

      private byte[] m_ConnectionPassword;
      [DataMember]
      public virtual byte[] ConnectionPassword
      {
         get
         {
            return m_ConnectionPassword;
         }
         set
         {
            // Any assignment where either side is null raises the flag, including null over null.
            if (m_ConnectionPassword == null ||
                value == null)
            {
               // one of the values is null and a set has been called, meaning the value has been updated
               this.ConnectionPassword_IsDirty = true;
            }
            else if (m_ConnectionPassword.Length == value.Length)
            {
               // both are not null - length is the same, checking if each element is the same
               for (int i = (value.Length - 1); i >= 0; --i)
               {
                  if (m_ConnectionPassword[i] != value[i])
                  {
                     // mismatch found, property has changed
                     this.ConnectionPassword_IsDirty = true;
                     break; // stop checking
                  }
               }
            }
            else // both are not null - length is different
            {
               this.ConnectionPassword_IsDirty = true;
            }

            // The reference is stored, not a copy. Later edits to the caller's array change the
            // password without raising the flag.
            m_ConnectionPassword = value;
         }
      }

      [DataMember]
      public virtual bool ConnectionPassword_IsDirty { get; private set; }

      private string m_ProductCode;
      [DataMember]
      public virtual string ProductCode
      {
         get { return m_ProductCode; }
         set
         {
            if (m_ProductCode != value)
            {
               m_ProductCode = value;
               ProductCode_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool ProductCode_IsDirty { get; private set; }

      /// <summary>
      /// Port moves from 0 to 10000 through the setter and raises Port_IsDirty. ResetState then
      /// clears that flag.
      /// </summary>
      public BaseSiteConnection()
      {
         Port = PortDefaultValue;

         ResetState();
      }

      public override bool HasChanges
      {
         get
         {
            return DisplayName_IsDirty
                  || HWSerialNumber_IsDirty
                  || URLAddress_IsDirty
                  || Port_IsDirty
                  || ConnectionName_IsDirty
                  || ConnectionPassword_IsDirty
                  || ProductCode_IsDirty
                  ;
         }
      }

      public override void ResetState()
      {
         base.ResetState();

         DisplayName_IsDirty = false;
         HWSerialNumber_IsDirty = false;
         URLAddress_IsDirty = false;
         Port_IsDirty = false;
         ConnectionName_IsDirty = false;
         ConnectionPassword_IsDirty = false;
         ProductCode_IsDirty = false;
      }

      /// <summary>
      /// Returns the Gateway member of DataLoggerHWEntityEnum, cast to ushort.
      /// </summary>
      public override ushort GetHWEntityType()
      {
         return (ushort)DataLoggerHWEntityEnum.Gateway;
      }
   }

   /// <summary>
   /// Adds a factory, port bounds and a SerialNumber view on top of the base connection.
   /// </summary>
   [DataContract, KnownType(typeof(SiteConnection))]
   [KnownType(typeof(SiteConnection))]
   public class SiteConnection : BaseSiteConnection, ILabeledEntity
   {
      /// <summary>
      /// The object initializer runs after the constructor, so IsNew is assigned after the
      /// constructor's ResetState call.
      /// </summary>
      public static SiteConnection CreateNew()
      {
         return new SiteConnection() { State = EntityStateEnum.IsNew };
      }

      /// <summary>
      /// The Port setters do not check these bounds and accept any ushort or short.
      /// </summary>
      public const int MinPortNumber = 1;
      public const int MaxPortNumber = 65530;

      public SiteConnection()
      {
      }

      /// <summary>
      /// Computed on each get from HWSerialNumber, with null mapping to SerialNumber.Empty.
      /// </summary>
      public virtual SerialNumber SerialNumber
      {
         get
         {
            if (this.HWSerialNumber.HasValue)
            {
               return new SerialNumber(this.HWSerialNumber.Value);
            }
            else
            {
               return SerialNumber.Empty;
            }
         }
         // An empty value sets HWSerialNumber to null, and any other value is converted to uint.
         // The HWSerialNumber setter then raises the flag only if the stored value changes.
         set
         {
            if (value.IsEmpty == true)
            {
               HWSerialNumber = null;
            }
            else
            {
               HWSerialNumber = (uint)value;
            }
         }
      }
   }
}
