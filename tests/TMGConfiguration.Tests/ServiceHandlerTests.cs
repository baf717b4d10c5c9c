/*
 * Exercises ServiceHandler and Program.RestartFirewallService against the in-memory fwsrv service.
 * Its status is static and shared by every test in the process, so a test that stops the service
 * restarts it before ending.
 */
using System.Collections.Generic;
using System.ServiceProcess;
using System.Windows.Forms;
using TMGConfiguration.Properties;
using Xunit;

namespace TMGConfiguration.Tests
{
    public class ServiceHandlerTests
    {
        [Fact]
        public void RestartOfTheRunningServiceEndsRunning()
        {
            Assert.True(ServiceHandler.RestartFirewallService());
            Assert.Equal(ServiceControllerStatus.Running, ServiceHandler.GetStatus());
        }

        [Fact]
        public void StoppedServiceIsOnlyStartedByARestart()
        {
            Assert.True(ServiceHandler.StopFirewallService());
            Assert.Equal(ServiceControllerStatus.Stopped, ServiceHandler.GetStatus());
            // Stopping a service that is already stopped still reports success.
            Assert.True(ServiceHandler.StopFirewallService());

            Assert.True(ServiceHandler.RestartFirewallService());
            Assert.Equal(ServiceControllerStatus.Running, ServiceHandler.GetStatus());
        }

        [Fact]
        public void RestartFromTheProgramRestoresTheForm()
        {
            using (Form form = new Form { Text = "Configuration" })
            {
                List<string> titles = new List<string>();
                form.TextChanged += (sender, e) => titles.Add(form.Text);

                // No dialog may appear. The title is expected to change to the restarting message
                // and then back, with the form enabled again.
                Assert.Empty(TestSupport.Answering(() => Program.RestartFirewallService(form), new DialogResult[0]));

                Assert.Contains(Resources.Restarting_Firewall_Service, titles);
                Assert.Equal("Configuration", form.Text);
                Assert.True(form.Enabled);
            }
        }
    }
}
