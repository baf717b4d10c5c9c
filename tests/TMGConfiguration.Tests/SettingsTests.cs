/*
 * Checks that Settings writes defaults on first use, and that a new instance reads back what an
 * earlier instance saved. This covers plain values, the registration type, log options and the
 * applications, each application stored in its own Application_n subkey. The constructor only
 * empties the registry, so each test decides whether a first Settings writes the defaults before
 * the one it edits.
 */
using System.Linq;
using Microsoft.Win32;
using Xunit;

namespace TMGConfiguration.Tests
{
    public class SettingsTests
    {
        public SettingsTests()
        {
            TestSupport.EmptyRegistry();
        }

        [Fact]
        public void FirstStartCreatesDefaultsAndReadsNotRegistered()
        {
            Settings first = new Settings();

            Assert.Equal(FilterRegistrationType.NotRegistered, first.RegType);
            // The first instance holds the defaults it wrote, so it can be edited and saved.
            Assert.Equal("localhost", first.Server);
            // Changing one value and saving must keep the other defaults, and the next instance
            // must read them as clean.
            first.Authenticate = false;
            first.SaveSettings();

            Settings next = new Settings();
            Assert.Equal("localhost", next.Server);
            Assert.Equal(8080, next.Port);
            Assert.Equal("secret", next.Secret);
            Assert.True(next.SSL);
            Assert.False(next.Authenticate);
            Assert.False(next.IsDirty);
        }

        [Fact]
        public void SavedSettingsAndApplicationsAreReadBack()
        {
            // The first instance writes the defaults; the second loads them and is the one edited.
            new Settings();
            Settings settings = new Settings();
            settings.Server = "auth.example.test";
            settings.Port = 8443;
            settings.ProxyPort = 9443;
            settings.ProxyContext = "tmg";
            settings.SSL = false;
            settings.Secret = "shared";
            settings.IgnoreDomainSuffix = true;
            settings.ShowPinpad = true;
            settings.ShowTURing = false;
            settings.RegType = FilterRegistrationType.ArrayMember;
            settings.AddApplication(new TMGApplication("web", "443") { Secret = "websecret", ShowDC = true });
            // An application with an empty host is described as <ANY> followed by its port.
            settings.AddApplication(new TMGApplication("", "8080"));
            settings.SaveSettings();

            Settings read = new Settings();
            Assert.Equal("auth.example.test", read.Server);
            Assert.Equal(8443, read.Port);
            Assert.Equal(9443, read.ProxyPort);
            Assert.Equal("tmg", read.ProxyContext);
            Assert.False(read.SSL);
            Assert.Equal("shared", read.Secret);
            Assert.True(read.IgnoreDomainSuffix);
            Assert.True(read.ShowPinpad);
            Assert.False(read.ShowTURing);
            Assert.Equal(FilterRegistrationType.ArrayMember, read.RegType);
            // The list follows the order the registry gives the subkeys in.
            Assert.Equal(new[] { "<ANY>:8080", "web:443" }, read.ApplicationDescriptions.OrderBy(d => d));
            // Applications are looked up by index, so the description's position in the read-back
            // list is used.
            TMGApplication web = read.GetApplication(read.ApplicationDescriptions.IndexOf("web:443"));
            Assert.Equal("websecret", web.Secret);
            Assert.True(web.ShowDC);
        }

        [Fact]
        public void RemovedApplicationIsGoneAfterSave()
        {
            new Settings();
            Settings settings = new Settings();
            settings.AddApplication(new TMGApplication("one", ""));
            settings.AddApplication(new TMGApplication("two", ""));
            settings.SaveSettings();

            // Removing index 0 and saving renumbers the rest. One and two, stored in Application_0
            // and Application_1, become two alone in Application_0, and the extra subkey is
            // deleted; the name is compared ignoring case.
            settings.RemoveApplicationAt(0);
            settings.SaveSettings();

            Assert.Equal(new[] { "two" }, new Settings().ApplicationDescriptions);
            Assert.Equal("Application_0", Assert.Single(TestSupport.SettingsKey().GetSubKeyNames()), true);
        }

        [Fact]
        public void LogOptionsChangedAloneAreSaved()
        {
            new Settings();
            Settings settings = new Settings();
            settings.LogLevel = 2;
            settings.LogDebug = true;
            settings.SaveSettings();

            Settings read = new Settings();
            Assert.Equal(2, read.LogLevel);
            Assert.True(read.LogDebug);

            // A later save that changes one value is written as well.
            read.LogFile = "/var/log/filter.log";
            read.SaveSettings();
            Assert.Equal("/var/log/filter.log", new Settings().LogFile);
        }

        [Fact]
        public void StoredValuesOfTheWrongKindFallBackToDefaults()
        {
            new Settings();
            using (RegistryKey key = TestSupport.SettingsKey())
            {
                // A DWord RegistrationType and a string SSL are not used as stored; the reads fall
                // back to NotRegistered and true.
                key.SetValue("RegistrationType", 9, RegistryValueKind.DWord);
                key.SetValue("SSL", "0", RegistryValueKind.String);
            }

            Settings read = new Settings();
            Assert.Equal(FilterRegistrationType.NotRegistered, read.RegType);
            Assert.True(read.SSL);
        }
    }
}
