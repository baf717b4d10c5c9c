/*
 * Describes one protected application as a host and port pair plus its per-application login
 * options, where an empty host or port acts as a wildcard. Matches decides whether an incoming
 * host and port fall under the pair, IsEqualTo decides whether two pairs name the same
 * application, and ToString gives its label. The list class relies on Matches for removal and on
 * IsEqualTo for duplicate checks.
 */
using System;

namespace TMGConfiguration
{
	/// <summary>
	/// A TMG Application in a filter configuration
	/// </summary>
	public class TMGApplication
	{		
		/// <summary>
		/// Application name
		/// </summary>
		public string Hostname { get; private set; }

		/// <summary>
		/// Application port
		/// </summary>
		public string Port { get; private set; }

		/// <summary>
		/// Application-specific PINsafe server secret
		/// </summary>
		public string Secret { get; set; }

		/// <summary>
		/// Application-specific setting to use PINsafe instead of RADIUS
		/// </summary>
		public bool UsePINsafe { get; set; }

		/// <summary>
		/// Application-specific setting to use PINsafe instead of RADIUS for unknown users
		/// </summary>
		public bool AllowUnknownUsers { get; set; }

		/// <summary>
		/// Application-specific setting to ignore the windows domain in the username
		/// </summary>
		public bool IgnoreDomain { get; set; }

		/// <summary>
		/// Application-specific setting to ignore a part of the windows domain in the username
		/// </summary>
		public bool IgnoreDomainSuffix { get; set; }

		/// <summary>
		/// Application-specific setting to show the turing number
		/// </summary>
		public bool ShowTURing { get; set; }

		/// <summary>
		/// Application-specific setting to use show windows authentication prompt 
		/// </summary>
		public bool ShowDC { get; set; }

		/// <summary>
		/// Application-specific setting to use show pin pad
		/// </summary>
		public bool ShowPinpad { get; set; }

		/// <summary>
		/// The default constructor for the Default Application
		/// </summary>
		public TMGApplication()
		{
			// Both parts empty means the pair matches every host and port, which ToString shows as
			// <DEFAULT>.
			Hostname = "";
			Port = "";
		}

		/// <summary>
		/// The constructor for specific Applications
		/// </summary>
		/// <param name="host"></param>
		/// <param name="port"></param>
		public TMGApplication(string host, string port)
		{
			// Host and port are only set in the constructors, so an application's identity is
			// fixed after construction while its options stay editable.
			Hostname = host;
			Port = port;
		}

		/// <summary>
		/// Does the supplied Host and Port match this application?
		/// </summary>
		/// <param name="host"></param>
		/// <param name="port"></param>
		/// <returns>true if the supplied parameters match this application</returns>
		public bool Matches(string host, string port)
		{
			// Host compares ignoring case but port uses exact Equals; for example ("", "443")
			// matches ("web", "443") and ("other", "443") but not ("web", "80"), while ("web", "")
			// matches ("WEB", "80"). A null port never equals a non-empty Port.
			if (string.IsNullOrEmpty(Hostname))
			{
				// empty hostname, so the test is only against port
				return string.IsNullOrEmpty(Port) || Port.Equals(port);
			}
			else
			{
				// not empty hostname, so the test is against hostname
				if (string.Compare(Hostname, host, StringComparison.OrdinalIgnoreCase) != 0)
				{
					return false;
				}
				else
				{
					// test is against port
					return string.IsNullOrEmpty(Port) || Port.Equals(port);
				}
			}
		}

		/// <summary>
		/// Is this Application equal to the specified Application?
		/// </summary>
		/// <param name="app"></param>
		/// <returns>true if this application is equal to the specified application; otherwise, false</returns>
		public bool IsEqualTo(TMGApplication app)
		{
			if(app == null)
			{
				return false;
			}
			// Unlike Matches, this is exact identity rather than wildcard matching: ("", "443")
			// equals only another ("", "443"), ignoring case in both parts.
			return string.Compare(Hostname, app.Hostname, StringComparison.OrdinalIgnoreCase) == 0 && string.Compare(Port, app.Port, StringComparison.OrdinalIgnoreCase) == 0;
		}

		/// <summary>
		/// String representation of an Application
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			// Gives ("", "") as <DEFAULT>, ("", "443") as <ANY>:443, ("web", "") as web and
			// ("web", "443") as web:443.
			if (string.IsNullOrEmpty(Hostname))
			{
				// empty hostname; is the port empty?
				return string.IsNullOrEmpty(Port) ? "<DEFAULT>" : "<ANY>:" + Port;
			}
			else
			{
				return string.IsNullOrEmpty(Port) ? Hostname : Hostname + ":" + Port;
			}
		}

	}
}
