namespace Dralelin.Core
{
	using System;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;

	/// <summary>
	/// Represents the base class for entities of type <see cref="Camera"/>.
	/// </summary>
	[DataContract]
	public abstract class BaseCamera : BaseEntity, IHWBoundEntity, IModuleId, ILabeledEntity
	{
		#region Default Values

		/// <summary>
		/// Static, not per instance: changing one of these values affects every BaseCamera built
		/// afterwards. They are public mutable fields, so any caller can change them.
		/// </summary>
		[DataMember]
		public static bool IsValidDefaultValue = true;

		[DataMember]
		public static int HWIdDefaultValue = 0;

		/// <summary>
		/// HWState starts at 1, not 0, for new cameras.
		/// </summary>
		[DataMember]
		public static byte HWStateDefaultValue = 1;

		[DataMember]
		public static uint LastSyncVersionDefaultValue = 0;

		[DataMember]
		public static uint CurrentVersionDefaultValue = 0;

		[DataMember]
		public static byte UnusedEntityFlagsDefaultValue = 0;
		
		[DataMember]
		public static bool IsWithSoundDefaultValue = true;

		[DataMember]
		public static byte SyncStateDefaultValue = 0;

		/// <summary>
		/// Typed ushort to match the HostPort property; the constructor applies it through that
		/// setter.
		/// </summary>
		[DataMember]
		public static ushort HostPortDefaultValue = 80;

		[DataMember]
		public static ushort FTPPortDefaultValue = 21;
		#endregion // Default Values


		#region Members

		string m_DisplayName;
		bool m_IsValid;
		int m_HWId;
		string m_Notes;
		byte m_HWState;
		Guid m_ModuleId;
		int m_LastSyncVersion;
		int m_CurrentVersion;
		byte m_UnusedEntityFlags;
		byte[] m_ConfigPadding;
		byte[] m_ExtConfigPadding;
		Guid? m_PartitionId;
		string m_WebPageUrl;
		string m_LiveFeedUrl;
		byte m_VideoType;
		int? m_ResolutionWidth;
		int? m_ResolutionHeight;
		bool m_IsWithSound;
		string m_Username;     
		string m_Password;   
		byte m_SyncState;     
		string m_HostUrl;   
		short m_HostPort;     
		string m_UriStartRecording;  
		string m_UriEndRecording;      
		string m_AdminUsername;    
		string m_AdminPassword;    
		string m_FTPUsername;       
		string m_FTPPassword;        
		string m_FTPUrl;  
		short m_FTPPort; 
		string m_ViewerUsername;   
		string m_ViewerPassword;   
		#endregion // Members


		#region Properties

		/// <summary>
		/// Gets or sets the value of 'DisplayName'.
		/// </summary>
		[DataMember]                  
		public virtual string DisplayName
		{
			get { return m_DisplayName; }
			set
			{
				// Each setter marks its field dirty only when the value really differs, so writing
				// back the current value keeps HasChanges false. Every property below follows this
				// pattern. Strings are compared by value through the string equality operator.
				if (m_DisplayName != value)
				{
					m_DisplayName = value;
					DisplayName_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'DisplayName' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool DisplayName_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'IsValid'.
		/// </summary>
		[DataMember]                  
		public virtual bool IsValid
		{
			get { return m_IsValid; }
			set
			{
				if (m_IsValid != value)
				{
					m_IsValid = value;
					IsValid_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'IsValid' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool IsValid_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'HWId'.
		/// </summary>
		[DataMember]                  
		public virtual int HWId
		{
			get { return m_HWId; }
			set
			{
				if (m_HWId != value)
				{
					m_HWId = value;
					HWId_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'HWId' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool HWId_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'Notes'.
		/// </summary>
		[DataMember]                  
		public virtual string Notes
		{
			get { return m_Notes; }
			set
			{
				if (m_Notes != value)
				{
					m_Notes = value;
					Notes_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'Notes' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool Notes_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'HWState'.
		/// </summary>
		[DataMember]                  
		public virtual byte HWState
		{
			get { return m_HWState; }
			set
			{
				if (m_HWState != value)
				{
					m_HWState = value;
					HWState_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'HWState' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool HWState_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'ModuleId'.
		/// </summary>
		[DataMember]                  
		public virtual Guid ModuleId
		{
			get { return m_ModuleId; }
			set
			{
				if (m_ModuleId != value)
				{
					m_ModuleId = value;
					ModuleId_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'ModuleId' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool ModuleId_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'LastSyncVersion'.
		/// </summary>
		[DataMember]                  
		public virtual uint LastSyncVersion
		{
			get { return (uint)m_LastSyncVersion; }
			set
			{
				// The comparison is done on the stored int, so setting the uint value that maps to
				// the current bits (for example 4294967295 when the field holds -1) leaves the
				// dirty flag untouched.
				if (m_LastSyncVersion != (int)value)
				{
					m_LastSyncVersion = (int)value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Signed view over the same field as LastSyncVersion; both mark LastSyncVersion_IsDirty.
		/// The uint setter stores the bits unchanged through an unchecked cast, so uint 4294967295
		/// reads back here as -1 and the same value round-trips through either accessor.
		/// </summary>
		public virtual int LastSyncVersionAsSigned
		{
			get { return m_LastSyncVersion; }
			set
			{
				if (m_LastSyncVersion != value)
				{
					m_LastSyncVersion = value;
					LastSyncVersion_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'LastSyncVersion' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool LastSyncVersion_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'CurrentVersion'.
		/// </summary>
		[DataMember]                  
		public virtual uint CurrentVersion
		{
			get { return (uint)m_CurrentVersion; }
			set
			{
				if (m_CurrentVersion != (int)value)
				{
					m_CurrentVersion = (int)value;
					CurrentVersion_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Signed view over the same field as CurrentVersion. A stored value of -2 reads as
		/// 4294967294 through CurrentVersion, and writing either form marks CurrentVersion_IsDirty.
		/// </summary>
		public virtual int CurrentVersionAsSigned
		{
			get { return m_CurrentVersion; }
			set
			{
				if (m_CurrentVersion != value)
				{
					m_CurrentVersion = value;
					CurrentVersion_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'CurrentVersion' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool CurrentVersion_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'UnusedEntityFlags'.
		/// </summary>
		[DataMember]                  
		public virtual byte UnusedEntityFlags
		{
			get { return m_UnusedEntityFlags; }
			set
			{
				if (m_UnusedEntityFlags != value)
				{
					m_UnusedEntityFlags = value;
					UnusedEntityFlags_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'UnusedEntityFlags' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool UnusedEntityFlags_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'ConfigPadding'.
		/// </summary>
		[DataMember]                  
		public virtual byte[] ConfigPadding
		{
			get { return m_ConfigPadding; }
			set
			{
				// Arrays are compared by content, not by reference. A null on either side always
				// counts as a change, even when both the old and new value are null.
				if (m_ConfigPadding == null || value == null) { ConfigPadding_IsDirty = true; }
				else if (m_ConfigPadding.Length != value.Length) { ConfigPadding_IsDirty = true; }
				else
				{
					// Lengths are equal here, so one index is valid in both arrays. The loop stops
					// at the first differing byte, and an equal array leaves the dirty flag
					// untouched.
					for (int i = value.Length - 1; i >= 0; --i)
					{
						if (m_ConfigPadding[i] != value[i]) { ConfigPadding_IsDirty = true; break; }
					}
				}
				// The reference is stored, not a copy, so a caller that later edits the array's
				// contents changes this value without setting the dirty flag.
				m_ConfigPadding = value;
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'ConfigPadding' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool ConfigPadding_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'ExtConfigPadding'.
		/// </summary>
		[DataMember]                  
		public virtual byte[] ExtConfigPadding
		{
			get { return m_ExtConfigPadding; }
			set
			{
				// Same content comparison as ConfigPadding: any null counts as a change, and equal
				// lengths go on to a byte-by-byte check.
				if (m_ExtConfigPadding == null || value == null) { ExtConfigPadding_IsDirty = true; }
				else if (m_ExtConfigPadding.Length != value.Length) { ExtConfigPadding_IsDirty = true; }
				else
				{
					for (int i = value.Length - 1; i >= 0; --i)
					{
						if (m_ExtConfigPadding[i] != value[i]) { ExtConfigPadding_IsDirty = true; break; }
					}
				}
				// Stores the caller's array reference, so edits made to it later bypass
				// ExtConfigPadding_IsDirty.
				m_ExtConfigPadding = value;
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'ExtConfigPadding' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool ExtConfigPadding_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'PartitionId'.
		/// </summary>
		[DataMember]                  
		public virtual Guid? PartitionId
		{
			get { return m_PartitionId; }
			set
			{
				// Nullable comparison: null to null is no change, while null to any Guid, or the
				// reverse, marks the field dirty.
				if (m_PartitionId != value)
				{
					m_PartitionId = value;
					PartitionId_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'PartitionId' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool PartitionId_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'WebPageUrl'.
		/// </summary>
		[DataMember]                  
		public virtual string WebPageUrl
		{
			get { return m_WebPageUrl; }
			set
			{
				if (m_WebPageUrl != value)
				{
					m_WebPageUrl = value;
					WebPageUrl_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'WebPageUrl' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool WebPageUrl_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'LiveFeedUrl'.
		/// </summary>
		[DataMember]                  
		public virtual string LiveFeedUrl
		{
			get { return m_LiveFeedUrl; }
			set
			{
				if (m_LiveFeedUrl != value)
				{
					m_LiveFeedUrl = value;
					LiveFeedUrl_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'LiveFeedUrl' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool LiveFeedUrl_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'VideoType'.
		/// </summary>
		[DataMember]                  
		public virtual byte VideoType
		{
			get { return m_VideoType; }
			set
			{
				if (m_VideoType != value)
				{
					m_VideoType = value;
					VideoType_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'VideoType' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool VideoType_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'ResolutionWidth'.
		/// </summary>
		[DataMember]                  
		public virtual int? ResolutionWidth
		{
			get { return m_ResolutionWidth; }
			set
			{
				// Changing between null and a number counts as a change, just as a different
				// number does.
				if (m_ResolutionWidth != value)
				{
					m_ResolutionWidth = value;
					ResolutionWidth_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'ResolutionWidth' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool ResolutionWidth_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'ResolutionHeight'.
		/// </summary>
		[DataMember]                  
		public virtual int? ResolutionHeight
		{
			get { return m_ResolutionHeight; }
			set
			{
				if (m_ResolutionHeight != value)
				{
					m_ResolutionHeight = value;
					ResolutionHeight_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'ResolutionHeight' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool ResolutionHeight_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'IsWithSound'.
		/// </summary>
		[DataMember]                  
		public virtual bool IsWithSound
		{
			get { return m_IsWithSound; }
			set
			{
				if (m_IsWithSound != value)
				{
					m_IsWithSound = value;
					IsWithSound_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'IsWithSound' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool IsWithSound_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'Username'.
		/// </summary>
		[DataMember]                  
		public virtual string Username
		{
			get { return m_Username; }
			set
			{
				if (m_Username != value)
				{
					m_Username = value;
					Username_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'Username' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool Username_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'Password'.
		/// </summary>
		[DataMember]                  
		public virtual string Password
		{
			get { return m_Password; }
			set
			{
				if (m_Password != value)
				{
					m_Password = value;
					Password_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'Password' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool Password_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'SyncState'.
		/// </summary>
		[DataMember]                  
		public virtual byte SyncState
		{
			get { return m_SyncState; }
			set
			{
				if (m_SyncState != value)
				{
					m_SyncState = value;
					SyncState_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'SyncState' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool SyncState_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'HostUrl'.
		/// </summary>
		[DataMember]                  
		public virtual string HostUrl
		{
			get { return m_HostUrl; }
			set
			{
				if (m_HostUrl != value)
				{
					m_HostUrl = value;
					HostUrl_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'HostUrl' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool HostUrl_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'HostPort'.
		/// </summary>
		[DataMember]                  
		public virtual ushort HostPort
		{
			// Ports above 32767 are kept as negative shorts and restored by this cast, so 65535 is
			// stored as -1 and read back as 65535.
			get { return (ushort)m_HostPort; }
			set
			{
				if (m_HostPort != (short)value)
				{
					m_HostPort = (short)value;
					HostPort_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Raw signed view of the host port field; HostPortAsSigned = -1 is the same value as
		/// HostPort = 65535 and marks the same dirty flag.
		/// </summary>
		public virtual short HostPortAsSigned
		{
			get { return m_HostPort; }
			set
			{
				if (m_HostPort != value)
				{
					m_HostPort = value;
					HostPort_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'HostPort' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool HostPort_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'UriStartRecording'.
		/// </summary>
		[DataMember]                  
		public virtual string UriStartRecording
		{
			get { return m_UriStartRecording; }
			set
			{
				if (m_UriStartRecording != value)
				{
					m_UriStartRecording = value;
					UriStartRecording_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'UriStartRecording' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool UriStartRecording_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'UriEndRecording'.
		/// </summary>
		[DataMember]                  
		public virtual string UriEndRecording
		{
			get { return m_UriEndRecording; }
			set
			{
				if (m_UriEndRecording != value)
				{
					m_UriEndRecording = value;
					UriEndRecording_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'UriEndRecording' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool UriEndRecording_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'AdminUsername'.
		/// </summary>
		[DataMember]                  
		public virtual string AdminUsername
		{
			get { return m_AdminUsername; }
			set
			{
				if (m_AdminUsername != value)
				{
					m_AdminUsername = value;
					AdminUsername_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'AdminUsername' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool AdminUsername_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'AdminPassword'.
		/// </summary>
		[DataMember]                  
		public virtual string AdminPassword
		{
			get { return m_AdminPassword; }
			set
			{
				if (m_AdminPassword != value)
				{
					m_AdminPassword = value;
					AdminPassword_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'AdminPassword' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool AdminPassword_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'FTPUsername'.
		/// </summary>
		[DataMember]                  
		public virtual string FTPUsername
		{
			get { return m_FTPUsername; }
			set
			{
				if (m_FTPUsername != value)
				{
					m_FTPUsername = value;
					FTPUsername_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'FTPUsername' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool FTPUsername_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'FTPPassword'.
		/// </summary>
		[DataMember]                  
		public virtual string FTPPassword
		{
			get { return m_FTPPassword; }
			set
			{
				if (m_FTPPassword != value)
				{
					m_FTPPassword = value;
					FTPPassword_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'FTPPassword' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool FTPPassword_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'FTPUrl'.
		/// </summary>
		[DataMember]                  
		public virtual string FTPUrl
		{
			get { return m_FTPUrl; }
			set
			{
				if (m_FTPUrl != value)
				{
					m_FTPUrl = value;
					FTPUrl_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'FTPUrl' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool FTPUrl_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'FTPPort'.
		/// </summary>
		[DataMember]                  
		public virtual ushort FTPPort
		{
			// Same bit-preserving round trip as HostPort: 40000 is stored as -25536 and returns as
			// 40000.
			get { return (ushort)m_FTPPort; }
			set
			{
				if (m_FTPPort != (short)value)
				{
					m_FTPPort = (short)value;
					FTPPort_IsDirty = true;
				}
			}
		}
		/// <summary>
		/// Raw signed view of the FTP port field; writing through it marks FTPPort_IsDirty just
		/// like the unsigned setter.
		/// </summary>
		public virtual short FTPPortAsSigned
		{
			get { return m_FTPPort; }
			set
			{
				if (m_FTPPort != value)
				{
					m_FTPPort = value;
					FTPPort_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'FTPPort' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool FTPPort_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'ViewerUsername'.
		/// </summary>
		[DataMember]                  
		public virtual string ViewerUsername
		{
			get { return m_ViewerUsername; }
			set
			{
				if (m_ViewerUsername != value)
				{
					m_ViewerUsername = value;
					ViewerUsername_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'ViewerUsername' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool ViewerUsername_IsDirty { get; private set; }

		/// <summary>
		/// Gets or sets the value of 'ViewerPassword'.
		/// </summary>
		[DataMember]                  
		public virtual string ViewerPassword
		{
			get { return m_ViewerPassword; }
			set
			{
				if (m_ViewerPassword != value)
				{
					m_ViewerPassword = value;
					ViewerPassword_IsDirty = true;
				}
			}
		}
	
		/// <summary>
		/// Indicates whether the value of 'ViewerPassword' has been modified.
		/// </summary>
		[DataMember]
		public virtual bool ViewerPassword_IsDirty { get; private set; }

		#endregion Properties

		#region IEntity<Guid> Implementation

		/// <summary>
		/// Gets a value indicating whether the object has unsaved changes.
		/// </summary>
		public override bool HasChanges
		{
			get {
				// True if any single property has changed. A property added to this class must
				// also be added here and in ResetState, or its edits will go unseen or never be
				// cleared.
				return DisplayName_IsDirty
					|| IsValid_IsDirty
					|| HWId_IsDirty
					|| Notes_IsDirty
					|| HWState_IsDirty
					|| ModuleId_IsDirty
					|| LastSyncVersion_IsDirty
					|| CurrentVersion_IsDirty
					|| UnusedEntityFlags_IsDirty
					|| ConfigPadding_IsDirty
					|| ExtConfigPadding_IsDirty
					|| PartitionId_IsDirty
					|| WebPageUrl_IsDirty
					|| LiveFeedUrl_IsDirty
					|| VideoType_IsDirty
					|| ResolutionWidth_IsDirty
					|| ResolutionHeight_IsDirty
					|| IsWithSound_IsDirty
					|| Username_IsDirty
					|| Password_IsDirty
					|| SyncState_IsDirty
					|| HostUrl_IsDirty
					|| HostPort_IsDirty
					|| UriStartRecording_IsDirty
					|| UriEndRecording_IsDirty
					|| AdminUsername_IsDirty
					|| AdminPassword_IsDirty
					|| FTPUsername_IsDirty
					|| FTPPassword_IsDirty
					|| FTPUrl_IsDirty
					|| FTPPort_IsDirty
					|| ViewerUsername_IsDirty
					|| ViewerPassword_IsDirty;
			}
		}

		/// <summary>
		/// Constructs an object of type <see cref="BaseCamera"/>.
		/// </summary>
		public BaseCamera()
		{
			// Defaults are assigned through the setters, which marks the fields dirty; ResetState
			// below must run last so a new instance starts with HasChanges false. Fields not
			// listed here keep their CLR defaults (null, 0, Guid.Empty).
			IsValid = IsValidDefaultValue;
			HWId = HWIdDefaultValue;
			HWState = HWStateDefaultValue;
			// LastSyncVersionDefaultValue is a uint, so it passes through the uint setter and its
			// bit-preserving cast to int.
			LastSyncVersion = LastSyncVersionDefaultValue;
			CurrentVersion = CurrentVersionDefaultValue;
			UnusedEntityFlags = UnusedEntityFlagsDefaultValue;
			IsWithSound = IsWithSoundDefaultValue;
			SyncState = SyncStateDefaultValue;
			// The ushort defaults go through the unsigned setters, so 80 and 21 are stored as the
			// same positive shorts.
			HostPort = HostPortDefaultValue;
			FTPPort = FTPPortDefaultValue;
			// Without this call every property assigned above would report as modified on a fresh
			// object.
			ResetState();
	    }

		/// <summary>
		/// Resets the state of the object so that it appears that no properties have been modified.
		/// </summary>
		public override void ResetState()
		{
			// Clears the base class state first, then every per-field flag. The stored values are
			// left as they are; only their modified markers are cleared.
			base.ResetState();
			DisplayName_IsDirty = false;
			IsValid_IsDirty = false;
			HWId_IsDirty = false;
			Notes_IsDirty = false;
			HWState_IsDirty = false;
			ModuleId_IsDirty = false;
			LastSyncVersion_IsDirty = false;
			CurrentVersion_IsDirty = false;
			UnusedEntityFlags_IsDirty = false;
			ConfigPadding_IsDirty = false;
			ExtConfigPadding_IsDirty = false;
			PartitionId_IsDirty = false;
			WebPageUrl_IsDirty = false;
			LiveFeedUrl_IsDirty = false;
			VideoType_IsDirty = false;
			ResolutionWidth_IsDirty = false;
			ResolutionHeight_IsDirty = false;
			IsWithSound_IsDirty = false;
			Username_IsDirty = false;
			Password_IsDirty = false;
			SyncState_IsDirty = false;
			HostUrl_IsDirty = false;
			HostPort_IsDirty = false;
			UriStartRecording_IsDirty = false;
			UriEndRecording_IsDirty = false;
			AdminUsername_IsDirty = false;
			AdminPassword_IsDirty = false;
			FTPUsername_IsDirty = false;
			FTPPassword_IsDirty = false;
			FTPUrl_IsDirty = false;
			FTPPort_IsDirty = false;
			ViewerUsername_IsDirty = false;
			ViewerPassword_IsDirty = false;
		}
		#endregion IEntity<Guid> Implementation


		#region IHWEntity Implementation

		/// <summary>
		/// Returns the entity-type of the current object.
		/// </summary>
		public override ushort GetHWEntityType() { return 72; }

		#endregion // IHWEntity Implementation
	}

}
