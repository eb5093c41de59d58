namespace Dralelin.Core
{
    // Core Lib auto-generated from 'Version' (350) on 2020-06-01 20:12:13Z.

    using System;
    using System.Data.Common;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// Single record holding the installer's software and database version strings.
    /// </summary>
    [DataContract]
    public abstract class BaseVersionDralelinInstallerDb : BaseEntity, ISiteDatabaseEntity
    {
#region Constructors
        /// <summary>
        /// The defaults go through the setters and are then cleared by ResetState, so a new record
        /// reports no changes. LastDatabaseIdSelected stays null.
        /// </summary>
        public BaseVersionDralelinInstallerDb()
        {
            
            UpdateSoftwareVersion = UpdateSoftwareVersionDefaultValue;
            DatabaseVersion = DatabaseVersionDefaultValue;
			ResetState();
        }

        /// <summary>
        /// Clears all three flags. A field added here must also be cleared here and added to
        /// HasChanges.
        /// </summary>
        public override void ResetState()
        {
            base.ResetState();

			UpdateSoftwareVersion_IsDirty = false; 
			DatabaseVersion_IsDirty = false; 
			LastDatabaseIdSelected_IsDirty = false; 
        
        }        
#endregion

#region Fields, Properties, and Indexers
        /// <summary>
        /// Default field value is "0.0.0.0".
        /// </summary>
        [DataMember]
        public static string UpdateSoftwareVersionDefaultValue = "0.0.0.0";
        private string m_UpdateSoftwareVersion;
  
		/// <summary>
        /// Update_Software_Version (Field ID 34352)
        /// Unicode, 256 characters
		///</summary>
		[DataMember]
        public virtual string UpdateSoftwareVersion
        {
            get { return m_UpdateSoftwareVersion; }
            set {
	            // Strings compare by value, so writing the same version text again does not mark
	            // the field dirty.
	            if(m_UpdateSoftwareVersion != value) {
		            m_UpdateSoftwareVersion = value;
					UpdateSoftwareVersion_IsDirty = true; 
		        }
	        }
        }

		///<summary> 
		/// Set true when value has changed since the last load or save operation.
        ///</summary>
 		[DataMember]
        public virtual bool UpdateSoftwareVersion_IsDirty { get; private set; }

        /// <summary>
        /// Default field value is "0.0.0.0".
        /// </summary>
        [DataMember]
        public static string DatabaseVersionDefaultValue = "0.0.0.0";
        private string m_DatabaseVersion;
  
		/// <summary>
        /// Database_Version (Field ID 34353)
        /// Unicode, 256 characters
		///</summary>
		[DataMember]
        public virtual string DatabaseVersion
        {
            get { return m_DatabaseVersion; }
            set {
	            if(m_DatabaseVersion != value) {
		            m_DatabaseVersion = value;
					DatabaseVersion_IsDirty = true; 
		        }
	        }
        }

		///<summary> 
		/// Set true when value has changed since the last load or save operation.
        ///</summary>
 		[DataMember]
        public virtual bool DatabaseVersion_IsDirty { get; private set; }
            
        /// <summary>
        /// Default field value is null.
        /// </summary>
        private Guid? m_LastDatabaseIdSelected;

        /// <summary>
        /// Last_Database_Id_Selected (Field ID 37676)
        /// Nullable: true (Collapse Null Column: false)
        /// </summary>
        [DataMember]
        public virtual Guid? LastDatabaseIdSelected
        {
            get { return m_LastDatabaseIdSelected; }
            set {
                // Null to null counts as no change. Null to a Guid, or the reverse, counts as a
                // change.
                if(m_LastDatabaseIdSelected != value) {
                    m_LastDatabaseIdSelected = value;
                    LastDatabaseIdSelected_IsDirty = true; 
                }
            }
        }

        /// <summary>
        /// Set true when value has changed since the last load or save operation.
        /// </summary>
        [DataMember]
        public virtual bool LastDatabaseIdSelected_IsDirty { get; private set; }
                        
        /// <summary>
        /// Indicates whether an instance of the entity has changes that need to be saved.
        /// </summary>
        public override bool HasChanges {
            get {
				// Must include every flag in this class for a save to pick up the change.
				return UpdateSoftwareVersion_IsDirty
					|| DatabaseVersion_IsDirty
					|| LastDatabaseIdSelected_IsDirty
					;
			}
        }		
#endregion
  
    }

}
