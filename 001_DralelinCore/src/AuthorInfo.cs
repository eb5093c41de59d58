/*
 * Identifies where a change came from as an entity type plus a Guid. A Module author is the case
 * tested by IsFromModule, and every other type counts as going to a module.
 */
using System;
using System.Runtime.Serialization;

namespace Dralelin.Core
{
    [DataContract]
    public partial class AuthorInfo
    {
        #region Properties
        [DataMember]
        public virtual EntityTypeEnum Type { get; private set; }
        [DataMember]
        public virtual Guid Id { get; private set; }
        [DataMember]
        public virtual Guid ModuleIdToRemoveFromModuleTable { get; set; } = Guid.Empty;

        #endregion

        #region Constructors
        public AuthorInfo(Module aModule)
        {
            Type = EntityTypeEnum.Module;
            Id = aModule.Id;
        }

        /// <summary>
        /// Only Type and Id are copied; ModuleIdToRemoveFromModuleTable goes back to Guid.Empty.
        /// </summary>
        public AuthorInfo(AuthorInfo aSrc)
        {
            Type = aSrc.Type;
            Id = aSrc.Id;
        }

        public AuthorInfo(EntityTypeEnum aType, Guid aId)
        {
            Type = aType;
            Id = aId;
        }

        #endregion

        #region Public methods
        public bool IsFromType(EntityTypeEnum aType)
        {
            return Type == aType;
        }

        public bool IsFrom(EntityTypeEnum aType, Guid aId)
        {
            // Both the type and the Guid must match; a matching Id under another type gives false.
            if (IsFromType(aType) && Id == aId) { return true; } else { return false; }
        }

        public bool IsFromModule
        {
            get { return this.IsFromType(EntityTypeEnum.Module); }
        }

        /// <summary>
        /// True for every non-Module type, including the Undefined type used by Empty.
        /// </summary>
        public bool IsToModule
        {
            get { return !IsFromModule; }
        }
        #endregion

        /// <summary>
        /// Sentinel with type Undefined and Id Guid.Empty; IsFrom(EntityTypeEnum.Undefined,
        /// Guid.Empty) is true for it.
        /// </summary>
        public static AuthorInfo Empty = new AuthorInfo(EntityTypeEnum.Undefined, Guid.Empty);
    }
}
