/*
 * Root of the entity model. Each new instance gets a fresh Guid, and MustSave, MustCache and
 * MustPublish start true; subclasses often override them. Equals and GetHashCode use Id alone.
 * UpdateState asks the subclass's HasChanges to move State to IsDirty, and ResetState, which Clone
 * also calls, returns it to Default.
 */
using System.Collections.Generic;
using System;
using System.Runtime.Serialization;


namespace Dralelin.Core
{  
    [DataContract]
    public abstract partial class BaseEntity
    {
        #region Properties
        [DataMember]
        public virtual Guid Id { get; set; }

        [DataMember]
        public virtual EntityStateEnum State { get; set; }

        [DataMember]
        public virtual Boolean MustSave { get; set; }

        [DataMember]
        public virtual Boolean MustCache { get; set; }

        [DataMember]
        public virtual Boolean MustPublish { get; set; }

        public BaseEntity()
        {
            // Clone keeps this Id, so a clone equals its source under Equals.
            Id = Guid.NewGuid();
            MustSave = true;
            MustCache = true;
            MustPublish = true;
        }

        #endregion

        /// <summary>
        /// The base returns Undefined, and HWEntityType casts this value back. A subclass that
        /// overrides one should override both, as CardFormat does.
        /// </summary>
        public virtual UInt16 GetHWEntityType() { return (UInt16)EntityTypeEnum.Undefined; }

        public virtual EntityTypeEnum HWEntityType
        {
            get { return (EntityTypeEnum)GetHWEntityType(); }
        }


        public virtual bool ForceWrite { get; set; }

        #region Abstract properties (to be overriden bu sub classes)
        public abstract Boolean HasChanges { get; }
        #endregion

        #region Public methods
        public virtual T Clone<T>() where T : BaseEntity
        {
            // MemberwiseClone is shallow: reference fields such as lists are shared with the
            // source. ResetState then runs on the copy only.
            T res = (T)this.MemberwiseClone();
            res.ResetState();
            return res;
        }

        public virtual BaseEntity Clone()
        {
            BaseEntity res = (BaseEntity)this.MemberwiseClone();
            res.ResetState();
            return res;
        }

        public override bool Equals(object obj)
        {
            // Null or a non-BaseEntity gives false. Two entities of different subclasses with the
            // same Id are equal.
            if (!(obj is BaseEntity)) return false;
            return Id == (obj as BaseEntity).Id;
        }

        public override int GetHashCode()
        {
            return Id.GetHashCode();
        }

        public virtual void ResetState()
        {
            State = EntityStateEnum.Default;
        }


        public virtual bool UpdateState()
        {
            // IsNew is kept as is. Otherwise State becomes IsDirty when HasChanges is true, and
            // nothing here moves it back.
            if (this.State != EntityStateEnum.IsNew)
            {                
                if (this.HasChanges)
                {
                    State = EntityStateEnum.IsDirty;
                }
            }
            // Default with no changes gives false; IsNew or IsDirty gives true.
            return (State != EntityStateEnum.Default);
        }


        public static List<Guid> ToListGuid<T>(List<T> list) where T : BaseEntity
        {
            List<Guid> ids = new List<Guid>();
            // Keeps the list's order and duplicates; a null list throws when iterated.
            foreach (T entity in list) { ids.Add(entity.Id); }
            return ids;
        }
        #endregion
    }
}
