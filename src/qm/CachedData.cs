/*
 * Keeps integer values under string keys in one static table shared by the whole process, with
 * each Set and Get guarded by a named system mutex.
 */
namespace qm
{
    using System.Collections;
    using System.Threading;

	public class CachedData
	{
        public const string NumUsers = "NumUsers";

        public static void Set(string sKey, int nValue)
		{
			m_mutex.WaitOne();
			m_hash[sKey] = nValue;
            m_mutex.ReleaseMutex();
		}

		/// <summary>
		/// Keys that are not present read as 0.
		/// </summary>
		public static int Get(string sKey)
		{
			m_mutex.WaitOne();
			int nResult = 0;

			if (m_hash[sKey] != null) 
			{
				nResult = (int)m_hash[sKey];
				m_mutex.ReleaseMutex();
				return nResult;
			}

			m_mutex.ReleaseMutex();
			return 0;
		}

        static Hashtable m_hash = new Hashtable();
        static Mutex m_mutex = new Mutex(false, "CachedData");
	}
}
