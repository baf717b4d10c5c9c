/*
 * Drives ConfigForm through reflection: the tests call its private handlers, read its private
 * controls and its settings field, and let TestSupport.Answering answer each modal dialog while
 * collecting the dialogs' messages in order. Each test starts from the stored defaults, changes
 * controls as a user would, then checks the form's in-memory Settings and what a fresh Settings
 * reads back from the registry. Comparing the whole list that Answering returns also checks that
 * no dialog was added or left out.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TMGConfiguration.Properties;
using Xunit;

namespace TMGConfiguration.Tests
{
    public class ConfigFormTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so the stored settings are wiped and one
        /// Settings writes the defaults before each form opens. Tests that need other stored values
        /// save them before they construct the form.
        /// </summary>
        public ConfigFormTests()
        {
            TestSupport.EmptyRegistry();
            new Settings();
        }

        /// <summary>
        /// Reads the form's private field with this name. A misspelled name makes GetField return
        /// null and fails with a NullReferenceException; a wrong type fails with an
        /// InvalidCastException.
        /// </summary>
        private static T Control<T>(ConfigForm form, string name)
        {
            return TestSupport.Field<T>(form, name);
        }

        private static Settings FormSettings(ConfigForm form)
        {
            return TestSupport.Field<Settings>(form, "settings");
        }

        /// <summary>
        /// Answer for the application dialog: it fills the dialog's host box and its port box (a
        /// MaskedTextBox there) and closes the dialog with OK.
        /// </summary>
        private static Func<Form, DialogResult> EditApplication(string host, string port)
        {
            return dialog =>
            {
                TestSupport.Field<TextBox>(dialog, "txtHostname").Text = host;
                TestSupport.Field<MaskedTextBox>(dialog, "txtPort").Text = port;
                return DialogResult.OK;
            };
        }

        [Fact]
        public void ShowsStoredSettingsAndResetDiscardsAnEdit()
        {
            Settings stored = new Settings();
            stored.Server = "auth.example.test";
            stored.ShowPinpad = true;
            stored.ShowTURing = false;
            stored.AddApplication(new TMGApplication("web", "443"));
            stored.SaveSettings();

            using (ConfigForm form = new ConfigForm())
            {
                Assert.Equal("auth.example.test", Control<TextBox>(form, "txtServer").Text);
                Assert.True(Control<CheckBox>(form, "chkShowPinpad").Checked);
                Assert.Equal(new[] { "web:443" }, Control<ListBox>(form, "lstApps").Items.Cast<string>());
                Assert.False(FormSettings(form).IsDirty);

                // Checking TURing clears Pinpad, so the two options are expected to exclude each
                // other, and the change marks the settings dirty.
                Control<CheckBox>(form, "chkShowTURing").Checked = true;
                Assert.False(Control<CheckBox>(form, "chkShowPinpad").Checked);
                Assert.True(FormSettings(form).IsDirty);

                // Reset asks for confirmation. Answered Yes, it puts the stored values back on
                // both boxes and clears the dirty flag.
                Assert.Equal(new[] { Resources.RESTORE_SETTINGS },
                    TestSupport.Answering(() => TestSupport.Call(form, "BtnResetClick", form, EventArgs.Empty), DialogResult.Yes));
                Assert.True(Control<CheckBox>(form, "chkShowPinpad").Checked);
                Assert.False(Control<CheckBox>(form, "chkShowTURing").Checked);
                Assert.False(FormSettings(form).IsDirty);

                // A confirmed secret edit that Reset discarded does not block the next Save.
                TextBox secret = Control<TextBox>(form, "txtSecret");
                // The box is marked Modified, as after typing, before its validating handler runs.
                secret.Text = "changed";
                secret.Modified = true;
                TestSupport.Call(form, "TxtSecretValidating", secret, new CancelEventArgs());
                Control<TextBox>(form, "txtSecret2").Text = "changed";
                TestSupport.Answering(() => TestSupport.Call(form, "BtnResetClick", form, EventArgs.Empty), DialogResult.Yes);
                // The save must show only SETTINGS_SAVED: a SECRET_MISMATCH left over from the
                // edit that Reset discarded would make the list differ. The default secret still
                // being stored shows that the edit was never written.
                Assert.Equal(new[] { Resources.SETTINGS_SAVED },
                    TestSupport.Answering(() => TestSupport.Call(form, "SaveSettings"), DialogResult.No));
                Assert.Equal("secret", new Settings().Secret);
            }
        }

        [Fact]
        public void CloseWithUnsavedChangesAsksToSave()
        {
            using (ConfigForm form = new ConfigForm())
            {
                Control<CheckBox>(form, "chkSSL").Checked = false;
                bool canClose = true;

                // Cancel on the save prompt keeps the form open. No lets it close without writing,
                // so SSL true is still stored and the form stays dirty for the next call.
                TestSupport.Answering(() => canClose = (bool)TestSupport.Call(form, "CheckClose"), DialogResult.Cancel);
                Assert.False(canClose);
                TestSupport.Answering(() => canClose = (bool)TestSupport.Call(form, "CheckClose"), DialogResult.No);
                Assert.True(canClose);
                Assert.True(new Settings().SSL);

                // Yes saves first and then shows SETTINGS_SAVED, which is answered No. The close
                // is allowed and SSL false is now stored.
                Assert.Equal(new[] { Resources.SAVE_CHANGED_SETTINGS, Resources.SETTINGS_SAVED },
                    TestSupport.Answering(() => canClose = (bool)TestSupport.Call(form, "CheckClose"), DialogResult.Yes, DialogResult.No));
                Assert.True(canClose);
                Assert.False(new Settings().SSL);
            }
        }

        [Fact]
        public void PortAndSecretAreCheckedBeforeSaving()
        {
            using (ConfigForm form = new ConfigForm())
            {
                TextBox port = Control<TextBox>(form, "txtPort");
                CancelEventArgs validating = new CancelEventArgs();
                // A port containing a letter is refused: INVALID_PORT is shown and Cancel is set,
                // which under WinForms validation keeps focus on the box.
                port.Text = "84a3";
                port.Modified = true;
                Assert.Equal(new[] { Resources.INVALID_PORT },
                    TestSupport.Answering(() => TestSupport.Call(form, "TxtPortValidating", port, validating), DialogResult.OK));
                Assert.True(validating.Cancel);
                port.Text = "8443";
                port.Modified = true;
                TestSupport.Call(form, "TxtPortValidating", port, new CancelEventArgs());
                Assert.Equal(8443, FormSettings(form).Port);

                TextBox secret = Control<TextBox>(form, "txtSecret");
                secret.Text = "changed";
                secret.Modified = true;
                TestSupport.Call(form, "TxtSecretValidating", secret, new CancelEventArgs());
                // A confirmation that differs makes SaveSettings show SECRET_MISMATCH and return
                // false. The stored port still being 8080 shows that the whole save was refused,
                // not only the secret.
                Control<TextBox>(form, "txtSecret2").Text = "mistyped";
                bool saved = true;
                Assert.Equal(new[] { Resources.SECRET_MISMATCH },
                    TestSupport.Answering(() => saved = (bool)TestSupport.Call(form, "SaveSettings"), DialogResult.OK));
                Assert.False(saved);
                Assert.Equal(8080, new Settings().Port);

                Control<TextBox>(form, "txtSecret2").Text = "changed";
                // With a matching confirmation, both the new secret and the port validated earlier
                // are written.
                TestSupport.Answering(() => saved = (bool)TestSupport.Call(form, "SaveSettings"), DialogResult.No);
                Assert.True(saved);
                Assert.Equal("changed", new Settings().Secret);
                Assert.Equal(8443, new Settings().Port);
            }
        }

        [Fact]
        public void ApplicationsAreAddedEditedAndRemovedThroughTheDialog()
        {
            using (ConfigForm form = new ConfigForm())
            {
                ListBox apps = Control<ListBox>(form, "lstApps");
                // The add dialog is recognised by its title, compared after trimming whitespace.
                // After OK the entry is listed as host:port; an empty port lists the host alone.
                Assert.Equal(new[] { "Edit Application" },
                    TestSupport.Answering(() => TestSupport.Call(form, "BtnAddAppClick", form, EventArgs.Empty), EditApplication("web", "443")).Select(t => t.Trim()));
                TestSupport.Answering(() => TestSupport.Call(form, "BtnAddAppClick", form, EventArgs.Empty), EditApplication("mail", ""));
                Assert.Equal(new[] { "web:443", "mail" }, apps.Items.Cast<string>());

                // A host that differs only in case, with the same port, counts as a duplicate: a
                // second dialog, DUPLICATE_APP_MESSAGE, appears and is closed with OK.
                Assert.Equal(Resources.DUPLICATE_APP_MESSAGE,
                    TestSupport.Answering(() => TestSupport.Call(form, "BtnAddAppClick", form, EventArgs.Empty), EditApplication("WEB", "443"), form2 => DialogResult.OK)[1]);
                // Editing entry 1 (mail) into web:443 is refused too, because entry 0 already has
                // that host and port.
                apps.SelectedIndex = 1;
                Assert.Equal(Resources.DUPLICATE_APP_MESSAGE,
                    TestSupport.Answering(() => TestSupport.Call(form, "BtnEditAppClick", form, EventArgs.Empty), EditApplication("web", "443"), form2 => DialogResult.OK)[1]);
                apps.SelectedIndex = 0;
                TestSupport.Answering(() => TestSupport.Call(form, "BtnEditAppClick", form, EventArgs.Empty), EditApplication("web", "8443"));
                Assert.Equal(new[] { "web:8443", "mail" }, apps.Items.Cast<string>());

                TestSupport.Answering(() => TestSupport.Call(form, "SaveSettings"), DialogResult.No);
                // The read-back order need not match the form's list, so both sides are sorted
                // before comparing.
                Assert.Equal(new[] { "mail", "web:8443" }, new Settings().ApplicationDescriptions.OrderBy(d => d));

                // Index 1 is still mail in the form's list. The delete is called without
                // Answering, so it must open no dialog.
                apps.SelectedIndex = 1;
                TestSupport.Call(form, "BtnDelAppClick", form, EventArgs.Empty);
                TestSupport.Answering(() => TestSupport.Call(form, "SaveSettings"), DialogResult.No);
                Assert.Equal(new[] { "web:8443" }, new Settings().ApplicationDescriptions);
            }
        }

        [Fact]
        public void LogOptionsChangedAloneAreSavedAndShownClean()
        {
            Settings stored = new Settings();
            stored.LogLevel = 2;
            stored.LogDebug = true;
            stored.SaveSettings();

            using (ConfigForm form = new ConfigForm())
            {
                // The stored level 2 selects index 2 of the drop-down and LogDebug checks its
                // radio button, with nothing marked dirty.
                Assert.False(FormSettings(form).IsDirty);
                Assert.Equal(2, Control<ComboBox>(form, "drpLogLevel").SelectedIndex);
                Assert.True(Control<RadioButton>(form, "rbLogDebug").Checked);

                Control<ComboBox>(form, "drpLogLevel").SelectedIndex = 3;
                // Checking rbLogFile unchecks rbLogDebug, as radio buttons in one container do, so
                // LogDebug is expected to read back false.
                Control<RadioButton>(form, "rbLogFile").Checked = true;
                TestSupport.Answering(() => TestSupport.Call(form, "SaveSettings"), DialogResult.No);
            }

            Settings read = new Settings();
            Assert.Equal(3, read.LogLevel);
            Assert.False(read.LogDebug);
        }
    }
}
