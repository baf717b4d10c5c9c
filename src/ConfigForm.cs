/*
 * Edits the filter's stored configuration through one shared Settings object. The constructor
 * loads it, ShowSettings copies every value into the controls, and each control handler writes its
 * change straight back into that object as the user works. Text boxes commit on Validating and
 * only when the user edited them; check boxes commit on CheckedChanged unless the initialising
 * flag shows the form is being filled. Saving checks the secret confirmation, writes the settings
 * and offers a firewall restart, while closing asks what to do with unsaved changes. The
 * application list box mirrors the settings' application list index for index, so every add, edit
 * and remove touches both together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace TMGConfiguration {
    public partial class ConfigForm : Form {
        /// <summary>
        /// All edits go into this one object; the controls only display it, and Reset reloads it in
        /// place.
        /// </summary>
        private readonly Settings settings = new Settings();
        /// <summary>
        /// True only while ShowSettings fills the controls, so handlers that test it neither write
        /// loaded values back nor apply the TURing/PinPad exclusion.
        /// </summary>
        private bool initialising;
        /// <summary>
        /// Set once the user edits the secret box and cleared by Reset; until then the confirm box
        /// is not compared, because ShowSettings never fills it.
        /// </summary>
        private bool secretChanged;

        /// <summary>
        /// Controls must exist before ShowSettings touches them, and settings must be loaded before
        /// they are shown.
        /// </summary>
        public ConfigForm() {
            InitializeComponent();
            settings.LoadSettings();
            ShowSettings();
        }

        /// <summary>
        /// txtPort and txtContext are set before chkProxyIsMain because ticking that box fires its
        /// handler, which copies them into the proxy fields. Example: Port 8080, ProxyPort 8080 and
        /// equal contexts give a ticked box with disabled proxy fields. Otherwise the stored proxy
        /// values are shown.
        /// </summary>
        private void ShowSettings() {
            initialising = true;
            txtServer.Text = settings.Server;
            txtPort.Text = settings.Port.ToString(CultureInfo.InvariantCulture);
            txtContext.Text = settings.Context;
            chkProxyIsMain.Checked = settings.Port == settings.ProxyPort &&
                                     settings.Context == settings.ProxyContext;
            if (!chkProxyIsMain.Checked) {
                txtProxyPort.Text = settings.ProxyPort.ToString(CultureInfo.InvariantCulture);
                txtProxyContext.Text = settings.ProxyContext;
            }
            chkSSL.Checked = settings.SSL;
            chkSelfSigned.Checked = settings.SelfSigned;
            txtSecret.Text = settings.Secret;
            chkAuthenticate.Checked = settings.Authenticate;
            chkIgnoreDomain.Checked = settings.IgnoreDomain;
            chkIgnoreDomainSuffix.Checked = settings.IgnoreDomainSuffix;
            chkAllowNonPINsafe.Checked = settings.AllowNonPINsafeUsers;
            chkUseDualChannel.Checked = settings.ShowDualChannel;
            chkShowTURing.Checked = settings.ShowTURing;
            chkShowPinpad.Checked = settings.ShowPinpad;
            // SelectedIndex follows the drop-down order Off, Error, Warning, Information, Debug,
            // so LogLevel must be -1 to 4 or this assignment throws.
            drpLogLevel.SelectedIndex = settings.LogLevel;
            // btnLogFile is set here as well, because LogTypeChanged runs only when rbLogFile's
            // state actually changes.
            if (settings.LogDebug) {
                rbLogDebug.Checked = true;
                btnLogFile.Enabled = false;
            } else {
                rbLogFile.Checked = true;
                btnLogFile.Enabled = true;
            }
            txtLogFile.Text = settings.LogFile;
            // Rebuilt from scratch so list positions match the application indexes used by edit
            // and remove.
            List<string> applicationDescriptions = settings.ApplicationDescriptions;
            lstApps.Items.Clear();
            foreach (string description in applicationDescriptions) {
                lstApps.Items.Add(description);
            }
            initialising = false;
        }

        private void BtnSaveClick(object sender, EventArgs e) {
            if (SaveSettings()) {
                Close();
            }
        }

        /// <summary>
        /// Returns true only when the settings were written; false keeps the form open for
        /// BtnSaveClick and CheckClose.
        /// </summary>
        private bool SaveSettings() {
            try {
                // The check runs only after the user edited the secret, since the empty confirm
                // box would never match a loaded non-empty secret.
                if (secretChanged && !txtSecret.Text.Equals(txtSecret2.Text)) {
                    MessageBox.Show(Properties.Resources.SECRET_MISMATCH, Properties.Resources.APP_TITLE,
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Error);
                    return false;
                }
                Cursor = Cursors.WaitCursor;
                settings.SaveSettings();
                Cursor = Cursors.Default;
                if (MessageBox.Show(Properties.Resources.SETTINGS_SAVED,
                                    Properties.Resources.APP_TITLE, MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question) == DialogResult.Yes) {
                    // This is still inside the try, so a failure while restarting is reported as a
                    // save error and returns false even though the settings were already written.
                    Program.RestartFirewallService(this);
                }
            } catch (Exception e) {
                // Restores the cursor, which would otherwise stay as the wait cursor after
                // SaveSettings threw; appending e puts the exception's full text into the message.
                Cursor = Cursors.Default;
                MessageBox.Show(Properties.Resources.SAVE_ERROR + e, Properties.Resources.APP_TITLE, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private void BtnResetClick(object sender, EventArgs e) {
            if (MessageBox.Show(Properties.Resources.RESTORE_SETTINGS, Properties.Resources.APP_TITLE, MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes) {
                // Rereads stored values into the same Settings object, discarding in-memory edits,
                // then refreshes every control; a discarded secret edit no longer needs confirming.
                settings.LoadSettings();
                ShowSettings();
                secretChanged = false;
                txtSecret2.Text = string.Empty;
            }
        }

        /// <summary>
        /// Yes saves and closes only if the save worked, No closes without saving, and Cancel keeps
        /// the form open; with nothing pending it closes silently.
        /// </summary>
        private bool CheckClose() {
            bool canClose = true;
            if (settings.IsDirty) {
                DialogResult result = MessageBox.Show(Properties.Resources.SAVE_CHANGED_SETTINGS, Properties.Resources.SETTINGS_CHANGED, MessageBoxButtons.YesNoCancel,
                                MessageBoxIcon.Warning);
                if (result == DialogResult.Yes) {
                    canClose = SaveSettings();
                }
                if (result == DialogResult.Cancel) {
                    canClose = false;
                }
            }
            return canClose;
        }

        private void TxtServerValidating(object sender, CancelEventArgs e) {
            // Modified is true only after a user edit, and Text assigned by code clears it, so
            // values placed by ShowSettings are not written back.
            if (txtServer.Modified) {
                settings.Server = txtServer.Text;
            }
        }

        private void TxtPortValidating(object sender, CancelEventArgs e) {
            if (txtPort.Modified) {
                int port;
                // "8443" becomes 8443; "84a3" shows the error and cancels, which keeps focus in
                // the box until it is corrected.
                if (int.TryParse(txtPort.Text, out port)) {
                    settings.Port = port;
                } else {
                    MessageBox.Show(string.Format(Properties.Resources.INVALID_PORT, txtPort.Text), Properties.Resources.VALIDATION_ERROR, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
        }

        private void TxtContextValidating(object sender, CancelEventArgs e) {
            if (txtContext.Modified) {
                settings.Context = txtContext.Text;
            }
        }

        /// <summary>
        /// Same rule as the main port, applied to ProxyPort.
        /// </summary>
        private void TxtProxyPortValidating(object sender, CancelEventArgs e) {
            if (txtProxyPort.Modified) {
                int port;
                if (int.TryParse(txtProxyPort.Text, out port)) {
                    settings.ProxyPort = port;
                } else {
                    MessageBox.Show(string.Format(Properties.Resources.INVALID_PORT, txtProxyPort.Text), Properties.Resources.VALIDATION_ERROR, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
        }

        private void TxtProxyContextValidating(object sender, CancelEventArgs e) {
            if (txtProxyContext.Modified) {
                settings.ProxyContext = txtProxyContext.Text;
            }
        }

        private void TxtSecretValidating(object sender, CancelEventArgs e) {
            if (txtSecret.Modified) {
                // Stored immediately; the match with txtSecret2 is checked only on save.
                settings.Secret = txtSecret.Text;
                secretChanged = true;
            }
        }

        private void ChkSslCheckedChanged(object sender, EventArgs e) {
            if (!initialising) {
                settings.SSL = chkSSL.Checked;
            }
        }

        private void ChkSelfSignedCheckedChanged(object sender, EventArgs e) {
            if (!initialising) {
                settings.SelfSigned = chkSelfSigned.Checked;
            }
        }

        private void ChkAuthenticateCheckedChanged(object sender, EventArgs e) {
            if (!initialising) {
                settings.Authenticate = chkAuthenticate.Checked;
            }
        }

        private void ChkIgnoreDomainCheckedChanged(object sender, EventArgs e) {
            if (!initialising) {
                settings.IgnoreDomain = chkIgnoreDomain.Checked;
            }
        }

        private void ChkIgnoreDomainSuffixCheckedChanged(object sender, EventArgs e) {
            if (!initialising) {
                settings.IgnoreDomainSuffix = chkIgnoreDomainSuffix.Checked;
            }
        }

        private void ChkAllowNonPINsafeCheckedChanged(object sender, EventArgs e) {
            if (!initialising) {
                settings.AllowNonPINsafeUsers = chkAllowNonPINsafe.Checked;
            }
        }

        private void ChkUseDualChannelCheckedChanged(object sender, EventArgs e) {
            if (!initialising) {
                settings.ShowDualChannel = chkUseDualChannel.Checked;
            }
        }

        private void ChkShowTURingCheckedChanged(object sender, EventArgs e) {
            if (!initialising) {
                settings.ShowTURing = chkShowTURing.Checked;
                // Checking TURing unchecks PinPad, whose handler then records ShowPinpad as false,
                // so user edits never leave both on. Unchecking either one leaves the other alone.
                if (chkShowTURing.Checked) {
                    chkShowPinpad.Checked = false;
                }
            }
        }

        private void ConfigFormFormClosing(object sender, FormClosingEventArgs e) {
            // Runs for every close path, including Close after a successful save, which checks
            // IsDirty again.
            if (!CheckClose()) {
                e.Cancel = true;
            }
        }

        private void BtnCloseClick(object sender, EventArgs e) {
            // Close goes through FormClosing like any other close, so unsaved changes are still
            // offered for saving.
            Close();
        }

        private void LstAppsSelectedIndexChanged(object sender, EventArgs e) {
            // Edit and Remove need a selection; SelectedIndex is -1 when nothing is selected.
            btnAddApp.Enabled = true;
            if (lstApps.SelectedIndex >= 0) {
                btnEditApp.Enabled = true;
                btnDelApp.Enabled = true;
            } else {
                btnEditApp.Enabled = false;
                btnDelApp.Enabled = false;
            }
        }

        private void BtnDelAppClick(object sender, EventArgs e) {
            // The settings entry and the list item are removed at the same index to keep the two
            // lists aligned.
            int i = lstApps.SelectedIndex;
            if (i < 0 || i >= lstApps.Items.Count) {
                return;
            }
            settings.RemoveApplicationAt(i);
            lstApps.Items.RemoveAt(i);
        }

        private void BtnAddAppClick(object sender, EventArgs e) {
            // A new application starts from the global authentication options, so the dialog opens
            // with the current defaults.
            TMGApplication application = new TMGApplication {
                UsePINsafe = settings.Authenticate,
                AllowUnknownUsers = settings.AllowNonPINsafeUsers,
                Secret = settings.Secret,
                ShowTURing = settings.ShowTURing,
                ShowDC = settings.ShowDualChannel,
                IgnoreDomain = settings.IgnoreDomain
            };
            EditApplication dlg = new EditApplication {
                Application = application
            };
            if (dlg.ShowDialog(this) != DialogResult.OK) {
                dlg.Dispose();
                return;
            }
            application = dlg.Application;
            dlg.Dispose();
            if (application == null) {
                MessageBox.Show(Properties.Resources.INVALID_APPLICATION, Properties.Resources.APPLICATION_ERROR, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }
            // A returned object other than the one passed in counts as a duplicate, and nothing is
            // added to the list box.
            if (settings.AddApplication(application) == application) {
                lstApps.Items.Add(application.ToString());
            } else {
                MessageBox.Show(Properties.Resources.DUPLICATE_APP_MESSAGE, Properties.Resources.DUPLICATE_APP_TITLE,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void BtnEditAppClick(object sender, EventArgs e) {
            int i = lstApps.SelectedIndex;
            if (i < 0 || i >= lstApps.Items.Count) {
                return;
            }
            // The list text is updated only after ReplaceApplication accepts the result, so a
            // rejected duplicate leaves the displayed entry as it was.
            TMGApplication application = settings.GetApplication(i);
            EditApplication dlg = new EditApplication {
                Application = application
            };
            if (dlg.ShowDialog(this) != DialogResult.OK) {
                dlg.Dispose();
                return;
            }
            application = dlg.Application;
            dlg.Dispose();
            if (application == null) {
                MessageBox.Show(Properties.Resources.INVALID_APPLICATION, Properties.Resources.APPLICATION_ERROR, MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                return;
            }
            if (!settings.ReplaceApplication(i, application)) {
                MessageBox.Show(Properties.Resources.DUPLICATE_APP_MESSAGE, Properties.Resources.DUPLICATE_APP_TITLE,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            lstApps.Items[i] = application.ToString();
        }

        private void ChkShowPinpadCheckedChanged(object sender, EventArgs e) {
            if (!initialising) {
                settings.ShowPinpad = chkShowPinpad.Checked;
                if (chkShowPinpad.Checked) {
                    chkShowTURing.Checked = false;
                }
            }
        }

        /// <summary>
        /// Ticking copies the main port and context into the disabled proxy boxes and into
        /// settings; an unparsable port leaves ProxyPort unchanged. Unticking only re-enables the
        /// boxes and keeps the copied values. Later edits to the main port are copied only when the
        /// box is ticked again.
        /// </summary>
        private void ChkProxyIsMainCheckedChanged(object sender, EventArgs e) {
            if (chkProxyIsMain.Checked) {
                txtProxyPort.Enabled = false;
                txtProxyPort.Text = txtPort.Text;
                int port;
                if (int.TryParse(txtProxyPort.Text, out port)) {
                    settings.ProxyPort = port;
                }
                txtProxyContext.Enabled = false;
                txtProxyContext.Text = txtContext.Text;
                settings.ProxyContext = txtContext.Text;
            } else {
                txtProxyPort.Enabled = true;
                txtProxyContext.Enabled = true;
            }
        }

        private void BtnLogFileClick(object sender, EventArgs e) {
            // CheckFileExists false lets the user name a log file that doesn't exist yet;
            // cancelling keeps the old path.
            OpenFileDialog ofd = new OpenFileDialog {
                CheckFileExists = false,
                Title = "Select Log File",
                Multiselect = false,
                FileName = txtLogFile.Text
            };
            if (ofd.ShowDialog(this) == DialogResult.OK) {
                txtLogFile.Text = ofd.FileName;
                settings.LogFile = ofd.FileName;
            }
        }

        /// <summary>
        /// Wired only to rbLogFile, but choosing either radio button changes rbLogFile's state, so
        /// both directions arrive here.
        /// </summary>
        private void LogTypeChanged(object sender, EventArgs e) {
            btnLogFile.Enabled = rbLogFile.Checked;
            if (!initialising) {
                settings.LogDebug = rbLogDebug.Checked;
            }
        }

        private void LogLevelSelectedIndexChanged(object sender, EventArgs e) {
            // Stores the index itself, so the drop-down order defines the level numbers: Off is 0
            // through Debug 4.
            if (!initialising) {
                settings.LogLevel = drpLogLevel.SelectedIndex;
            }
        }
    }
}
