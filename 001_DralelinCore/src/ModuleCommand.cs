/*
 * Pairs a module with a command to run on it. It is never cached or saved, and it always reports
 * changes.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public class ModuleCommand : BaseEntity, IEntityCommand
    {
        /// <summary>
        /// Reads through Module, so Module must be set first; with Module null, reading this throws
        /// a NullReferenceException.
        /// </summary>
        public Guid ModuleId { get { return Module.Id; } }
        public EntityTypeEnum EntityType { get { return EntityTypeEnum.Module; } }

        [DataMember]
        public virtual Module Module { get; set; }

        [DataMember]
        public virtual ModuleCommandEnum Command { get; set; }

        [DataMember]
        public override bool MustCache { get { return false; } }

        [DataMember]
        public override bool MustSave { get { return false; } }

        public override bool HasChanges { get { return true; } }

        public ModuleCommand() { }
        public ModuleCommand(ModuleCommandEnum aCommand, Module aModule)
        {
            Command = aCommand;
            Module = aModule;
        }
    }
}
