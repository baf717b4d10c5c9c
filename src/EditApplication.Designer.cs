using System.Windows.Forms;

namespace TMGConfiguration
{
    public partial class EditApplication : Form
    {
        private System.ComponentModel.IContainer components = null;

        private Label label1;
        private TextBox txtHostname;
        private Label label2;
        private MaskedTextBox txtPort;
        private Label label3;
        private TextBox txtSecret;
        private Button btnSave;
        private Button button1;
        private CheckBox chkShowTURing;
        private CheckBox chkShowDualChannel;
        private CheckBox chkAllowNonPINsafe;
        private CheckBox chkIgnoreDomain;
        private CheckBox chkUsePINsafe;
        private CheckBox chkIgnoreDomainSuffix;
        private CheckBox chkShowPinpad;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtHostname = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.MaskedTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSecret = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.chkShowTURing = new System.Windows.Forms.CheckBox();
            this.chkShowDualChannel = new System.Windows.Forms.CheckBox();
            this.chkAllowNonPINsafe = new System.Windows.Forms.CheckBox();
            this.chkIgnoreDomain = new System.Windows.Forms.CheckBox();
            this.chkUsePINsafe = new System.Windows.Forms.CheckBox();
            this.chkIgnoreDomainSuffix = new System.Windows.Forms.CheckBox();
            this.chkShowPinpad = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Hostname:";
            //
            // txtHostname
            //
            this.txtHostname.Location = new System.Drawing.Point(78, 13);
            this.txtHostname.Name = "txtHostname";
            this.txtHostname.Size = new System.Drawing.Size(303, 20);
            this.txtHostname.TabIndex = 1;
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(42, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Port:";
            //
            // txtPort
            //
            this.txtPort.Location = new System.Drawing.Point(78, 46);
            this.txtPort.Mask = "00000";
            this.txtPort.Name = "txtPort";
            this.txtPort.PromptChar = ' ';
            this.txtPort.Size = new System.Drawing.Size(52, 20);
            this.txtPort.TabIndex = 3;
            this.txtPort.ValidatingType = typeof(int);
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(30, 83);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Secret:";
            //
            // txtSecret
            //
            this.txtSecret.Location = new System.Drawing.Point(78, 83);
            this.txtSecret.Name = "txtSecret";
            this.txtSecret.Size = new System.Drawing.Size(112, 20);
            this.txtSecret.TabIndex = 5;
            //
            // btnSave
            //
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Location = new System.Drawing.Point(82, 293);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            //
            // button1
            //
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(247, 293);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 13;
            this.button1.Text = "Cancel";
            this.button1.UseVisualStyleBackColor = true;
            //
            // chkShowTURing
            //
            this.chkShowTURing.AutoSize = true;
            this.chkShowTURing.Location = new System.Drawing.Point(78, 210);
            this.chkShowTURing.Name = "chkShowTURing";
            this.chkShowTURing.Size = new System.Drawing.Size(124, 17);
            this.chkShowTURing.TabIndex = 10;
            this.chkShowTURing.Text = "Show TURing image";
            this.chkShowTURing.UseVisualStyleBackColor = true;
            //
            // chkShowDualChannel
            //
            this.chkShowDualChannel.AutoSize = true;
            this.chkShowDualChannel.Location = new System.Drawing.Point(78, 233);
            this.chkShowDualChannel.Name = "chkShowDualChannel";
            this.chkShowDualChannel.Size = new System.Drawing.Size(176, 17);
            this.chkShowDualChannel.TabIndex = 11;
            this.chkShowDualChannel.Text = "Show Dual Channel on-demand";
            this.chkShowDualChannel.UseVisualStyleBackColor = true;
            //
            // chkAllowNonPINsafe
            //
            this.chkAllowNonPINsafe.AutoSize = true;
            this.chkAllowNonPINsafe.Location = new System.Drawing.Point(78, 187);
            this.chkAllowNonPINsafe.Name = "chkAllowNonPINsafe";
            this.chkAllowNonPINsafe.Size = new System.Drawing.Size(134, 17);
            this.chkAllowNonPINsafe.TabIndex = 9;
            this.chkAllowNonPINsafe.Text = "Allow non-Corvana users";
            this.chkAllowNonPINsafe.UseVisualStyleBackColor = true;
            //
            // chkIgnoreDomain
            //
            this.chkIgnoreDomain.AutoSize = true;
            this.chkIgnoreDomain.Location = new System.Drawing.Point(78, 141);
            this.chkIgnoreDomain.Name = "chkIgnoreDomain";
            this.chkIgnoreDomain.Size = new System.Drawing.Size(149, 17);
            this.chkIgnoreDomain.TabIndex = 7;
            this.chkIgnoreDomain.Text = "Ignore User Domain Prefix";
            this.chkIgnoreDomain.UseVisualStyleBackColor = true;
            //
            // chkUsePINsafe
            //
            this.chkUsePINsafe.AutoSize = true;
            this.chkUsePINsafe.Location = new System.Drawing.Point(78, 118);
            this.chkUsePINsafe.Name = "chkUsePINsafe";
            this.chkUsePINsafe.Size = new System.Drawing.Size(191, 17);
            this.chkUsePINsafe.TabIndex = 6;
            this.chkUsePINsafe.Text = "Authenticate to Corvana (AgentXML)";
            this.chkUsePINsafe.UseVisualStyleBackColor = true;
            //
            // chkIgnoreDomainSuffix
            //
            this.chkIgnoreDomainSuffix.AutoSize = true;
            this.chkIgnoreDomainSuffix.Location = new System.Drawing.Point(78, 164);
            this.chkIgnoreDomainSuffix.Name = "chkIgnoreDomainSuffix";
            this.chkIgnoreDomainSuffix.Size = new System.Drawing.Size(149, 17);
            this.chkIgnoreDomainSuffix.TabIndex = 8;
            this.chkIgnoreDomainSuffix.Text = "Ignore User Domain Suffix";
            this.chkIgnoreDomainSuffix.UseVisualStyleBackColor = true;
            //
            // chkShowPinpad
            //
            this.chkShowPinpad.AutoSize = true;
            this.chkShowPinpad.Location = new System.Drawing.Point(78, 256);
            this.chkShowPinpad.Name = "chkShowPinpad";
            this.chkShowPinpad.Size = new System.Drawing.Size(89, 17);
            this.chkShowPinpad.TabIndex = 14;
            this.chkShowPinpad.Text = "Show Pinpad";
            this.chkShowPinpad.UseVisualStyleBackColor = true;
            //
            // EditApplication
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(405, 328);
            this.ControlBox = false;
            this.Controls.Add(this.chkShowPinpad);
            this.Controls.Add(this.chkIgnoreDomainSuffix);
            this.Controls.Add(this.chkShowTURing);
            this.Controls.Add(this.chkShowDualChannel);
            this.Controls.Add(this.chkAllowNonPINsafe);
            this.Controls.Add(this.chkIgnoreDomain);
            this.Controls.Add(this.chkUsePINsafe);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtSecret);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtPort);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtHostname);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditApplication";
            this.Text = "Edit Application";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
