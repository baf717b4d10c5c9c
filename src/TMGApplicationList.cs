/*
 * Holds the configured applications in order, with the default application kept apart so it is
 * never counted, enumerated, removed or replaced through the index-based members. Adding and
 * replacing go through FindEqualApplication, which compares host and port exactly via IsEqualTo,
 * while removing by host and port uses the wildcard rules of Matches. Index-based members return
 * null or false rather than throwing when the index is out of range.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace TMGConfiguration
{
	/// <summary>
	/// A list of TMG Applications in a filter configuration
	/// </summary>
	public class TMGApplicationList : IEnumerable<TMGApplication>
	{
		private readonly List<TMGApplication> apps;

		public TMGApplicationList()
		{
			apps = new List<TMGApplication>();
			// The default application always exists and starts with empty host and port, which
			// cannot be changed afterwards because their setters are private.
			DefaultApplication = new TMGApplication();
		}

		/// <summary>
		/// Number of Applications in the configuration
		/// </summary>
		public int ApplicationCount
		{
			get
			{
				return apps.Count;
			}
		}

		/// <summary>
		/// Add a TMG Application to the configuration.
		/// The Default Application uses two empty strings as its parameters.
		/// Master applications use their hostname as the first parameter, and the second param is empty.
		/// Child Applications can use an empty first parameter (meaning any host),
		/// and a second parameter port (meaning any port).
		/// </summary>
		/// <param name="host"></param>
		/// <param name="port"></param>
		/// <returns>The added application, added previously, or null</returns>
		public TMGApplication AddApplication(string host, string port)
		{
			return AddApplication(new TMGApplication(host, port));
		}

		/// <summary>
		/// Find an Application that is equal to the specified application in this list
		/// </summary>
		/// <param name="app"></param>
		/// <returns>The Application found, or null</returns>
		private TMGApplication FindEqualApplication(TMGApplication app)
		{
			// Returns the first entry that is app itself or has the same host and port, or null
			// when there is none.
			if (app == null)
			{
				return null;
			}

			foreach (TMGApplication testApp in apps)
			{
				if (object.ReferenceEquals(app, testApp))
				{
					// the application already exists in the list
					return testApp;
				}
				if (app.IsEqualTo(testApp))
				{
					// the application already exists in a separate instance in the list
					return testApp;
				}
			}
			return null;
		}

		/// <summary>
		/// Add the supplied Application to the configuration.
		/// </summary>
		/// <param name="app"></param>
		/// <returns>The added application, or null or the already-added application</returns>
		public TMGApplication AddApplication(TMGApplication app)
		{
			if (app == null)
			{
				return null;
			}

			// An equal but separate instance already in the list is returned instead of adding
			// app, so callers should use the returned object; for example, adding a new ("WEB",
			// "443") when ("web", "443") is present returns the existing one.
			TMGApplication testApp = FindEqualApplication(app);
			if (testApp != null)
			{
				// the application already exists in the configuration
				return testApp;
			}
			apps.Add(app);
			return app;
		}

		/// <summary>
		/// Remove the supplied Application from the configuration
		/// </summary>
		/// <param name="host"></param>
		/// <param name="port"></param>
		/// <returns>true if an Application is found and remoed, false otherwise</returns>
		public bool RemoveApplication(string host, string port)
		{
			int foundIdx = -1;
			// Only the first application whose pattern covers host and port is removed, so with
			// [("", "443"), ("web", "443")] a call for ("web", "443") removes the wildcard entry
			// at index 0.
			for (int idx = 0; idx < apps.Count; idx++)
			{
				TMGApplication app = apps[idx];
				if (app.Matches(host, port))
				{
					foundIdx = idx;
					break;
				}
			}

			if (foundIdx >= 0)
			{
				apps.RemoveAt(foundIdx);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Remove the Application from the configuration at the specified index
		/// </summary>
		/// <param name="idx">the zero-based index of the Application to remove</param>
		/// <returns>true if an Application is found and remoed, false otherwise</returns>
		public bool RemoveApplicationAt(int idx)
		{
			if (idx >= 0 && idx < apps.Count)
			{
				apps.RemoveAt(idx);
				return true;
			}
			return false;
		}

		/// <summary>
		/// The Default Application
		/// </summary>
		public TMGApplication DefaultApplication { get; private set; }

		#region IEnumerable<TMGApplication> Members

		public IEnumerator<TMGApplication> GetEnumerator()
		{
			return apps.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion

		/// <summary>
		/// Get the Application in this list at the specified index
		/// </summary>
		/// <param name="appIdx">the zero-based index of the Application to get</param>
		/// <returns>the TMGApplication at the specified index, or null if there is no Application at that index</returns>
		public TMGApplication GetApplication(int appIdx)
		{
			if (appIdx >= 0 && appIdx < apps.Count)
			{
				return apps[appIdx];
			}
			return null;
		}

		/// <summary>
		/// Replace the Application in this list at the specified index with a new Application
		/// </summary>
		/// <param name="appIdx">the zero-based index of the Application to replace</param>
		/// <param name="app">the new application</param>
		/// <returns>true if the Application at the given index is replaced</returns>
		public bool ReplaceApplication(int appIdx, TMGApplication app)
		{
			if (app == null || appIdx < 0 || appIdx >= apps.Count)
			{
				return false;
			}
			// An equal application elsewhere in the list blocks the replace, but one at appIdx
			// itself is allowed: with [(web, 443), (web, 80)], replacing index 1 by a new (web,
			// 443) fails, while replacing index 0 by a new (WEB, 443) succeeds.
			TMGApplication testApp = FindEqualApplication(app);
			if (testApp != null && testApp != apps[appIdx])
			{
				return false;
			}
			apps[appIdx] = app;
			return true;
		}

	}
}
