/*
 * Collects entities for a later commit and tags each one with the state it should be committed in:
 * new, dirty or to be deleted. The Add methods keep at most one entry per Id and runtime type, and
 * they merge a later request for the same entity with the earlier one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dralelin.Core
{
    [Serializable]
    public class TransactionList : ICollection<BaseEntity>
    {
        public TransactionList()
        {
            mList = new CommitEntityList();
        }

        /// <summary>
        /// Returns a new List holding the current entries; later changes to either list do not
        /// affect the other.
        /// </summary>
        public static explicit operator List<BaseEntity>(TransactionList aCl)
        {
            return aCl.mList.ToList();
        }

        public void ForEach(Action<BaseEntity> action)
        {
            mList.ForEach(action);
        }

        /// <summary>
        /// Dispatches each item by its State. An item that throws stops the loop, and items already
        /// added stay in the list.
        /// </summary>
        public void Add(IEnumerable<BaseEntity> collection)
        {
            foreach (BaseEntity each in collection)
            {
                Add(each);
            }

            return;
        }

        public BaseEntity this[int index] { get { return mList[index]; } }
        public bool Contains(BaseEntity aEntity)
        {
            return ((this.Find(aEntity)) != null);
        }

        public void AddCreate(IEnumerable<BaseEntity> collection)
        {
            foreach (BaseEntity each in collection)
            {
                AddCreate(each);
            }

            return;
        }
        /// <summary>
        /// A second create for the same Id and type throws. Otherwise the entity's State is
        /// overwritten with IsNew before it is stored.
        /// </summary>
        public void AddCreate(BaseEntity aEntity)
        {
            ValidateParam(aEntity);
            if ((this.Find(aEntity)) != null)
            {
                throw new ArgumentException("BaseEntity ({0}) already in the list.".Format(aEntity.Id), "aEntity");
            }

            // We assume, AddCreate means, new entities to be added in database
            aEntity.State = EntityStateEnum.IsNew;
            mList.Add(aEntity);
            return;
        }

        public void AddUpdate(IEnumerable<BaseEntity> collection)
        {
            foreach (BaseEntity each in collection)
            {
                AddUpdate(each);
            }
            return;
        }
        public void AddUpdate(BaseEntity aEntity)
        {
            ValidateParam(aEntity);
            // An entity that is already present keeps its entry and state, so an update after a
            // create or a delete is ignored.
            if ((this.Find(aEntity)) == null)
            {
                aEntity.State = EntityStateEnum.IsDirty;
                mList.Add(aEntity);
            }
            return;
        }

        public void AddDelete(IEnumerable<BaseEntity> collection)
        {
            foreach (BaseEntity each in collection)
            {
                AddDelete(each);
            }
            return;
        }
        public void AddDelete(BaseEntity aEntity)
        {
            ValidateParam(aEntity);
            BaseEntity e = this.Find(aEntity);
            if (e != null)
            {
                // Deleting something created in this same list cancels it: AddCreate(x) followed
                // by AddDelete(x) leaves no entry for x.
                if (e.State == EntityStateEnum.IsNew)
                {
                    mList.Remove(e);
                }
                else if (e.State != EntityStateEnum.IsToBeDeleted)
                {
                    // A dirty entry is replaced by the argument; an entry already marked for
                    // deletion is left as it is.
                    mList.Remove(e);
                    mList.Add(aEntity);
                }
            }
            else
            {
                mList.Add(aEntity);
            }
            // Set after the lookup, as the stored entry may be the argument itself, and even when
            // the list is left unchanged.
            aEntity.State = EntityStateEnum.IsToBeDeleted;

            return;
        }

        BaseEntity Find(BaseEntity aEntity)
        {
            // Id is compared with ==, whose meaning depends on the Id type; the runtime-type check
            // keeps entities of different classes with equal Ids apart.
            return mList.FirstOrDefault(e => e.Id == aEntity.Id && e.GetType() == aEntity.GetType());
        }

        void ValidateParam(BaseEntity aEntity)
        {
            if (aEntity == null)
            {
                throw new ArgumentNullException("aEntity");
            }
        }

        //Collection
        public int Count { get { return mList.Count; } }
        /// <summary>
        /// Any state other than the three commit states throws ArgumentException.
        /// </summary>
        public void Add(BaseEntity item)
        {
            ValidateParam(item);
            //Just to make sure someone didn't pass some insane BaseEntityState..
            if (item.State == EntityStateEnum.IsNew) { AddCreate(item); }
            else if (item.State == EntityStateEnum.IsDirty) { AddUpdate(item); }
            else if (item.State == EntityStateEnum.IsToBeDeleted) { AddDelete(item); }
            else { throw new ArgumentException("item.State == EntityStateEnum.Default", "item"); }
            return;
        }
        public void Clear() { mList.Clear(); return; }
        public void CopyTo(BaseEntity[] array, int arrayIndex) { mList.CopyTo(array, arrayIndex); return; }
        public bool IsReadOnly { get { return false; } }
        /// <summary>
        /// Removes by List.Remove equality, not by the Id and type match that the Add methods use.
        /// </summary>
        public bool Remove(BaseEntity item) { return mList.Remove(item); }
        public System.Collections.Generic.IEnumerator<BaseEntity> GetEnumerator() { return mList.GetEnumerator(); }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return mList.GetEnumerator(); }

        CommitEntityList mList;

        class CommitEntityList : List<BaseEntity> { }
    }
}
