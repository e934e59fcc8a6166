/*
 * Supporting types for web authorisation: a fixed host list, JSON shapes for requests, responses
 * and the lock duration, a timed in-memory buffer of authorised applications, a message cache and
 * protection-history logging. The hosts are enumerated in the order they are added, and only the
 * first allows new registrations. A response carries back the request it answers, which
 * IsResponseAuthentic compares with the caller's application number, ids and session id. The
 * memory buffer keeps one countdown per application and ids; a one-minute timer lowers every
 * countdown and drops those that reach zero.
 */
using System;
using System.Collections.Generic;

namespace melrorio.Authorisations.Web
{
	internal class xx_WebAuthHost
	{
		private string m_url;
		private bool m_allowNewRegistration;

		public xx_WebAuthHost(string url, bool allowNewRegistration) {
			// The URL is passed through xx_ServerUrl.Redirect once at construction, so Url returns
			// the redirected form.
			m_url = xx_ServerUrl.Redirect(url);
			m_allowNewRegistration = allowNewRegistration;
		}

		public string Url{
			get { return m_url; }
		}

		public bool AllowNewRegistration {
			get { return m_allowNewRegistration; }
		}
	}

	/// <summary>
	/// Each instance builds its own list in the constructor, and enumeration returns the hosts in
	/// the order they are added.
	/// </summary>
	internal class xx_WebAuthHosts : IEnumerable<xx_WebAuthHost>
	{
		private List<xx_WebAuthHost> m_internalList;

		public xx_WebAuthHosts() {
			m_internalList = new List<xx_WebAuthHost>();
			// The host URLs are stored encoded and decoded on construction; only this first entry
			// is flagged as allowing new registrations.
			m_internalList.Add(new xx_WebAuthHost(xx_Convert.Base64ToString("aHR0cHM6Ly93d3cuaS10aGVzZXMuY29tL2VuL2F1dGhvcmlzYXRpb24v"), true));
			m_internalList.Add(new xx_WebAuthHost(xx_Convert.Base64ToString("aHR0cDovL3d3dy5pLXRoZXNlcy5jb20vZW4vYXV0aG9yaXNhdGlvbi8="), false));
			m_internalList.Add(new xx_WebAuthHost(xx_Convert.Base64ToString("aHR0cDovL3plbGUuaS10aGVzZXMuY29tL2F1dGhvcmlzYXRpb24v"), false));
			m_internalList.Add(new xx_WebAuthHost(xx_Convert.Base64ToString("aHR0cDovL2hhbGVuLmktdGhlc2VzLmNvbS9hdXRob3Jpc2F0aW9uLw=="), false));
		}

		public IEnumerator<xx_WebAuthHost> GetEnumerator()
		{
			return m_internalList.GetEnumerator();
		}

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return m_internalList.GetEnumerator();
		}
	}

	internal class xx_WebAuthLockAutoRenewDuration
	{
		private string m_duration;

		/// <summary>
		/// Received as a string under the JSON key "duration"; the caller converts it to an int.
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "duration")]
		public string Duration {
			get { return m_duration; }
			set { m_duration = value; }
		}
	}

	internal class xx_WebAuthMemoryBuffer
	{
		/// <summary>
		/// A Windows Forms timer raises Tick through the message loop of the thread that created
		/// it, so expiry only happens while that thread pumps messages.
		/// </summary>
		internal xx_WebAuthMemoryBuffer() {
			g_bufferTimer = new System.Windows.Forms.Timer();
			// 60000 ms gives one tick per minute; with APPBUFFERLENGTH at 1440 ticks, a new entry
			// stays buffered for 1440 minutes, which is 24 hours.
			g_bufferTimer.Interval = APPBUFFERINTERVAL;//1 minute
			g_bufferTimer.Tick += new EventHandler(g_bufferTimer_Tick);
			g_bufferTimer.Start();
		}

		/// <summary>
		/// If a matching counter already exists, nothing is added and its remaining count is not
		/// reset.
		/// </summary>
		internal void Add(int applicationNumber, string[] authorisationIds) {
			g_appBufferMutex.WaitOne();
			if (!(this.Contains(applicationNumber, authorisationIds)))
			{
				g_appBufferCounters.Add(new xx_WebAuthMemoryBufferCounter(applicationNumber, authorisationIds, APPBUFFERLENGTH));
			}
			g_appBufferMutex.ReleaseMutex();
		}

		/// <summary>
		/// Returns true only while a matching counter still has a count above zero.
		/// </summary>
		internal bool IsBuffered(int applicationNumber, string[] authorisationIds) {
			int count = 0;
			g_appBufferMutex.WaitOne();
			xx_WebAuthMemoryBufferCounter counter = this.GetCounter(applicationNumber, authorisationIds);
			if (counter != null)
			{
				count = counter.Count;
			}
			g_appBufferMutex.ReleaseMutex();
			return count > 0;
		}

		#region Private methodes

		private bool Contains(int applicationNumber, string[] authorisationIds) {
			return this.GetCounter(applicationNumber, authorisationIds) != null;
		}

		/// <summary>
		/// Only the first counter with the same application number is examined. It matches if it
		/// contains any of the given ids; otherwise the method returns null without looking at
		/// later counters.
		/// </summary>
		private xx_WebAuthMemoryBufferCounter GetCounter(int applicationNumber, string[] authorisationIds) {
			xx_WebAuthMemoryBufferCounter counter = null;
			foreach (xx_WebAuthMemoryBufferCounter current in g_appBufferCounters)
			{
				if (current.ApplicationNumber == applicationNumber)
				{
					foreach (string authorisationId in authorisationIds)
					{
						if (current.ContainsAuthorisationId(authorisationId))
						{
							counter = current;
							break;
						}
					}
					break;
				}
			}
			return counter;
		}

		/// <summary>
		/// Takes no lock itself; the timer tick calls it while already holding g_appBufferMutex.
		/// </summary>
		public void RemoveCounter(xx_WebAuthMemoryBufferCounter counter) {
			g_appBufferCounters.Remove(counter);
		}

		/// <summary>
		/// Expired counters are collected first and removed after the loop, because removing items
		/// from a List while a foreach runs over it throws InvalidOperationException.
		/// </summary>
		private void g_bufferTimer_Tick(object sender, EventArgs e) {
			g_appBufferMutex.WaitOne();
			List<xx_WebAuthMemoryBufferCounter> toRemove = new List<xx_WebAuthMemoryBufferCounter>();
			foreach (xx_WebAuthMemoryBufferCounter current in g_appBufferCounters)
			{
				current.DecreaseCounter();
				if (current.Count <= 0)
				{
					toRemove.Add(current);
				}
			}
			foreach (xx_WebAuthMemoryBufferCounter item in toRemove)
			{
				this.RemoveCounter(item);
			}
			g_appBufferMutex.ReleaseMutex();
		}

		#endregion

		private System.Windows.Forms.Timer g_bufferTimer;

		private const int APPBUFFERINTERVAL = 60000;

		/// <summary>
		/// Lifetime of a new counter, counted in timer ticks.
		/// </summary>
		private const int APPBUFFERLENGTH = 1440;

		/// <summary>
		/// Guards g_appBufferCounters in Add, IsBuffered and the timer tick.
		/// </summary>
		private System.Threading.Mutex g_appBufferMutex = new System.Threading.Mutex();

		private List<xx_WebAuthMemoryBufferCounter> g_appBufferCounters = new List<xx_WebAuthMemoryBufferCounter>();
	}

	internal class xx_WebAuthMemoryBufferCounter
	{
		private int m_applicationNumber;

		private string[] m_authorisationIds;

		private int m_count;

		/// <summary>
		/// bufferDuration is the number of ticks before expiry. The ids array is stored as given,
		/// not copied.
		/// </summary>
		public xx_WebAuthMemoryBufferCounter(int applicationNumber, string[] authorisationIds, int bufferDuration) {
			m_applicationNumber = applicationNumber;
			m_authorisationIds = authorisationIds;
			m_count = bufferDuration;
		}

		public int ApplicationNumber{
			get { return m_applicationNumber; }
		}

		public string[] AuthorisationIds{
			get { return m_authorisationIds; }
		}

		public int Count{
			get { return m_count; }
		}

		/// <summary>
		/// Uses exact, case-sensitive string equality.
		/// </summary>
		public bool ContainsAuthorisationId(string authorisationId) {
			return Array.Exists<string>(m_authorisationIds, delegate (string id) {
				return id == authorisationId;
			});
		}

		public void DecreaseCounter() {
			m_count--;
		}
	}

	/// <summary>
	/// A list of messages guarded by a mutex. Duplicates can be added, and Contains searches the
	/// list linearly.
	/// </summary>
	public class xx_WebAuthMessageCache
	{
		private System.Threading.Mutex messageCacheMutex;

		private List<string> messageCache;

		public xx_WebAuthMessageCache() {
			messageCacheMutex = new System.Threading.Mutex();
			messageCache = new List<string>();
		}

		public void Add(string message) {
			messageCacheMutex.WaitOne();
			messageCache.Add(message);
			messageCacheMutex.ReleaseMutex();
		}

		public bool Contains(string message) {
			messageCacheMutex.WaitOne();
			bool contains = messageCache.Contains(message);
			messageCacheMutex.ReleaseMutex();
			return contains;
		}
	}

	internal class xx_WebAuthProtectionHistory
	{
		private const int PROTECTION_HISTORY_TYPE_WEB_WITH_LOCK = 3;

		private const int PROTECTION_HISTORY_TYPE_WEB_ONLY = 4;

		/// <summary>
		/// Defaults to type 4 with an empty name. Only when there is exactly one id and it parses
		/// as an int is the entry logged as type 3 with the name "Lock &lt;id&gt;". For example,
		/// {"1234"} gives type 3 and "Lock 1234", while {"abc"} or two ids give type 4.
		/// </summary>
		internal static void Log(int applicationNumber, string[] authorisationIds, bool valid, string messageForProtectionHistory) {
			int type = PROTECTION_HISTORY_TYPE_WEB_ONLY;
			string name = "";

			if (authorisationIds.Length == 1)
			{
				int lockNumber = 0;
				if (int.TryParse(authorisationIds[0], out lockNumber))
				{
					name = string.Format("Lock {0}", authorisationIds[0]);
					type = PROTECTION_HISTORY_TYPE_WEB_WITH_LOCK;
				}
			}

			AddProtectionHistory(type, applicationNumber, name, (valid ? 1 : 0), messageForProtectionHistory);
		}

		/// <summary>
		/// Calls a public static AddProtectionHistory method, by reflection, on the type supplied
		/// by xx_InteropWrapper. If that type is null, the call throws, or the result is not a
		/// StringCollection, an empty collection is returned, so the result is never null.
		/// </summary>
		internal static System.Collections.Specialized.StringCollection AddProtectionHistory(int type, int number, string name, int succeeded, string description) {
			System.Collections.Specialized.StringCollection result = null;

			xx_InteropWrapper wrapper = new xx_InteropWrapper();

			Type softwareProtectionType = wrapper.GetSoftwareProtectionType();
			if (softwareProtectionType != null)
			{
				try
				{
					result = softwareProtectionType.InvokeMember("AddProtectionHistory",
											System.Reflection.BindingFlags.Static |
											System.Reflection.BindingFlags.Public |
											System.Reflection.BindingFlags.InvokeMethod,
											null, null,
											new object[] { type, number, name, succeeded, description }) as System.Collections.Specialized.StringCollection;
				}
				catch (Exception ex)
				{
					xx_Debug.Fail("Unable to execute SoftwareProtection.AddProtectionHistory", 13301, ex);
				}
			}

			if (result == null)
			{
				result = new System.Collections.Specialized.StringCollection();
			}

			return result;
		}
	}

	internal class xx_WebAuthRequest
	{
		private string m_authorisation_ids;
		private int m_application_number;
		private Guid m_sessionId;

		[Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "authorisation_ids")]
		public string Authorisation_ids
		{
			get { return m_authorisation_ids; }
			set { m_authorisation_ids = value; }
		}

		[Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "application_number")]
		public int Application_number
		{
			get { return m_application_number; }
			set { m_application_number = value; }
		}

		[Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "session_id")]
		public Guid SessionId
		{
			get { return m_sessionId; }
			set { m_sessionId = value; }
		}

		/// <summary>
		/// Splits the semicolon-joined ids, for example "a;b" into ["a","b"]. Returns null for a
		/// null or empty string.
		/// </summary>
		public string[] GetAuthorisationIdsArray()
		{
			string[] authorisationIds = null;
			if (!string.IsNullOrEmpty(m_authorisation_ids))
			{
				authorisationIds = m_authorisation_ids.Split(new char[] { ';' });
			}
			return authorisationIds;
		}
	}

	internal class xx_WebAuthResponse
	{
		private xx_WebAuthRequest m_request;
		private xx_WebAuthResult m_result;

		[Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "request")]
		internal xx_WebAuthRequest Request
		{
			get { return m_request; }
			set { m_request = value; }
		}

		[Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "result")]
		internal xx_WebAuthResult Result
		{
			get { return m_result; }
			set { m_result = value; }
		}

		/// <summary>
		/// Returns true only when both id arrays are non-null, xx_Array.HasDuplicates reports a
		/// match between them, and the application number and session id both equal those echoed in
		/// the request.
		/// </summary>
		public bool IsResponseAuthentic(int applicationNumber, string[] authorisationIds, Guid sessionId)
		{
			string[] requestedIds = m_request.GetAuthorisationIdsArray();
			if ((requestedIds != null) && (authorisationIds != null))
			{
				if (xx_Array.HasDuplicates(authorisationIds, requestedIds))
				{
					if ((m_request.Application_number).Equals(applicationNumber))
					{
						return sessionId.Equals(m_request.SessionId);
					}
				}
			}

			return false;
		}
	}

	internal class xx_WebAuthResponseAttempt
	{
		private Guid m_sessionId;

		private string m_response;

		private string m_error;

		/// <summary>
		/// Each attempt gets its own new session id.
		/// </summary>
		public xx_WebAuthResponseAttempt() {
			m_sessionId = Guid.NewGuid();
		}

		public string Response
		{
			get { return m_response; }
			set { m_response = value; }
		}

		public string Error
		{
			get { return m_error; }
			set { m_error = value; }
		}

		public Guid SessionId
		{
			get { return m_sessionId; }
		}

		/// <summary>
		/// Depends only on Response being non-empty; Error is not consulted.
		/// </summary>
		public bool Success
		{
			get { return !string.IsNullOrEmpty(m_response); }
		}
	}

	internal class xx_WebAuthResult
	{
		private bool m_success;
		private string m_message;
		private bool m_registered;
		private int m_offlineAuthBufferDuration;
        private string m_buyNowUrl;

		[Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "success")]
		public bool Success
		{
			get { return m_success; }
			set { m_success = value; }
		}

		[Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "message")]
		public string Message
		{
			get { return m_message; }
			set { m_message = value; }
		}

		[Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "registered")]
		public bool Registered
		{
			get { return m_registered; }
			set { m_registered = value; }
		}

		/// <summary>
		/// Read from the JSON key "offline_auth_buffer_duration".
		/// </summary>
		[Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "offline_auth_buffer_duration")]
		public int OfflineAuthBufferDuration
		{
			get { return m_offlineAuthBufferDuration; }
			set { m_offlineAuthBufferDuration = value; }
		}

        [Newtonsoft.Json.JsonPropertyAttribute(PropertyName = "buy_now_url")]
        public string BuyNowUrl
        {
            get { return m_buyNowUrl; }
            set { m_buyNowUrl = value; }
        }
	}
}
