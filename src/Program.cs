/*
 * Starts the tool in one of two modes. With -u as the first argument, it unregisters the filter
 * and offers a firewall restart, returning 1 on success and 0 on failure. Otherwise, it offers
 * registration when the settings say the filter is not registered, then runs the configuration
 * form. RestartFirewallService drives ServiceHandler while disabling the given form, and keeps
 * asking the administrator whether to go on waiting until the service is running, the
 * administrator gives up, or the service turns out absent or unstoppable.
 */
using System;
using System.Windows.Forms;
using System.ServiceProcess;
using TMGConfiguration.Properties;

namespace TMGConfiguration
{
	/// <summary>
	/// The type of filter registration
	/// </summary>
	public enum FilterRegistrationType
	{
		/// <summary>
		/// The filter is not registered
		/// </summary>
		NotRegistered,

		/// <summary>
		/// A single server that stores its own configuration
		/// </summary>
		Single,

		/// <summary>
		/// A server in an array of servers that cannot modify its own configuration (i.e. front end servers)
		/// </summary>
		ConfigurationStore,

		/// <summary>
		/// A server in an array of servers that can modify its own configuration (i.e. config stores, or a single server)
		/// </summary>
		ArrayMember,

		/// <summary>
		/// A server in an array of servers that stores the configuration and can also modify it (i.e. dual-role front end and config store)
		/// </summary>
		ConfigAndArray,
	};

	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static int Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			// The switch is compared after lower-casing, so -U works too; any other first argument
			// falls through to the normal mode.
			if (args != null && args.Length > 0 && args[0].ToLower().Equals("-u"))
			{
				FilterReg reg = new FilterReg();
				if (reg.Unregister())
				{
					// successfully unregistered, maybe restart firewall service?
					if (MessageBox.Show(reg, Resources.Filter_Unregistered, Resources.PINsafe_Filter, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// Restart the Firewall service now
						RestartFirewallService(reg);
					}

					return 1;
				}
				else
				{
					// oops, unable to unregister
					MessageBox.Show(Resources.Filter_Unregister_Failed, Resources.PINsafe_Filter, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return 0;
				}
			}

			Settings settings = new Settings();
			if (settings.RegType == FilterRegistrationType.NotRegistered)
			{
				DialogResult res = MessageBox.Show(Resources.Filter_Not_Registered, Resources.PINsafe_Filter, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
				// Yes shows the registration dialog before the configuration form, No skips
				// straight to it, and Cancel exits without showing it.
				switch(res)
				{
					case DialogResult.Yes:
						new FilterReg().ShowDialog();
						break;

					case DialogResult.Cancel:
						return 0;
				}
			}

			Application.Run(new ConfigForm());
			return 0;
		}

		static private void ShowWaiting(Form form)
		{
			// show waiting cursor
			form.Text = Resources.Restarting_Firewall_Service;
			form.Enabled = false;
			Cursor.Current = Cursors.WaitCursor;
		}

		static private void ShowReady(Form form, string title)
		{
			// show normal cursor
			Cursor.Current = Cursors.Default;
			form.Text = title;
			form.Enabled = true;
		}

		public static void RestartFirewallService(Form form)
		{
			// The title is saved before ShowWaiting replaces it, and the finally block restores it
			// and re-enables the form on every exit path, including the early returns.
			string title = form.Text;
			try
			{
				ShowWaiting(form);
				bool? serviceRespondsOk = false;
				try
				{
					// A timeout thrown during the restart is treated like any other failed
					// attempt, so the administrator is asked whether to keep waiting.
					serviceRespondsOk = ServiceHandler.RestartFirewallService();
				}
				catch (System.ServiceProcess.TimeoutException)
				{
					serviceRespondsOk = false;
				}

				if (!serviceRespondsOk.HasValue)
				{
					ShowReady(form, title);
					MessageBox.Show(Resources.FIREWALL_RESTART_FAILED, Resources.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// Only false keeps the loop going; null returns above or below, and true ends it.
				// If the service was stopped, the retry starts it again; otherwise it waits up to
				// DEFAULT_START_DELAY more for Running.
				while (serviceRespondsOk.HasValue && !serviceRespondsOk.Value)
				{
					ServiceControllerStatus currentStatus = ServiceHandler.GetStatus();
					ShowReady(form, title);
					if (MessageBox.Show(Resources.FIREWALL_RESTART_DELAYED, Resources.APP_TITLE, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
					{
						// Give up
						return;
					}
					// Try some more with nice messages to the user, in case it's that basic a problem
					try
					{
						ShowWaiting(form);
						serviceRespondsOk = (currentStatus == ServiceControllerStatus.Stopped)
							? ServiceHandler.StartFirewallService()
							: ServiceHandler.WaitForStatus(ServiceControllerStatus.Running, ServiceHandler.DEFAULT_START_DELAY);
					}
					catch (System.ServiceProcess.TimeoutException)
					{
						serviceRespondsOk = false;
					}

					if (!serviceRespondsOk.HasValue)
					{
						ShowReady(form, title);
						MessageBox.Show(Resources.FIREWALL_RESTART_FAILED, Resources.APP_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
				}
			}
			finally
			{
				ShowReady(form, title);
			}
		}

	}
}
