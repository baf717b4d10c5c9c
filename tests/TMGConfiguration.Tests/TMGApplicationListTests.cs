/*
 * Checks how TMGApplicationList matches host and port when it adds, replaces and removes entries.
 * Matching ignores case, and an empty host or port in an entry matches any value.
 */
using System.Linq;
using Xunit;

namespace TMGConfiguration.Tests
{
    public class TMGApplicationListTests
    {
        [Fact]
        public void DuplicateHostAndPortIsRefusedIgnoringCase()
        {
            TMGApplicationList list = new TMGApplicationList();
            TMGApplication web = list.AddApplication("web", "443");

            TMGApplication again = new TMGApplication("WEB", "443");
            // A duplicate is not added. The entry already in the list is returned, just as when
            // the same object is added again.
            Assert.Same(web, list.AddApplication(again));
            Assert.Same(web, list.AddApplication(web));
            Assert.Equal(1, list.ApplicationCount);
        }

        [Fact]
        public void ReplaceRefusesAnotherEntrysHostAndPort()
        {
            TMGApplicationList list = new TMGApplicationList();
            list.AddApplication("web", "443");
            list.AddApplication("web", "80");

            // Index 1 may not take entry 0's host and port, and entry 0 may change its own case.
            // Index 2 is past the end, so that call returns false.
            Assert.False(list.ReplaceApplication(1, new TMGApplication("web", "443")));
            Assert.True(list.ReplaceApplication(0, new TMGApplication("WEB", "443")));
            Assert.False(list.ReplaceApplication(2, new TMGApplication("mail", "")));
            Assert.Equal(new[] { "WEB:443", "web:80" }, list.Select(a => a.ToString()));
        }

        [Fact]
        public void RemoveByHostAndPortTakesTheFirstMatchingPattern()
        {
            TMGApplicationList list = new TMGApplicationList();
            list.AddApplication("", "443");
            list.AddApplication("web", "443");
            list.AddApplication("mail", "");

            // The any-host entry for port 443 comes first and matches web:443, so it is the one
            // removed. MAIL with port 25 then matches mail with any port.
            Assert.True(list.RemoveApplication("web", "443"));
            Assert.Equal(new[] { "web:443", "mail" }, list.Select(a => a.ToString()));
            Assert.True(list.RemoveApplication("MAIL", "25"));
            Assert.False(list.RemoveApplication("web", "80"));
            // Only one entry remains, so index 1 is out of range.
            Assert.False(list.RemoveApplicationAt(1));
            Assert.Equal(new[] { "web:443" }, list.Select(a => a.ToString()));
        }
    }
}
