/*
 * Wraps the Windows service named fwsrv with stop, start and restart operations that return a
 * three-way result: true when the wanted state is reached or already held, false when stopping or
 * starting threw, and null when the service is absent or cannot be stopped. Each public method
 * opens its own ServiceController, disposes it afterwards and delegates to a private overload that
 * takes the controller, so a restart reuses one controller for both the stop and the start.
 */
using System;
using System.ServiceProcess;

namespace TMGConfiguration
{
	internal class ServiceHandler
	{
		/// <summary>
		/// Stop waits up to 30 seconds and start up to one minute for the service to reach the
		/// wanted state.
		/// </summary>
		public static readonly TimeSpan DEFAULT_STOP_DELAY = new TimeSpan(0, 0, 30);
		public static readonly TimeSpan DEFAULT_START_DELAY = new TimeSpan(0, 1, 0);

		private const string SERVICE_NAME = "fwsrv";

		static private ServiceController GetServiceController()
		{
			ServiceController sc = null;
			try
			{
				// A null return is what every other member treats as the service not existing.
				sc = new ServiceController(SERVICE_NAME);
				// The constructor does not look the service up; reading Status does, and throws
				// InvalidOperationException when it is not installed.
				ServiceControllerStatus status = sc.Status;
				return sc;
			}
			catch (ArgumentException)
			{
				// service does not exist
				return null;
			}
			catch (InvalidOperationException)
			{
				// service does not exist
				sc.Dispose();
				return null;
			}
		}

		public static bool ServiceExists()
		{
			using (ServiceController sc = GetServiceController())
			{
				return ServiceExists(sc);
			}
		}
		static private bool ServiceExists(ServiceController sc)
		{
			return sc != null;
		}

		public static ServiceControllerStatus GetStatus()
		{
			using (ServiceController sc = GetServiceController())
			{
				return GetStatus(sc);
			}
		}

		static private ServiceControllerStatus GetStatus(ServiceController sc)
		{
			// A missing service reports Stopped, so callers see it as not running.
			return ServiceExists(sc) ? sc.Status : ServiceControllerStatus.Stopped;
		}

		public static bool WaitForStatus(ServiceControllerStatus status, TimeSpan wait)
		{
			using (ServiceController sc = GetServiceController())
			{
				return WaitForStatus(sc, status, wait);
			}
		}
		static private bool WaitForStatus(ServiceController sc, ServiceControllerStatus status, TimeSpan wait)
		{
			// ServiceController.WaitForStatus throws a System.ServiceProcess.TimeoutException when
			// the state is not reached in time, so true here only means the wait ended without
			// throwing; the stop and start methods in this class turn that exception into false.
			if (GetStatus(sc) != status)
			{
				sc.WaitForStatus(status, wait);
			}
			return true;
		}

		/// <summary>
		/// Stop the service
		/// </summary>
		/// <returns>
		/// true if the service is stopped (it may have already been), 
		/// false if it was stoppable but an error occurred while stopping it; 
		/// null if the service does not exist or is not stoppable</returns>
		public static bool? StopFirewallService()
		{
			using (ServiceController sc = GetServiceController())
			{
				return StopFirewallService(sc, DEFAULT_STOP_DELAY);
			}
		}
		static private bool? StopFirewallService(ServiceController sc, TimeSpan wait)
		{
			if (!ServiceExists(sc))
			{
				// not installed
				return null;
			}

			// Stopped is checked before CanStop, so an already stopped service counts as success
			// even if it could not be stopped.
			if (GetStatus(sc) == ServiceControllerStatus.Stopped)
			{
				// already stopped
				return true;
			}

			if (!sc.CanStop)
			{
				// cannot stop
				return null;
			}

			try
			{
				// try to stop it
				sc.Stop();
				return WaitForStatus(sc, ServiceControllerStatus.Stopped, wait);
			}
			catch
			{
				// timed out probably, dunno, yet
				return false;
			}
		}

		/// <summary>
		/// Start the service
		/// </summary>
		/// <returns>
		/// true if the service is running (it may have already been), 
		/// false if an error occurred while starting it; 
		/// null if the service does not exist
		/// </returns>
		public static bool? StartFirewallService()
		{
			using (ServiceController sc = GetServiceController())
			{
				return StartFirewallService(sc, DEFAULT_START_DELAY);
			}
		}
		static private bool? StartFirewallService(ServiceController sc, TimeSpan wait)
		{
			if (!ServiceExists(sc))
			{
				// not installed
				return null;
			}
			if (GetStatus(sc) == ServiceControllerStatus.Running)
			{
				// already started
				return true;
			}
			try
			{
				// try to start it
				sc.Start();
				return WaitForStatus(sc, ServiceControllerStatus.Running, wait);
			}
			catch
			{
				// timed out probably
				return false;
			}
		}

		/// <summary>
		/// Restart the service
		/// </summary>
		/// <returns>
		/// true if the service is running after a successful stop and start, 
		/// false if an error occurred while performing the restart; 
		/// null if the service does not exist
		/// </returns>
		public static bool? RestartFirewallService()
		{
			using (ServiceController sc = GetServiceController())
			{
				if (!ServiceExists(sc))
				{
					return null;
				}
				// A stopped service is only started; otherwise a null stop result (not stoppable)
				// becomes null and a false one becomes false, without attempting the start.
				if (GetStatus(sc) == ServiceControllerStatus.Stopped)
				{
					// not running, so just try starting it
					return StartFirewallService(sc, DEFAULT_START_DELAY);
				}
				else
				{
					// running, so try stopping it
					bool? stopRes = StopFirewallService(sc, DEFAULT_STOP_DELAY);
					if (!stopRes.HasValue)
					{
						// the service cannot be stopped
						return null;
					}
					if (!stopRes.Value)
					{
						// stopping timed out
						return false;
					}
					// now try to start it
					return StartFirewallService(sc, DEFAULT_START_DELAY);
				}
			}
		}

	}
}
