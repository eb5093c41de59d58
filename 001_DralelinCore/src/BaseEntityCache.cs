/*
 * Stores entities in memory grouped by a type-name string, one list per type. It supports upsert
 * and delete by Id, and lookups by type name alone or by type name and Id. Update, Delete,
 * Contains, AddCache and the lookups lock the dictionary itself while they read or change it.
 */
namespace Dralelin.Core
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Cache for BaseEntity
    /// </summary>
    public class BaseEntityCache : IDisposable
    {
        #region IDisposable Support

        private bool mDisposed = false;

        #endregion

        #region private memeber

        /// <summary>
        /// The key is the runtime type's ToString(). Each list keeps insertion order, and an
        /// updated entity moves to the end.
        /// </summary>
        protected Dictionary<string, List<BaseEntity>> m_cache = new Dictionary<string, List<BaseEntity>>();

        #endregion

        #region public methods

        public void Clear()
        {
            m_cache.Clear();
        }

        public bool Contains(string aTypeName)
        {
            lock (m_cache)
            {
                return m_cache.ContainsKey(aTypeName);
            }
        }

        public void Update(BaseEntity aEntity)
        {
            lock (m_cache)
            {
                // Keyed by the runtime type, so an entity whose GetType() is a subclass goes under
                // the subclass name. A lookup by a base type's name will not find it.
                AddCache(aEntity.GetType().ToString());
                List<BaseEntity> list = m_cache[aEntity.GetType().ToString()];
                BaseEntity entityToUpdate = list.FirstOrDefault(entity =>
                {
                    return entity.Id == aEntity.Id;
                });
                // Upsert: any existing entry with the same Id is removed first, so writes made
                // through here keep at most one entry per Id.
                if (entityToUpdate != null)
                {
                    list.Remove(entityToUpdate);
                }
                list.Add(aEntity);
            }
        }

        public void Delete(BaseEntity aEntity)
        {
            lock (m_cache)
            {
                // Deleting from an unknown type or an absent Id does nothing.
                if (!m_cache.ContainsKey(aEntity.GetType().ToString()))
                {
                    return;
                }
                List<BaseEntity> list = m_cache[aEntity.GetType().ToString()];
                BaseEntity entityToUpdate = list.FirstOrDefault(entity => { return entity.Id == aEntity.Id; });
                if (entityToUpdate != null)
                {
                    list.Remove(entityToUpdate);
                }
            }
        }

        public BaseEntity GetByEntityName(string aTypeName, Guid aId)
        {
            lock (m_cache)
            {
                // Creates an empty list for an unknown name as a side effect, so the lookup
                // returns null instead of throwing.
                AddCache(aTypeName);
                return m_cache[aTypeName].FirstOrDefault(entity =>
                {
                    return entity.Id == aId;
                });
            }
        }

        public List<BaseEntity> GetAllByEntityName(string aTypeName)
        {
            lock (m_cache)
            {
                AddCache(aTypeName);
                // Returns a new list, so callers can enumerate it after the lock is released even
                // while Update changes the stored one.
                return new List<BaseEntity>(m_cache[aTypeName]);
            }
        }

        public void AddCache(string aTypeName)
        {
            lock (m_cache)
            {
                if (!m_cache.ContainsKey(aTypeName))
                {
                    m_cache.Add(aTypeName, new List<BaseEntity>());
                }
            }
        }

        public static List<T> ToList<T>(List<BaseEntity> aList) where T : BaseEntity, new()
        {
            List<T> list = new List<T>();
            foreach (BaseEntity entity in aList)
            {
                // Uses as, so an entry that is not a T becomes null instead of throwing.
                list.Add(entity as T);
            }

            return list;
        }

        /// <summary>IDispose function.
        /// </summary>
        protected virtual void Dispose(bool Disposing)
        {
            if (Disposing)
            {
                m_cache.Clear();
            }
        }

        /// <summary>IDispose function.
        /// </summary>
        public void Dispose()
        {
            // Later calls return at once; the flag is set in finally even if Dispose(true) throws.
            if (mDisposed)
            {
                return;
            }
            try
            {
                Dispose(true);
            }
            finally
            {
                mDisposed = true;
            }
        }


    #endregion
}
}
