/*
 * Keeps one process-wide map from cache id to loaded data source, so a source can be reused
 * instead of read again. Ids are lowercased before use, so "Setup.INI" and "setup.ini" share one
 * entry. Every read or change of the map happens inside a lock on the one shared mutex.
 * ReadFromCache returns an entry only while its IsCacheTimeValid check passes and drops it
 * otherwise, so after a miss the caller has to load the source and call StoreInCache again.
 */
using System;
using System.Threading;
using System.Collections.Generic;

namespace melrorio.Settings
{
	public static class xx_DataSourceCache
	{
		#region Members

		private static Dictionary<String, xx_DataSource> m_cache;
		private static Mutex m_cacheMutex;

		#endregion

		#region Constructors

		static xx_DataSourceCache()
		{
			m_cache = new Dictionary<String, xx_DataSource>();
			m_cacheMutex = new Mutex();
		}

		#endregion
		
		#region Private methods

		private static String CreateCacheName(String inifile)
		{
			return inifile.ToLower();
		}

		#endregion

		#region Methods

		/// <summary>
		/// A hit of a type other than T returns null but leaves the entry in place; only entries of
		/// type T whose cache time no longer matches are removed.
		/// </summary>
		public static T ReadFromCache<T>(String id) where T : xx_DataSource
		{
			if (String.IsNullOrEmpty(id))
			{
				throw new ArgumentNullException(@"id cannot be null or empty");
			}

			T retVal = null;

			using (xx_LockMutexHelper lockHelper = new xx_LockMutexHelper(m_cacheMutex))
			{
				String cacheName = CreateCacheName(id);
				if (m_cache.ContainsKey(cacheName))
				{
					retVal = m_cache[cacheName] as T;
					if (retVal != null && !retVal.IsCacheTimeValid())
					{
						m_cache.Remove(cacheName);
						retVal = null;
					}
				}
			}

			return retVal;
		}

		/// <summary>
		/// Stores under the source's own CacheId and replaces any entry with the same lowercased
		/// id.
		/// </summary>
		public static void StoreInCache(xx_DataSource dataSource)
		{
			if (dataSource == null)
			{
				throw new ArgumentNullException(@"dataSource cannot be null");
			}

			using (xx_LockMutexHelper lockHelper = new xx_LockMutexHelper(m_cacheMutex))
			{
				String cacheName = CreateCacheName(dataSource.CacheId);
				if (m_cache.ContainsKey(cacheName))
				{
					m_cache[cacheName] = dataSource;
				}
				else
				{
					m_cache.Add(cacheName, dataSource);
				}
			}
		}

		public static void Flush()
		{
			using (xx_LockMutexHelper lockHelper = new xx_LockMutexHelper(m_cacheMutex))
			{
				m_cache.Clear();
			}
		}

		public static void Flush(String cacheId)
		{
			using (xx_LockMutexHelper lockHelper = new xx_LockMutexHelper(m_cacheMutex))
			{
				String cacheName = CreateCacheName(cacheId);
				if (m_cache.ContainsKey(cacheName))
				{
					m_cache.Remove(cacheName);
				}
			}
		}

		/// <summary>
		/// Returns an array of all the cached sources
		/// </summary>
		public static T[] GetCachedSources<T>() where T : xx_DataSource
		{
			// The array is filled under the lock, so later changes to the cache do not alter it.
			List<T> sources = new List<T>();
			using (xx_LockMutexHelper lockHelper = new xx_LockMutexHelper(m_cacheMutex))
			{
				foreach (KeyValuePair<String, xx_DataSource> item in m_cache)
				{
					if (item.Value is T)
					{
						sources.Add(item.Value as T);
					}
				}
			}

			return sources.ToArray();
		}

		#endregion
	}
}
