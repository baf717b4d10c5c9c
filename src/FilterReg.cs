/*
 * Starts in register or unregister mode depending on the registration type read from Settings in
 * the constructor. In register mode, BtnApplyClick picks one of the Register helpers from the
 * checked radio button, shows its result text, and stores the registration type on success. In
 * unregister mode, it calls Unregister and resets the stored type when that returns true. The
 * register helpers share a pattern: they walk the TMG COM object chain down to a web filter
 * collection, add the filter, and save. Before each step they set a result text, so that a failure
 * reports the step where it happened.
 */
using System;
using System.Windows.Forms;
using TMGConfiguration.Properties;
using Microsoft.Isa.Interop;
using System.Runtime.InteropServices;

namespace TMGConfiguration
{
	/// <summary>
	/// Frm to allow the filter registration. 
	/// </summary>
	public class FilterReg : Form
	{
		private System.ComponentModel.IContainer components;
		private Button btnApply;
		private Button btnCancel;
		private Panel pnlRegButtons;
		private RadioButton rbAuto;
		private RadioButton rbConfMember;
		private RadioButton rbMember;
		private RadioButton rbEnterprise;
		private RadioButton rbSingle;
		private Label lblUnregister;
		/// <summary>
		/// Holds the persisted registration type: read in the constructor to pick the mode and
		/// rewritten by BtnApplyClick after a successful registration or unregister.
		/// </summary>
		private readonly Settings settings = new Settings();

		// Filter Constants
		private const string WCS_RENRETRA_TMG_FILTER_GUID =			"{DBB7C1F5-BF31-43E2-BBCE-C52512D34C59}";
		/// <summary>
		/// The GUID above identifies the filter in every Add, RemoveSpecified and Remove call;
		/// these values fill in the name, path and properties of each new web filter entry.
		/// </summary>
		private const string WCS_RENRETRA_TMG_FILTER_NAME =			"Brightgate Authentication Filter";
		private const string WCS_RENRETRA_TMG_FILTER_RELATIVE_PATH = "RenreTraTMGFilter.dll";
		private const string WCS_RENRETRA_TMG_FILTER_VERSION =		"1.4.2.1";
		private const string WCS_RENRETRA_TMG_FILTER_DESCRIPTION =   "Enables Brightgate forms-based authentication for Microsoft Forefront TMG Server 2010";
		private const string WCS_RENRETRA_TMG_FILTER_VENDOR =		"Brightgate Systems Ltd";
		
		public FilterReg()
		{
			InitializeComponent();
			// Any stored type other than NotRegistered checks the matching radio button and puts
			// the dialog in unregister mode, so Apply then removes the filter instead of adding
			// it.
			switch (settings.RegType)
			{
				case FilterRegistrationType.NotRegistered:
					ShowUnregistered();
					break;
				case FilterRegistrationType.Single:
					rbSingle.Checked = true;
					ShowRegistered();
					break;
				case FilterRegistrationType.ConfigurationStore:
					rbEnterprise.Checked = true;
					ShowRegistered();
					break;
				case FilterRegistrationType.ArrayMember:
					rbMember.Checked = true;
					ShowRegistered();
					break;
				case FilterRegistrationType.ConfigAndArray:
					rbConfMember.Checked = true;
					ShowRegistered();
					break;
			}
		}

		/// <summary>
		/// In register mode the Automatic option is preselected, so pressing Apply without choosing
		/// another option runs RegisterAuto.
		/// </summary>
		private void ShowUnregistered()
		{
			rbAuto.Enabled = true;
			rbAuto.Checked = true;
			rbSingle.Enabled = true;
			rbEnterprise.Enabled = true;
			rbMember.Enabled = true;
			btnApply.Text = Resources.Register;
		}
		
		/// <summary>
		/// Locks the option buttons so the stored choice shown by the constructor cannot be changed
		/// before unregistering.
		/// </summary>
		private void ShowRegistered()
		{
			rbAuto.Enabled = false;
			rbSingle.Enabled = false;
			rbEnterprise.Enabled = false;
			rbMember.Enabled = false;
			btnApply.Text = Resources.Unregister;
		}
		
		private void BtnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}
		
		// Register on a single server
		private static bool RegisterSingle(out string result, out bool exists)
		{
			// result is set before each step to describe it, so an early false return or a caught
			// exception reports the step that failed; for example, a null Extensions returns false
			// with "Cannot find extensions".
			result = "TMG Server not found";
			exists = false;
			
			try
			{
				// Get the local server
				FPC fpc = new FPCClass();
				
				result = "Cannot find containing array";
				FPCArray repl = fpc.GetContainingArray();
				if (repl == null) return false;
				
				result = "Cannot find extensions";
				FPCExtensions ex = repl.Extensions;
				if (ex == null) return false;
				
				result = "Cannot find web filters";
				FPCWebFilters wf = ex.WebFilters;
				if (wf == null) return false;
				
				result = "Failed to create RenreTra filter";
				try
				{
					FPCWebFilter filter = wf.Add(WCS_RENRETRA_TMG_FILTER_GUID, WCS_RENRETRA_TMG_FILTER_NAME, WCS_RENRETRA_TMG_FILTER_RELATIVE_PATH, FpcFilterPriority.fpcFilterPriorityMedium, FpcFilterDirection.fpcFilterDirectionInbound);
					if (filter == null) return false;
					filter.Description = WCS_RENRETRA_TMG_FILTER_DESCRIPTION;
					filter.Vendor = WCS_RENRETRA_TMG_FILTER_VENDOR;
					filter.Version = WCS_RENRETRA_TMG_FILTER_VERSION;
					filter.Enabled = true;
				}
				catch (COMException comEx)
				{
					// The code treats this COM error from Add as meaning the filter is already
					// registered: exists is set and the save below still runs, while any other COM
					// error goes to the outer catch.
					if (comEx.ErrorCode == -2147024713)
					{
						exists = true;
					}
					else
					{
						throw;
					}
				}
				
				result = "Failed to save filter changes";
				wf.Save(false, true);
				
				result = exists ? "Filter already registered" : "Filter registered";
				return true;
			}
			catch (Exception ex)
			{
				// The step text is kept and the exception text is appended after a newline.
				result = result + "\n" + ex;
				return false;
			}
		}
		
		// Register on the Enterprise configuratino storage
		private static bool RegisterEnterprise(out string result, out bool exists)
		{
			result = "TMG Server not found";
			exists = false;
			
			IFPC2 fpc = null;
			try
			{
				fpc = new FPCClass();
				result = "Cannot connect to configuration storage server";
				// Connects to the configuration storage server; the Enterprise and Arrays reads
				// below depend on this connection.
				fpc.ConnectToConfigurationStorageServer("", "", "", "", "", "", "");
				
				result = "Cannot locate Enterprise instance";
				FPCEnterprise ent = fpc.Enterprise;
				if (ent == null) return false;
				
				result = "Cannot locate extensions";
				FPCExtensions ex = ent.Extensions;
				if (ex == null) return false;
				
				result = "Cannot find web filters";
				FPCWebFilters wf = ex.WebFilters;
				if (wf == null) return false;
				
				// Add the filter to Enterprise Server
				result = "Failed to create RenreTra filter";
				try
				{
					FPCWebFilter filter = wf.Add(WCS_RENRETRA_TMG_FILTER_GUID, WCS_RENRETRA_TMG_FILTER_NAME, WCS_RENRETRA_TMG_FILTER_RELATIVE_PATH, FpcFilterPriority.fpcFilterPriorityMedium, FpcFilterDirection.fpcFilterDirectionInbound);
					if (filter == null) return false;
					filter.Description = WCS_RENRETRA_TMG_FILTER_DESCRIPTION;
					filter.Vendor = WCS_RENRETRA_TMG_FILTER_VENDOR;
					filter.Version = WCS_RENRETRA_TMG_FILTER_VERSION;
					filter.Enabled = true;
				}
				catch (COMException comEx)
				{
					// As in RegisterSingle, this error marks the filter as already present instead
					// of failing the registration.
					if (comEx.ErrorCode == -2147024713)
					{
						exists = true;
					}
					else
					{
						throw;
					}
				}
				
				result = "Failed to save filter changes";
				wf.Save(false, true);
				
				// Add the filter to all the Enterprise Arrays
				result = "Failed to locate arrays";
				// The enterprise-level filter is already saved when the array steps run, so a
				// false return here or in the loop leaves that registration in place.
				FPCArrays arrs = fpc.Arrays;
				if (arrs == null) return false;
				result = "No arrays found";
				if (arrs.Count == 0) return false;
				
				// Every array gets the same add and save. exists is shared, so one array reporting
				// the filter as present leaves it true for the rest. The first failing array stops
				// the loop, with earlier arrays already saved.
				foreach (FPCArray a in arrs)
				{
					result = "Null array found";
					if (a == null) return false;
					
					result = "Unable to locate extensions";
					ex = a.Extensions;
					if (ex == null) return false;
					
					result = "Cannot find array web filters";
					wf = ex.WebFilters;
					if (wf == null) return false;
					
					result = "Failed to add RenreTra filter to array";
					try
					{
						FPCWebFilter filter = wf.Add(WCS_RENRETRA_TMG_FILTER_GUID, WCS_RENRETRA_TMG_FILTER_NAME, WCS_RENRETRA_TMG_FILTER_RELATIVE_PATH, FpcFilterPriority.fpcFilterPriorityMedium, FpcFilterDirection.fpcFilterDirectionInbound);
						if (filter == null) return false;
						filter.Description = WCS_RENRETRA_TMG_FILTER_DESCRIPTION;
						filter.Vendor = WCS_RENRETRA_TMG_FILTER_VENDOR;
						filter.Version = WCS_RENRETRA_TMG_FILTER_VERSION;
						filter.Enabled = true;
					}
					catch (COMException comEx)
					{
						if (comEx.ErrorCode == -2147024713)
						{
							exists = true;
						}
						else
						{
							throw;
						}
					}
					
					result = "Failed to save filter changes";
					wf.Save(false, true);
				
					result = exists ? "Filter already registered" : "Filter registered";
				}
				return true;
			}
			catch (Exception)
			{
				// Unlike the other helpers, this one does not append the exception text; only the
				// last step text and a fixed line are returned.
				result = result + "\nError connecting to Enterprise";
				return false;
			}
			finally
			{
				// Disconnects on every exit path, the early false returns included.
				try
				{
					fpc.DisconnectFromConfigurationStorageServer();
				}
				catch { }
			}
		}
		
		// Register on an array member
		private static bool RegisterMember(out string result, out bool exists)
		{
			result = "TMG Server not found";
			exists = false;
			
			try
			{
				// Get the local server
				FPC fpc = new FPCClass();
				
				result = "Failed to get containing server";
				// The as cast yields null when the containing server does not expose IFPCServer2,
				// which the message below reports.
				IFPCServer2 server = fpc.GetContainingServer() as IFPCServer2;
				if (server == null)
				{
					result = result + ", or server not of expected type";
					return false;
				}
				
				result = "Cannot find installed web filters";
				FPCRefs refs = server.InstalledWebFilters;
				if (refs == null) return false;
				
				result = "Failed to add RenreTra filter to array member";
				try
				{
					// Adds a reference to the filter GUID, with include status, to the server's
					// installed web filters rather than creating a filter definition.
					FPCRef filter = refs.Add(WCS_RENRETRA_TMG_FILTER_GUID, FpcIncludeStatus.fpcInclude);
					if (filter == null) return false;
					result = "Failed to save changes to filters";
				}
				catch (COMException comEx)
				{
					if (comEx.ErrorCode == -2147024713)
					{
						exists = true;
					}
					else
					{
						throw;
					}
				}
				// Runs whether the reference was new or already present.
				refs.Save(false, true);

				result = exists ? "Filter already registered" : "Filter registered";
				return true;
			}
			catch (Exception ex)
			{
				result = result + "\n" + ex;
				return false;
			}
		}
		
		private static bool RegisterConfigAndMember(out string result, out bool exists)
		{
			// The && skips RegisterMember when RegisterEnterprise fails; the out values returned
			// are those of the last call that ran.
			return RegisterEnterprise(out result, out exists) && RegisterMember(out result, out exists);
		}
		
		private static bool RegisterAuto(out string result, out bool exists)
		{
			bool existsE;
			string resultE;
			// All three attempts always run, in this order; only their success and exists flags
			// feed the summary, so their detailed result texts are not shown.
			var successE = RegisterEnterprise(out resultE, out existsE);
			bool existsS;
			var successS = RegisterSingle(out resultE, out existsS);
			bool existsM;
			var successM = RegisterMember(out resultE, out existsM);

			var sb = new System.Text.StringBuilder();
			// exists starts true and is cleared when the configuration store or the array / single
			// server path reports a new registration.
			exists = true;
			var success = false;
			if (existsE)
			{
				sb.Append("Already registered on Configuration Storage.\n");
				success = true;
			}
			else if (successE)
			{
				sb.Append("Registered on Configuration Storage.\n");
				exists = false;
				success = true;
			}
			
			// Only one of the single and member outcomes is reported, and the member outcome only
			// when the single path neither succeeded nor found the filter. For example, if the
			// enterprise attempt fails, the single attempt succeeds and the member attempt finds
			// the filter present, the summary is "Registered on Array / Single Server", with
			// success true and exists false.
			if (existsS)
			{
				sb.Append("Already registered on Array / Single Server\n");
				success = true;
			}
			else if (successS)
			{
				sb.Append("Registered on Array / Single Server\n");
				exists = false;
				success = true;
			}
			else if (existsM)
			{
				sb.Append("Already registered on Array Member");
				success = true;
			}
			else if (successM)
			{
				sb.Append("Registered on Array Member");
				success = true;
			}
			else
			{
				sb.Append("Failed to register on Array, Single Server or Array Member");
			}
			
			result = sb.ToString();
			
			// success is true if any of the three paths registered the filter or found it already
			// present.
			return success;
		}
		
		void BtnApplyClick(object sender, EventArgs e)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				// The stored type, not the radio buttons, decides between registering and
				// unregistering.
				if (settings.RegType == FilterRegistrationType.NotRegistered)
				{
					FilterRegistrationType regType;
					bool success;
					string result;
					bool exists;
					
					if (rbEnterprise.Checked)
					{
						regType = FilterRegistrationType.ConfigurationStore;
						success = RegisterEnterprise(out result, out exists);
					}
					else if (rbMember.Checked)
					{
						regType = FilterRegistrationType.ArrayMember;
						success = RegisterMember(out result, out exists);
					}
					else if (rbConfMember.Checked)
					{
						regType = FilterRegistrationType.ConfigAndArray;
						success = RegisterConfigAndMember(out result, out exists);
					}
					else if (rbSingle.Checked)
					{
						regType = FilterRegistrationType.Single;
						success = RegisterSingle(out result, out exists);
					}
					else
					{
						// The automatic path is recorded as Single.
						regType = FilterRegistrationType.Single;
						success = RegisterAuto(out result, out exists);
					}
					
					MessageBox.Show(result, Resources.RenreTra_Filter, MessageBoxButtons.OK, success ? MessageBoxIcon.Information : MessageBoxIcon.Stop);
					
					// Storing the type after a successful registration makes the next opening of
					// the dialog start in unregister mode.
					if (success)
					{
						settings.RegType = regType;
						settings.SaveSettings();
					}
				}
				else
				{
					// A true return shows the success message and resets the stored type to
					// NotRegistered; on false the stored type is kept.
					if (Unregister())
					{
						MessageBox.Show(Resources.Filter_Unregistered, Resources.RenreTra_Filter, MessageBoxButtons.OK, MessageBoxIcon.Information);
						
						settings.RegType = FilterRegistrationType.NotRegistered;
						settings.SaveSettings();
					}
					else
					{
						MessageBox.Show(Resources.Filter_Unregister_Failed, Resources.RenreTra_Filter, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			finally
			{
				Cursor = Cursors.Default;
			}
			// The dialog closes after either path, including after a failed registration.
			Close();
		}
		
		/// <summary>
		/// Removes the filter at every level where it might have been registered. Each level sits
		/// inside its own try, so a failure there is swallowed and the remaining levels still run.
		/// </summary>
		public bool Unregister()
		{
			try
			{
				// The option panel is swapped for the label and both buttons are disabled; Show
				// makes the form visible while the removal runs.
				Text = "Unregister Filter";
				// UI update
				lblUnregister.Visible = true;
				pnlRegButtons.Visible = false;
				btnApply.Enabled = false;
				btnCancel.Enabled = false;
				Show();
				
				IFPC2 fpc = new FPCClass();
				
				// Remove any installed FP from the local array member
				try
				{
					IFPCServer2 server = fpc.GetContainingServer() as IFPCServer2;
					if (server != null)
					{
						FPCRefs refs = server.InstalledWebFilters;
						if (refs != null)
						{
							// Removes the member's reference to the filter GUID, the counterpart
							// of the refs.Add in RegisterMember.
							refs.RemoveSpecified(WCS_RENRETRA_TMG_FILTER_GUID);
							refs.Save(false, true);
						}
					}
				}
				catch { }
				
				try
				{
					// The array and enterprise removals happen while connected to configuration
					// storage; the finally block disconnects whether or not they succeeded.
					fpc.ConnectToConfigurationStorageServer("", "", "", "", "", "", "");
					// Remove from other arrays
					FPCArrays arrs = fpc.Arrays;
					if (arrs != null && arrs.Count > 0)
					{
						foreach (FPCArray a in arrs)
						{
							if (a != null)
							{
								FPCExtensions ex = a.Extensions;
								if (ex != null)
								{
									FPCWebFilters wf = ex.WebFilters;
									if (wf != null)
									{
										wf.Remove(WCS_RENRETRA_TMG_FILTER_GUID);
										wf.Save(false, true);
									}
								}
							}
						}
					}
					
					// Remove from enterprise
					FPCEnterprise ent = fpc.Enterprise;
					if (ent != null)
					{
						FPCExtensions ex = ent.Extensions;
						if (ex != null)
						{
							FPCWebFilters wf = ex.WebFilters;
							if (wf != null)
							{
								wf.Remove(WCS_RENRETRA_TMG_FILTER_GUID);
								wf.Save(false, true);
							}
						}
					}
				}
				catch { }
				finally
				{
					try
					{
						fpc.DisconnectFromConfigurationStorageServer();
					}
					catch { }
				}
				
				
				// And from the local array
				try
				{
					// The local containing array is handled last, after disconnecting from
					// configuration storage.
					FPCArray repl = fpc.GetContainingArray();
					if (repl != null)
					{
						FPCExtensions ex = repl.Extensions;
						if (ex != null)
						{
							FPCWebFilters wf = ex.WebFilters;
							if (wf != null)
							{
								wf.Remove(WCS_RENRETRA_TMG_FILTER_GUID);
								wf.Save(false, true);
							}
						}
					}
				}
				catch { }
				
				// Because each removal swallows its own errors, false comes only from an exception
				// outside them, such as in the UI updates or in creating FPCClass.
				return true;
			}
			catch
			{
				return false;
			}
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components holds the designer-created components; the controls themselves are
			// disposed by the base Form.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterReg));
			this.btnApply = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.pnlRegButtons = new System.Windows.Forms.Panel();
			this.rbAuto = new System.Windows.Forms.RadioButton();
			this.rbConfMember = new System.Windows.Forms.RadioButton();
			this.rbMember = new System.Windows.Forms.RadioButton();
			this.rbEnterprise = new System.Windows.Forms.RadioButton();
			this.rbSingle = new System.Windows.Forms.RadioButton();
			this.lblUnregister = new System.Windows.Forms.Label();
			this.pnlRegButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnApply
			// 
			this.btnApply.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnApply.Location = new System.Drawing.Point(27, 183);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(75, 23);
			this.btnApply.TabIndex = 5;
			this.btnApply.Text = "Register";
			this.btnApply.UseVisualStyleBackColor = true;
			this.btnApply.Click += new System.EventHandler(this.BtnApplyClick);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(124, 183);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.BtnCancel_Click);
			// 
			// pnlRegButtons
			// 
			this.pnlRegButtons.Controls.Add(this.rbAuto);
			this.pnlRegButtons.Controls.Add(this.rbConfMember);
			this.pnlRegButtons.Controls.Add(this.rbMember);
			this.pnlRegButtons.Controls.Add(this.rbEnterprise);
			this.pnlRegButtons.Controls.Add(this.rbSingle);
			this.pnlRegButtons.Location = new System.Drawing.Point(12, 12);
			this.pnlRegButtons.Name = "pnlRegButtons";
			this.pnlRegButtons.Size = new System.Drawing.Size(226, 155);
			this.pnlRegButtons.TabIndex = 7;
			// 
			// rbAuto
			// 
			this.rbAuto.AutoSize = true;
			this.rbAuto.Location = new System.Drawing.Point(3, 3);
			this.rbAuto.Name = "rbAuto";
			this.rbAuto.Size = new System.Drawing.Size(129, 17);
			this.rbAuto.TabIndex = 10;
			this.rbAuto.TabStop = true;
			this.rbAuto.Text = "Register Automatically";
			this.rbAuto.UseVisualStyleBackColor = true;
			// 
			// rbConfMember
			// 
			this.rbConfMember.AutoSize = true;
			this.rbConfMember.Location = new System.Drawing.Point(3, 130);
			this.rbConfMember.Name = "rbConfMember";
			this.rbConfMember.Size = new System.Drawing.Size(215, 17);
			this.rbConfMember.TabIndex = 14;
			this.rbConfMember.TabStop = true;
			this.rbConfMember.Text = "Register on Config. storage and Member";
			this.rbConfMember.UseVisualStyleBackColor = true;
			// 
			// rbMember
			// 
			this.rbMember.AutoSize = true;
			this.rbMember.Location = new System.Drawing.Point(3, 98);
			this.rbMember.Name = "rbMember";
			this.rbMember.Size = new System.Drawing.Size(147, 17);
			this.rbMember.TabIndex = 13;
			this.rbMember.TabStop = true;
			this.rbMember.Text = "Register on Array Member";
			this.rbMember.UseVisualStyleBackColor = true;
			// 
			// rbEnterprise
			// 
			this.rbEnterprise.AutoSize = true;
			this.rbEnterprise.Location = new System.Drawing.Point(3, 66);
			this.rbEnterprise.Name = "rbEnterprise";
			this.rbEnterprise.Size = new System.Drawing.Size(184, 17);
			this.rbEnterprise.TabIndex = 12;
			this.rbEnterprise.TabStop = true;
			this.rbEnterprise.Text = "Register on Configuration Storage";
			this.rbEnterprise.UseVisualStyleBackColor = true;
			// 
			// rbSingle
			// 
			this.rbSingle.AutoSize = true;
			this.rbSingle.Location = new System.Drawing.Point(3, 34);
			this.rbSingle.Name = "rbSingle";
			this.rbSingle.Size = new System.Drawing.Size(130, 17);
			this.rbSingle.TabIndex = 11;
			this.rbSingle.TabStop = true;
			this.rbSingle.Text = "Register Single Server";
			this.rbSingle.UseVisualStyleBackColor = true;
			// 
			// lblUnregister
			// 
			this.lblUnregister.AutoSize = true;
			this.lblUnregister.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUnregister.Location = new System.Drawing.Point(45, 97);
			this.lblUnregister.Name = "lblUnregister";
			this.lblUnregister.Size = new System.Drawing.Size(159, 24);
			this.lblUnregister.TabIndex = 15;
			this.lblUnregister.Text = "Unregister Filter";
			this.lblUnregister.Visible = false;
			// 
			// FilterReg
			// 
			this.AcceptButton = this.btnApply;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(248, 218);
			this.Controls.Add(this.lblUnregister);
			this.Controls.Add(this.pnlRegButtons);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FilterReg";
			this.Text = "Register Filter";
			this.pnlRegButtons.ResumeLayout(false);
			this.pnlRegButtons.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
