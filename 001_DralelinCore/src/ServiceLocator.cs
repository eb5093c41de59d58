/*
 * Process-wide registry of services keyed by the Type that each service reports through
 * ServiceInterface. All members are static and share one lock on the dictionary.
 */
using System;
using System.Collections.Generic;

namespace Dralelin.Core
{
    public class ServiceLocator
    {
        private static Dictionary<Type, IServiceInterface> m_serviceContainer = new Dictionary<Type, IServiceInterface>();
        private static List<IServiceInterface> m_serviceList = new List<IServiceInterface>();

        public static void Add(IServiceInterface aService)
        {
            lock (m_serviceContainer)
            {
                // The first service registered for a key wins; a later one with the same key is
                // ignored without error.
                if (!m_serviceContainer.ContainsKey(aService.ServiceInterface))
                {
                    m_serviceContainer.Add(aService.ServiceInterface, aService);
                    m_serviceList.Add(aService);
                }
            }
        }

        public static T TryGet<T>() where T : IServiceInterface
        {
            lock (m_serviceContainer)
            {
                // Lookup is by exact type, so a service registered under a base or derived
                // interface type is not found through T.
                if (m_serviceContainer.ContainsKey(typeof(T)))
                {
                    return (T)m_serviceContainer[typeof(T)];
                }
                return default(T);
            }
        }

        public static T Get<T>() where T : IServiceInterface
        {
            lock (m_serviceContainer)
            {
                // TryGet takes the same lock again, which Monitor allows on the same thread.
                T service = TryGet<T>();
                if (service == null)
                {
                    throw new ServiceNotFoundException(typeof(T));
                }
                return service;
            }
        }

        public static void Dispose()
        {
            lock (m_serviceContainer)
            {
                // Services are disposed in reverse order of registration, and failures are
                // swallowed so the remaining services are still disposed.
                for (int i = m_serviceList.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        if (m_serviceList[i] is IDisposable)
                        {
                            (m_serviceList[i] as IDisposable).Dispose();
                        }
                    }
                    // ReSharper disable once EmptyGeneralCatchClause
                    catch (Exception)
                    {
                    }
                }
                m_serviceContainer.Clear();
            }
        }
    }
}
