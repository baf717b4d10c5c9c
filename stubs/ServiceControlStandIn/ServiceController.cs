/*
 * Stand-in for the Windows service control manager, used where the OS is not Windows (Mono's
 * System.ServiceProcess has no implementation there). It is not a service manager: one service,
 * fwsrv, is installed, held in memory for the life of the process and starting Running. Stop and
 * Start change its state at once; WaitForStatus returns when the state holds and otherwise times
 * out. Only the members the configuration tool uses are here.
 */
using System;

namespace System.ServiceProcess
{
	public enum ServiceControllerStatus
	{
		Stopped = 1,
		Running = 4,
	}

	public class TimeoutException : SystemException
	{
		public TimeoutException(string message) : base(message) { }
	}

	public class ServiceController : IDisposable
	{
		private const string INSTALLED_SERVICE = "fwsrv";
		private static ServiceControllerStatus installedStatus = ServiceControllerStatus.Running;

		public ServiceController(string name)
		{
			if (!string.Equals(name, INSTALLED_SERVICE, StringComparison.OrdinalIgnoreCase))
			{
				throw new ArgumentException("Service " + name + " was not found on computer '.'.");
			}
		}

		public ServiceControllerStatus Status { get { return installedStatus; } }

		public bool CanStop { get { return installedStatus == ServiceControllerStatus.Running; } }

		public void Stop() { installedStatus = ServiceControllerStatus.Stopped; }

		public void Start() { installedStatus = ServiceControllerStatus.Running; }

		public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
		{
			if (installedStatus != desiredStatus)
			{
				throw new TimeoutException("Time out has expired and the operation has not been completed.");
			}
		}

		public void Dispose() { }
	}
}
