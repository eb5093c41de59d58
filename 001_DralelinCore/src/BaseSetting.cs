/*
 * Holds settings with per-property change tracking: hardware event colour strings, event font
 * colour strings, firmware file and directory paths, and flags for card number columns and
 * firmware updates. Each setter stores a value only when it differs from the current one, and then
 * raises that property's own dirty flag. HasChanges ORs those flags together, and ResetState
 * clears them after resetting the base. The constructor applies the four static defaults through
 * the setters and then calls ResetState, so a new object starts with its defaults in place and no
 * pending changes.
 */
using System.Runtime.Serialization;


namespace Dralelin.Core
{
   [DataContract]
   public abstract class BaseSetting : BaseEntity
   {
      /// <summary>
      /// These public mutable statics are read only by the constructor. Changing one affects
      /// objects created afterwards, not existing ones.
      /// </summary>
      [DataMember]
      public static bool FirmwareFilePathSelectedDefaultValue = true;
      [DataMember]
      public static bool CardNumberDecimalColumnVisibleDefaultValue = true;
      [DataMember]
      public static bool CardNumberHexadecimalColumnVisibleDefaultValue = false;
      [DataMember]
      public static bool FirmwareUpdateOnlyCUFDefaultValue = true;

      /// <summary>
      /// A Guid is a value type, so the setter's != compares the value itself.
      /// </summary>
      private System.Guid m_ServerId;
      [DataMember]
      public virtual System.Guid ServerId
      {
         get { return m_ServerId; }
         // Every property below follows this pattern. Assigning the current value again raises
         // nothing. The setter never lowers a flag, so setting a colour and then restoring the
         // earlier value still leaves the flag true until ResetState runs.
         set
         {
            if (m_ServerId != value)
            {
               m_ServerId = value;
               ServerId_IsDirty = true;
            }
         }
      }

      /// <summary>
      /// The private setter means only the owning property raises this flag and only ResetState
      /// clears it. Being a data member, it is carried along with the serialized object.
      /// </summary>
      [DataMember]
      public virtual bool ServerId_IsDirty { get; private set; }

      private string m_HWEventAccessColor;
      [DataMember]
      public virtual string HWEventAccessColor
      {
         get { return m_HWEventAccessColor; }
         set
         {
            // String != compares contents, not references. An equal string from elsewhere
            // therefore counts as no change, and null over null counts as no change too.
            if (m_HWEventAccessColor != value)
            {
               m_HWEventAccessColor = value;
               HWEventAccessColor_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool HWEventAccessColor_IsDirty { get; private set; }

      private string m_HWEventSecurityColor;
      [DataMember]
      public virtual string HWEventSecurityColor
      {
         get { return m_HWEventSecurityColor; }
         set
         {
            if (m_HWEventSecurityColor != value)
            {
               m_HWEventSecurityColor = value;
               HWEventSecurityColor_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool HWEventSecurityColor_IsDirty { get; private set; }

      private string m_HWEventAlarmColor;
      [DataMember]
      public virtual string HWEventAlarmColor
      {
         get { return m_HWEventAlarmColor; }
         set
         {
            if (m_HWEventAlarmColor != value)
            {
               m_HWEventAlarmColor = value;
               HWEventAlarmColor_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool HWEventAlarmColor_IsDirty { get; private set; }

      private string m_HWEventTroubleColor;
      [DataMember]
      public virtual string HWEventTroubleColor
      {
         get { return m_HWEventTroubleColor; }
         set
         {
            if (m_HWEventTroubleColor != value)
            {
               m_HWEventTroubleColor = value;
               HWEventTroubleColor_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool HWEventTroubleColor_IsDirty { get; private set; }

      private string m_HWEventOtherColor;
      [DataMember]
      public virtual string HWEventOtherColor
      {
         get { return m_HWEventOtherColor; }
         set
         {
            if (m_HWEventOtherColor != value)
            {
               m_HWEventOtherColor = value;
               HWEventOtherColor_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool HWEventOtherColor_IsDirty { get; private set; }

      private string m_HWEventLockDownColor;
      [DataMember]
      public virtual string HWEventLockDownColor
      {
         get { return m_HWEventLockDownColor; }
         set
         {
            if (m_HWEventLockDownColor != value)
            {
               m_HWEventLockDownColor = value;
               HWEventLockDownColor_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool HWEventLockDownColor_IsDirty { get; private set; }

      /// <summary>
      /// The Font group repeats the six event colour properties above, each with its own separate
      /// flag.
      /// </summary>
      private string m_HWEventFontAccessColor;
      [DataMember]
      public virtual string HWEventFontAccessColor
      {
         get { return m_HWEventFontAccessColor; }
         set
         {
            if (m_HWEventFontAccessColor != value)
            {
               m_HWEventFontAccessColor = value;
               HWEventFontAccessColor_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool HWEventFontAccessColor_IsDirty { get; private set; }

      private string m_HWEventFontSecurityColor;
      [DataMember]
      public virtual string HWEventFontSecurityColor
      {
         get { return m_HWEventFontSecurityColor; }
         set
         {
            if (m_HWEventFontSecurityColor != value)
            {
               m_HWEventFontSecurityColor = value;
               HWEventFontSecurityColor_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool HWEventFontSecurityColor_IsDirty { get; private set; }

      private string m_HWEventFontAlarmColor;
      [DataMember]
      public virtual string HWEventFontAlarmColor
      {
         get { return m_HWEventFontAlarmColor; }
         set
         {
            if (m_HWEventFontAlarmColor != value)
            {
               m_HWEventFontAlarmColor = value;
               HWEventFontAlarmColor_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool HWEventFontAlarmColor_IsDirty { get; private set; }

      private string m_HWEventFontTroubleColor;
      [DataMember]
      public virtual string HWEventFontTroubleColor
      {
         get { return m_HWEventFontTroubleColor; }
         set
         {
            if (m_HWEventFontTroubleColor != value)
            {
               m_HWEventFontTroubleColor = value;
               HWEventFontTroubleColor_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool HWEventFontTroubleColor_IsDirty { get; private set; }

      private string m_HWEventFontOtherColor;
      [DataMember]
      public virtual string HWEventFontOtherColor
      {
         get { return m_HWEventFontOtherColor; }
         set
         {
            if (m_HWEventFontOtherColor != value)
            {
               m_HWEventFontOtherColor = value;
               HWEventFontOtherColor_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool HWEventFontOtherColor_IsDirty { get; private set; }

      private string m_HWEventFontLockDownColor;
      [DataMember]
      public virtual string HWEventFontLockDownColor
      {
         get { return m_HWEventFontLockDownColor; }
         set
         {
            if (m_HWEventFontLockDownColor != value)
            {
               m_HWEventFontLockDownColor = value;
               HWEventFontLockDownColor_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool HWEventFontLockDownColor_IsDirty { get; private set; }

      /// <summary>
      /// The path is stored exactly as given, with no check for format or existence.
      /// </summary>
      private string m_FirmwareFilePath;
      [DataMember]
      public virtual string FirmwareFilePath
      {
         get { return m_FirmwareFilePath; }
         set
         {
            if (m_FirmwareFilePath != value)
            {
               m_FirmwareFilePath = value;
               FirmwareFilePath_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool FirmwareFilePath_IsDirty { get; private set; }

      private string m_FirmwareDirectoryPath;
      [DataMember]
      public virtual string FirmwareDirectoryPath
      {
         get { return m_FirmwareDirectoryPath; }
         set
         {
            if (m_FirmwareDirectoryPath != value)
            {
               m_FirmwareDirectoryPath = value;
               FirmwareDirectoryPath_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool FirmwareDirectoryPath_IsDirty { get; private set; }

      /// <summary>
      /// The backing field starts false, which matters for how the constructor's default assignment
      /// behaves.
      /// </summary>
      private bool m_FirmwareFilePathSelected;
      [DataMember]
      public virtual bool FirmwareFilePathSelected
      {
         get { return m_FirmwareFilePathSelected; }
         set
         {
            if (m_FirmwareFilePathSelected != value)
            {
               m_FirmwareFilePathSelected = value;
               FirmwareFilePathSelected_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool FirmwareFilePathSelected_IsDirty { get; private set; }

      private bool m_CardNumberDecimalColumnVisible;
      [DataMember]
      public virtual bool CardNumberDecimalColumnVisible
      {
         get { return m_CardNumberDecimalColumnVisible; }
         set
         {
            if (m_CardNumberDecimalColumnVisible != value)
            {
               m_CardNumberDecimalColumnVisible = value;
               CardNumberDecimalColumnVisible_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool CardNumberDecimalColumnVisible_IsDirty { get; private set; }

      private bool m_CardNumberHexadecimalColumnVisible;
      [DataMember]
      public virtual bool CardNumberHexadecimalColumnVisible
      {
         get { return m_CardNumberHexadecimalColumnVisible; }
         set
         {
            if (m_CardNumberHexadecimalColumnVisible != value)
            {
               m_CardNumberHexadecimalColumnVisible = value;
               CardNumberHexadecimalColumnVisible_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool CardNumberHexadecimalColumnVisible_IsDirty { get; private set; }

      private bool m_FirmwareUpdateOnlyCUF;
      [DataMember]
      public virtual bool FirmwareUpdateOnlyCUF
      {
         get { return m_FirmwareUpdateOnlyCUF; }
         set
         {
            if (m_FirmwareUpdateOnlyCUF != value)
            {
               m_FirmwareUpdateOnlyCUF = value;
               FirmwareUpdateOnlyCUF_IsDirty = true;
            }
         }
      }

      [DataMember]
      public virtual bool FirmwareUpdateOnlyCUF_IsDirty { get; private set; }

      /// <summary>
      /// Defaults go through the setters, not the fields. For example, FirmwareFilePathSelected
      /// moves from false to true and raises its flag, while CardNumberHexadecimalColumnVisible
      /// stays false and raises nothing.
      /// </summary>
      public BaseSetting()
      {
         this.FirmwareFilePathSelected = FirmwareFilePathSelectedDefaultValue;
         this.CardNumberDecimalColumnVisible = CardNumberDecimalColumnVisibleDefaultValue;
         this.CardNumberHexadecimalColumnVisible = CardNumberHexadecimalColumnVisibleDefaultValue;
         this.FirmwareUpdateOnlyCUF = FirmwareUpdateOnlyCUFDefaultValue;

         // This call clears the flags raised by the default assignments. Because ResetState is
         // virtual, a derived override runs here before the derived constructor's body.
         this.ResetState();
      }

      /// <summary>
      /// Returns true when any of this class's nineteen flags is set. A property added to this
      /// class needs its flag listed here and in ResetState, or its edits will go unreported or
      /// never be cleared.
      /// </summary>
      public override bool HasChanges
      {
         get
         {
            return
                 ServerId_IsDirty
                  || HWEventAccessColor_IsDirty
                  || HWEventSecurityColor_IsDirty
                  || HWEventAlarmColor_IsDirty
                  || HWEventTroubleColor_IsDirty
                  || HWEventOtherColor_IsDirty
                  || HWEventLockDownColor_IsDirty
                  || HWEventFontAccessColor_IsDirty
                  || HWEventFontSecurityColor_IsDirty
                  || HWEventFontAlarmColor_IsDirty
                  || HWEventFontTroubleColor_IsDirty
                  || HWEventFontOtherColor_IsDirty
                  || HWEventFontLockDownColor_IsDirty
                  || FirmwareFilePath_IsDirty
                  || FirmwareDirectoryPath_IsDirty
                  || FirmwareFilePathSelected_IsDirty
                  || CardNumberDecimalColumnVisible_IsDirty
                  || CardNumberHexadecimalColumnVisible_IsDirty
                  || FirmwareUpdateOnlyCUF_IsDirty
                  ;
         }
      }

      /// <summary>
      /// Calls the base first, then lowers every flag of this class. The property values stay as
      /// they are; only the record of changes is cleared.
      /// </summary>
      public override void ResetState()
      {
         base.ResetState();

         ServerId_IsDirty = false;
         HWEventAccessColor_IsDirty = false;
         HWEventSecurityColor_IsDirty = false;
         HWEventAlarmColor_IsDirty = false;
         HWEventTroubleColor_IsDirty = false;
         HWEventOtherColor_IsDirty = false;
         HWEventLockDownColor_IsDirty = false;
         HWEventFontAccessColor_IsDirty = false;
         HWEventFontSecurityColor_IsDirty = false;
         HWEventFontAlarmColor_IsDirty = false;
         HWEventFontTroubleColor_IsDirty = false;
         HWEventFontOtherColor_IsDirty = false;
         HWEventFontLockDownColor_IsDirty = false;
         FirmwareFilePath_IsDirty = false;
         FirmwareDirectoryPath_IsDirty = false;
         FirmwareFilePathSelected_IsDirty = false;
         CardNumberDecimalColumnVisible_IsDirty = false;
         CardNumberHexadecimalColumnVisible_IsDirty = false;
         FirmwareUpdateOnlyCUF_IsDirty = false;
      }
   }

}
