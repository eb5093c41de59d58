/*
 * Command addressed to a module's custom defaults, carrying a backup limit, a target hardware id
 * and the command kind. Like the other commands, it is never saved or cached and always reports
 * changes.
 */
using System;
using System.Runtime.Serialization;


namespace Dralelin.Core
{
    [DataContract]
    public partial class CustomDefaultCommand : BaseEntity, IEntityCommand
    {
        #region Class properties
        /// <summary>
        /// Fixed at CustomDefault whatever Module holds.
        /// </summary>
        public EntityTypeEnum EntityType
        {
            get { return EntityTypeEnum.CustomDefault; }
        }
        public Guid ModuleId
        {
            // Throws NullReferenceException if Module is unset, so assign Module before ModuleId
            // is read.
            get { return this.Module.Id; }
        }
        [DataMember]
        public virtual Module Module { get; set; }
        [DataMember]
        public virtual int MaxHWIdToBackup { get; set; }
        [DataMember]
        public virtual int ApplyToHWId { get; set; }
        [DataMember]
        public virtual CustomDefaultCommandEnum Command { get; set; }
        #endregion

        /// <summary>
        /// This command must not be saved
        /// </summary>
        [DataMember]
        public override bool MustSave
        {
            get { return false; }
        }

        /// <summary>
        /// This command must not be cached
        /// </summary>
        [DataMember]
        public override bool MustCache
        {
            get { return false; }
        }

        /// <summary>
        /// This command always has changes
        /// </summary>
        public override bool HasChanges
        {
            get { return true; }
        }
    }
}
