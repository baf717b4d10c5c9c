/*
 * Form that edits one TMGApplication entry. A caller assigns Application to fill the controls and
 * shows the dialog, where Save returns OK and Cancel returns Cancel. It then reads Application
 * back to get the edited entry; the form holds no other state than its controls.
 */
using System.Windows.Forms;

namespace TMGConfiguration
{
    public partial class EditApplication : Form
    {
        public EditApplication()
        {
            this.InitializeComponent();
        }

        public TMGApplication Application
        {
            get
            {
                // Each read builds a fresh TMGApplication from the current control values, so
                // changing the returned object never changes the form; the port passes through as
                // the masked box's text, not as a number.
                TMGApplication ret = new TMGApplication(this.txtHostname.Text, this.txtPort.Text);
                ret.Secret = this.txtSecret.Text;
                ret.UsePINsafe = this.chkUsePINsafe.Checked;
                ret.IgnoreDomain = this.chkIgnoreDomain.Checked;
                ret.IgnoreDomainSuffix = this.chkIgnoreDomainSuffix.Checked;
                ret.AllowUnknownUsers = this.chkAllowNonPINsafe.Checked;
                ret.ShowTURing = this.chkShowTURing.Checked;
                ret.ShowDC = this.chkShowDualChannel.Checked;
                ret.ShowPinpad = this.chkShowPinpad.Checked;
                return ret;
            }
            set
            {
                // Null means a new entry: the text fields are cleared and the check boxes take the
                // same defaults as the Settings constants, for example authenticate and ignore
                // domain prefix on, unknown users, Dual Channel and Pinpad off.
                if (value == null)
                {
                    this.txtHostname.Text = "";
                    this.txtPort.Text = "";
                    this.txtSecret.Text = "";
                    this.chkUsePINsafe.Checked = true;
                    this.chkAllowNonPINsafe.Checked = false;
                    this.chkIgnoreDomain.Checked = true;
                    this.chkIgnoreDomainSuffix.Checked = false;
                    this.chkShowTURing.Checked = true;
                    this.chkShowDualChannel.Checked = false;
                    this.chkShowPinpad.Checked = false;
                }
                else
                {
                    this.txtHostname.Text = value.Hostname;
                    this.txtPort.Text = value.Port;
                    this.txtSecret.Text = value.Secret;
                    this.chkUsePINsafe.Checked = value.UsePINsafe;
                    this.chkAllowNonPINsafe.Checked = value.AllowUnknownUsers;
                    this.chkIgnoreDomain.Checked = value.IgnoreDomain;
                    this.chkIgnoreDomainSuffix.Checked = value.IgnoreDomainSuffix;
                    this.chkShowTURing.Checked = value.ShowTURing;
                    this.chkShowDualChannel.Checked = value.ShowDC;
                    this.chkShowPinpad.Checked = value.ShowPinpad;
                }
            }
        }
    }
}
