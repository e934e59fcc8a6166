/*
 * Holds a mutex for the lifetime of a using block: the constructor blocks until the mutex is
 * acquired, and Dispose releases it, which must happen on the same thread.
 */
using System;
using System.Threading;

namespace melrorio
{
	public class xx_LockMutexHelper : IDisposable
	{
		Mutex m_mutex;
		public xx_LockMutexHelper(Mutex mutex)
		{
			if (mutex == null)
			{
				throw new System.ArgumentNullException("mutex cannot be null");
			}
			m_mutex = mutex;
			m_mutex.WaitOne();
		}

		public void Dispose()
		{
			m_mutex.ReleaseMutex();
		}
	}
}
