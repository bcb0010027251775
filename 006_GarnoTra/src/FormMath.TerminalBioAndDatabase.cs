/*
 * Drives a biometric terminal through m_maDevice from the form's controls. It switches optional
 * services on and off, sets the security state, runs factory and hard resets, updates software,
 * handles licenses and terminal authentication, and runs capture, enrollment, matching and record
 * and database management. Each optional service's tab page serves as its on/off state: a click
 * either creates the service and shows the page, or deletes it and hides the page. Long device
 * calls run on thread-pool tasks using values read from controls beforehand, and device capture
 * events and task continuations come back to the UI thread through Invoke. Two lists, listLocal
 * and listTerminal, hold record identifiers and are rebuilt from the device after operations that
 * may change them.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Linq;
using Ralsalio.ValsaRen.Maci;

namespace GarnoTra
{
	public partial class FormMath : Form
	{
		/// <summary>
		/// Toggles the database proxy, using the presence of pageDbProxy in the tab control as its
		/// state. It also shows or hides pageUserRecord along with the proxy page.
		/// </summary>
		private void btnDbProxy_Click(object sender, EventArgs e)
		{
			if (tabController.Controls.Contains(pageDbProxy))
			{
				// The proxy is deleted before its pages are hidden; the device call's result is
				// not checked, so the tab closes even if deletion fails.
				m_maDevice.DeleteDatabaseProxy();
				if (tabController.Controls.Contains(pageUserRecord)) tabController.Controls.Remove(pageUserRecord);
				ToggleProxyButton(pageDbProxy, btnDbProxy, DATABASE_PROXY_NAME, false);
			}
			else
			{
				// m_deviceDatabaseExists is filled by this call and read by
				// UpdateDatabaseProxyActions below, so the tab is shown and the action buttons are
				// refreshed only after a successful create.
				if (m_maDevice.CreateDatabaseProxy(out m_deviceDatabaseExists))
				{
					ToggleProxyButton(pageDbProxy, btnDbProxy, DATABASE_PROXY_NAME, true);
					if (!tabController.Controls.Contains(pageUserRecord)) tabController.Controls.Add(pageUserRecord);
					UpdateDatabaseProxyActions();
				}
			}
		}

		/// <summary>
		/// Same toggle pattern as the database proxy, keyed on pageCardEncoder; on a successful
		/// create the encoder action buttons are refreshed.
		/// </summary>
		private void btnCardEncoder_Click(object sender, EventArgs e)
		{
			if (tabController.Controls.Contains(pageCardEncoder))
			{
				m_maDevice.DeleteEncoder();
				ToggleProxyButton(pageCardEncoder, btnCardEncoder, CARD_ENCODER_NAME, false);
			}
			else
			{
				if (m_maDevice.CreateEncoder())
				{
					ToggleProxyButton(pageCardEncoder, btnCardEncoder, CARD_ENCODER_NAME, true);
					UpdateEncoderActions();
				}
			}
		}

		/// <summary>
		/// Toggle keyed on pageExtLinks; the page appears only when the device reports that
		/// creation succeeded.
		/// </summary>
		private void btnExtLinks_Click(object sender, EventArgs e)
		{
			if (tabController.Controls.Contains(pageExtLinks))
			{
				m_maDevice.DeleteExternalLinks();
				ToggleProxyButton(pageExtLinks, btnExtLinks, EXTERNAL_LINKS_NAME, false);
			}
			else
			{
				if (m_maDevice.CreateExternalLinks())
				{
					ToggleProxyButton(pageExtLinks, btnExtLinks, EXTERNAL_LINKS_NAME, true);
				}
			}
		}

		/// <summary>
		/// Toggle keyed on pageKeyMgt, following the same create-then-show and delete-then-hide
		/// order.
		/// </summary>
		private void btnKeyMgt_Click(object sender, EventArgs e)
	    {
	        if (tabController.Controls.Contains(pageKeyMgt))
	        {
	            m_maDevice.DeleteKeyManagementSystem();
	            ToggleProxyButton(pageKeyMgt, btnKeyMgt, KEY_MANAGER_NAME, false);
	        }
	        else
	        {
	            if (m_maDevice.CreateKeyManagementSystem())
	            {
	                ToggleProxyButton(pageKeyMgt, btnKeyMgt, KEY_MANAGER_NAME, true);
	            }
	        }
	    }

		/// <summary>
		/// Toggle keyed on pageLogProxy.
		/// </summary>
		private void btnLogProxy_Click(object sender, EventArgs e)
		{
			if (tabController.Controls.Contains(pageLogProxy))
			{
				m_maDevice.DeleteLogProxy();
				ToggleProxyButton(pageLogProxy, btnLogProxy, LOG_PROXY_NAME, false);
			}
			else
			{
				if (m_maDevice.CreateLogProxy())
				{
					ToggleProxyButton(pageLogProxy, btnLogProxy, LOG_PROXY_NAME, true);
				}
			}
		}

		/// <summary>
		/// Toggle keyed on pageScheduleMgr.
		/// </summary>
		private void btnScheduleMgr_Click(object sender, EventArgs e)
		{
			if (tabController.Controls.Contains(pageScheduleMgr))
			{
				m_maDevice.DeleteScheduleManager();
				ToggleProxyButton(pageScheduleMgr, btnScheduleMgr, SCHEDULE_MANAGER_NAME, false);
			}
			else
			{
				if (m_maDevice.CreateScheduleManager())
				{
					ToggleProxyButton(pageScheduleMgr, btnScheduleMgr, SCHEDULE_MANAGER_NAME, true);
				}
			}
		}

		/// <summary>
		/// Toggle keyed on pageUserIface; a successful create also refreshes the user interface
		/// action buttons.
		/// </summary>
		private void btnUserIface_Click(object sender, EventArgs e)
		{
			if (tabController.Controls.Contains(pageUserIface))
			{
				m_maDevice.DeleteUserInterface();
				ToggleProxyButton(pageUserIface, btnUserIface, USER_INTERFACE_NAME, false);
			}
			else
			{
				if (m_maDevice.CreateUserInterface())
				{
					ToggleProxyButton(pageUserIface, btnUserIface, USER_INTERFACE_NAME, true);
					UpdateUserInterfaceActions();
				}
			}
		}

		/// <summary>
		/// Runs after the click has already changed CheckState, so the switch sees the state the
		/// user is asking for. Indeterminate is treated like Checked and requests CONFIDENTIAL.
		/// </summary>
		private void checkBoxSecurityState_Click(object sender, EventArgs e)
		{
			switch (checkBoxSecurityState.CheckState)
			{
				case CheckState.Checked:
				case CheckState.Indeterminate:
					if (m_maDevice.SetTerminalSecurityState(SecurityState.CONFIDENTIAL)) 
						checkBoxSecurityState.CheckState = CheckState.Checked;
					else
					{
						// When the device refuses CONFIDENTIAL, the box is set to Indeterminate
						// and disabled, so no further changes can be requested from it.
						checkBoxSecurityState.CheckState = CheckState.Indeterminate;
						checkBoxSecurityState.Enabled = false;
					}
					break;

				case CheckState.Unchecked:
					if (m_maDevice.SetTerminalSecurityState(SecurityState.STANDARD))
					{
						checkBoxSecurityState.CheckState = CheckState.Unchecked;
						break;
					}
					// Reached when STANDARD failed; the terminal state is then treated as unknown
					// and the box is locked.
					checkBoxSecurityState.CheckState = CheckState.Indeterminate;
					checkBoxSecurityState.Enabled = false;
					break;

			}
		}

		/// <summary>
		/// Under the MSO protocol, CONFIGURATION_PARAMETERS is forced back into the selection
		/// whenever the user changes it. Adding the item raises this event again, but the Contains
		/// test then stops the re-add.
		/// </summary>
		private void listFactorySettings_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (ApplicationProtocol.MSO == m_deviceProtocol && 
				!listFactorySettings.SelectedItems.Contains("CONFIGURATION_PARAMETERS")) 
				listFactorySettings.SelectedItems.Add("CONFIGURATION_PARAMETERS");
		}

		/// <summary>
		/// Builds the reset list by adding FACTORY_SETTINGS_PREFIX to each selected list entry and
		/// parsing the result as a FactoryResetSettings name.
		/// </summary>
		private void btnFactoryReset_Click(object sender, EventArgs e)
		{
			var settings = new List<FactoryResetSettings>();
			foreach (string setting in listFactorySettings.SelectedItems)
			{
				FactoryResetSettings resetSetting;
				if (Enum.TryParse(FACTORY_SETTINGS_PREFIX + setting, out resetSetting))
				{
					settings.Add(resetSetting);
				}
				else
				{
                    // An entry that fails to parse is only logged and left out of the array sent
                    // to the device; the list box itself is not changed.
                    var msg = string.Format("{0}{1} did not resolve to a valid FactoryResetSettings, removing from list.", FACTORY_SETTINGS_PREFIX, setting);
                    m_logger.WriteLine(LogLevel.WARNING, msg);
				}
			}
			// Called even when nothing parsed or nothing is selected, in which case an empty array
			// is passed.
			m_maDevice.FactoryReset(settings.ToArray());
		}

		private void btnHardReset_Click(object sender, EventArgs e)
		{
			// The list shows setting names without FACTORY_SETTINGS_PREFIX, so the prefix is cut
			// off FACTORY_ETHERNET's enum name to find the matching entry.
			var hardreset_entry_string = FactoryResetSettings.FACTORY_ETHERNET.ToString().Substring(FACTORY_SETTINGS_PREFIX.Length);
			// Selecting the ETHERNET entry in the factory settings list turns the secure flag off;
			// with it unselected the hard reset runs secure.
			bool secure =
				(listFactorySettings.SelectedItems.Cast<string>().Contains(hardreset_entry_string) == false);
			// For example, with the entry matching FACTORY_ETHERNET selected, secure is false and
			// the hard reset runs non-secure.
			m_maDevice.HardReset(secure);
		}

        private void btnPing_Click(object sender, EventArgs e)
        {
			// Sends a ping with false as its argument; the reply is handled inside m_maDevice, not
			// here.
			m_maDevice.Ping(false);
        }

        private void btnReboot_Click(object sender, EventArgs e)
        {
			m_maDevice.Reboot();
		}

		private void btnCancelOperation_Click(object sender, EventArgs e)
		{
			m_maDevice.CancelOperation();
		}

		/// <summary>
		/// The dialog's file is passed on without any check of its contents; the update runs on a
		/// thread-pool task so the form stays responsive, and nothing waits for it to finish.
		/// </summary>
		private void btnUpdateSoft_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog ofd = new OpenFileDialog())
			{
				if (ofd.ShowDialog() == DialogResult.OK)
				{
					// Both branches send the SDK's 5th-generation firmware file format, which SIGMA
					// terminals, SIGMA Wide WR included, take.
					if (ProductNumbers.SIGMA_Wide_WR == m_maDevice.ProductNumber)
					{
						Task.Factory.StartNew(() => m_maDevice.UpdateSoftware(ofd.FileName, FirmwareFileFormat.MA5G_FIRMWARE_FILE_FORMAT, false));
					}
					else
					{
						Task.Factory.StartNew(() => m_maDevice.UpdateSoftware(ofd.FileName, FirmwareFileFormat.MA5G_FIRMWARE_FILE_FORMAT, false));
					}

				}
			}

		}

		private void btnDownloadDiagFile_Click(object sender, EventArgs e)
		{
			m_maDevice.DownloadDiagnosticFile();
		}

		#region License Actions
		/// <summary>
		/// The chosen path is copied into txtLicense first. This raises txtLicense_TextChanged,
		/// which writes the same name back to the dialog. The licenses are then added from the text
		/// box value.
		/// </summary>
		private void btnAddLicense_Click(object sender, EventArgs e)
		{
			DialogResult dlgResult = openFileDlgAddLicense.ShowDialog();
			if (DialogResult.OK == dlgResult)
			{
				txtLicense.Text = openFileDlgAddLicense.FileName;
				m_maDevice.AddLicenses(txtLicense.Text);
			}
		}

		/// <summary>
		/// Rebuilds the license list entirely from the device on each click, so stale entries never
		/// remain.
		/// </summary>
		private void btnGetLicense_Click(object sender, EventArgs e)
		{
			listLicense.Items.Clear();
			listLicense.Items.AddRange(m_maDevice.GetLicenses());
		}

		/// <summary>
		/// Keeps the dialog's default file name in step with a path typed by hand, so the next Add
		/// License dialog opens on it.
		/// </summary>
		private void txtLicense_TextChanged(object sender, EventArgs e)
		{
			openFileDlgAddLicense.FileName = txtLicense.Text;
		}
		#endregion License Actions

		#region Authentication Actions
		/// <summary>
		/// The challenge text is converted from hex to bytes, and the terminal's reply is shown as
		/// hex. The button is enabled only while txtAuthChallenge_TextChanged accepts the text as
		/// valid hex.
		/// </summary>
		private void btnAuthenticateTerminal_Click(object sender, EventArgs e)
		{
			byte[] randomA = m_maDevice.AuthenticateTerminal(Tools.HexadecimalStringToByteArray(txtAuthChallenge.Text));
			txtAuthResponse.Text = Tools.ToHexadecimalString(randomA);
		}

		private void txtAuthChallenge_TextChanged(object sender, EventArgs e)
		{
			// Accepts hex of at least length 1 with no practical upper limit; invalid text turns
			// red and disables the authenticate button.
			bool bValidStr = HexadecimalCheck(txtAuthChallenge.Text, 1, int.MaxValue);
			txtAuthChallenge.ForeColor = bValidStr ? SystemColors.WindowText : Color.Red;
			btnAuthenticateTerminal.Enabled = bValidStr;
		}
		#endregion Authentication Actions

		#region Bio Functions
		#region PK File loading
		/// <summary>
		/// All four finger buttons share openFileDlgTemplate, so each dialog opens where the
		/// previous pick left it. Each button fills only its own path box, and only when the user
		/// confirms.
		/// </summary>
		private void btnFinger1_Click(object sender, EventArgs e)
		{
			DialogResult result;
			result = openFileDlgTemplate.ShowDialog();
			if (DialogResult.OK == result)
			{
				txtRecFinger1Path.Text = openFileDlgTemplate.FileName;
			}
		}

		private void btnFinger2_Click(object sender, EventArgs e)
		{
			DialogResult result;
			result = openFileDlgTemplate.ShowDialog();
			if (DialogResult.OK == result)
			{
				txtRecFinger2Path.Text = openFileDlgTemplate.FileName;
			}
		}

		private void btnFinger3_Click(object sender, EventArgs e)
		{
			DialogResult result;
			result = openFileDlgTemplate.ShowDialog();
			if (DialogResult.OK == result)
			{
				txtRecFinger3Path.Text = openFileDlgTemplate.FileName;
			}
		}

		private void btnFinger4_Click(object sender, EventArgs e)
		{
			DialogResult result;
			result = openFileDlgTemplate.ShowDialog();
			if (DialogResult.OK == result)
			{
				txtRecFinger4Path.Text = openFileDlgTemplate.FileName;
			}
		}

		/// <summary>
		/// Text that does not name a BioDataFormat makes the combo fall back to its last item,
		/// which raises this event again with that item.
		/// </summary>
		private void comboBioTemplateFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			BioDataFormat format;
			if (!Enum.TryParse(comboBioTemplateFormat.Text, out format))
			{
				comboBioTemplateFormat.SelectedIndex = comboBioTemplateFormat.Items.Count - 1;
			}
			else
			{
				// The template size box only applies to the ISO FMR and ISO FMC CS formats.
				if (BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_FMR == format || BioDataFormat.RALSALIO_BIO_DATA_FORMAT_ISO_FMC_CS == format)
				{
					numPkSize.Enabled = true;
				}
				else
				{
					numPkSize.Enabled = false;
				}
			}
		}

		#endregion PK File loading

		/// <summary>
		/// The four template paths are cleared before capture so no old file names remain beside a
		/// new result. Multi-finger sensors take the record-based path; all others use DoAcquire.
		/// </summary>
		private void btnAcquire_Click(object sender, EventArgs e)
		{
			txtRecFinger1Path.Text = string.Empty;
			txtRecFinger2Path.Text = string.Empty;
			txtRecFinger3Path.Text = string.Empty;
			txtRecFinger4Path.Text = string.Empty;
			var acquireTask = m_maDevice.HasMultiFingerSensor ? DoAcquireRecord() : DoAcquire();
			// The continuation runs after the task ends and updates the display through Invoke
			// only when a record came back and the call is off the UI thread. A null result from a
			// failed input check is ignored silently.
			acquireTask.ContinueWith(task =>
			{
				var lr = task.Result;
				if (lr != null && InvokeRequired) Invoke(new Action(() => UpdateDisplayedRecords(lr)));
			});
		}

		/// <summary>
		/// Reads every control value on the UI thread before starting the task, so the worker never
		/// touches a control.
		/// </summary>
		private Task<LocalRecord> DoAcquireRecord()
		{
			int templateSize = Convert.ToInt32(numPkSize.Value);
			bool enableConsolidation = checkBoxConsolidation.Checked;
			int timeoutSeconds = Convert.ToInt32(numTimeout.Value);
			var bioParams = GetBioParameters();
			BioDataFormat format;
			// An unparsable format is not an error here; it is sent as BioDataFormat.Unknown.
			if (!Enum.TryParse(comboBioTemplateFormat.Text, out format)) format = BioDataFormat.Unknown;

			BioDataIdentifier[] handIdentifiers;

			if (m_maDevice.HasMultiFingerSensor)
			{

				Hand hand;
				// On a multi-finger sensor the combo holds hand names, and the hand chooses the
				// identifier set. A failed parse returns a task that has already completed with
				// null, which btnAcquire_Click treats as nothing to show.
				if (!Enum.TryParse(comboNumFingers.SelectedItem as string, out hand))
				{
					m_logger.WriteLine(LogLevel.ERROR, "Failed to get the hand side.");
					return Task.FromResult<LocalRecord>(null);
				}

				handIdentifiers = hand.GetWaveHandIdentifiers();
				
			}
			else if (m_maDevice.HasVisionPassSensor)
			{
				// VisionPass capture is a single face item.
				handIdentifiers = new[] {BioDataIdentifier.BIOITEM_TYPE_FACE}.ToArray();
			}
			else
			{
				int numBio;

				if (!int.TryParse(comboNumFingers.SelectedItem as string, out numBio))
				{
					m_logger.WriteLine(LogLevel.ERROR, "Failed to set the number of fingers.");
					return Task.FromResult<LocalRecord>(null);
				}

				// Other sensors read a finger count from the same combo; for example "3" produces
				// three FINGER identifiers.
				handIdentifiers = Enumerable.Repeat(BioDataIdentifier.FINGER, numBio).ToArray();
			}

			return Task.Factory.StartNew(() =>
				m_maDevice.AcquireRecord(handIdentifiers,
					format, templateSize, enableConsolidation, timeoutSeconds, bioParams));

		}

		private Task<LocalRecord> DoAcquire()
		{
			BioDataFormat format;

			int templateSize = Convert.ToInt32(numPkSize.Value);
			bool enableConsolidation = checkBoxConsolidation.Checked;
			int timeoutSeconds = Convert.ToInt32(numTimeout.Value);

			var bioParams = GetBioParameters();

			if (!Enum.TryParse(comboBioTemplateFormat.Text, out format))
			{
				format = BioDataFormat.Unknown;
			}

			// numBiometry starts at NB_BIO_ON_VISIONPASS. Because of the && short-circuit, the
			// combo is parsed only on non-VisionPass devices, so for them the parsed value
			// replaces the default.
			int numBiometry = NB_BIO_ON_VISIONPASS;
			if (!m_maDevice.HasVisionPassSensor &&
			    !int.TryParse(comboNumFingers.SelectedItem as string, out numBiometry))
			{
				m_logger.WriteLine(LogLevel.ERROR, "Failed to set the number of fingers.");
				return Task.FromResult<LocalRecord>(null);
			}

			return Task.Factory.StartNew(() =>
				m_maDevice.Acquire(numBiometry, format, templateSize, enableConsolidation, timeoutSeconds,
					bioParams));
		}

		/// <summary>
		/// Unlike acquisition, enrollment stops with an error when the template format does not
		/// parse, rather than falling back to Unknown.
		/// </summary>
		private void btnEnroll_Click(object sender, EventArgs e)
		{
			BioDataFormat format;

			txtRecFinger1Path.Text = string.Empty;
			txtRecFinger2Path.Text = string.Empty;
			txtRecFinger3Path.Text = string.Empty;
			txtRecFinger4Path.Text = string.Empty;

			if (!Enum.TryParse(comboBioTemplateFormat.Text, out format))
			{
				m_logger.WriteLine(LogLevel.ERROR, "Failed to set the template format.");
				return;
			}

			int templateSize = Convert.ToInt32(numPkSize.Value);
			int timeoutSeconds = Convert.ToInt32(numTimeout.Value);
			BioParameters bioParams = GetBioParameters();

			// The record to enroll is built from the bio manager fields before the sensor-specific
			// setup; on a multi-finger sensor it also gets the selected hand.
			LocalRecord lr = GetBioManagerRecord();

			int numBiometry=0;
			if (m_maDevice.HasMultiFingerSensor)
			{
				// Multi-finger sensors use the fixed per-hand count and ignore any number in the
				// combo, which holds a hand name here.
				numBiometry = NB_BIO_PER_HAND_ON_WAVE;


				Hand hand;
				if (!Enum.TryParse(comboNumFingers.SelectedItem as string, out hand))
				{
					m_logger.WriteLine(LogLevel.ERROR, "Failed to get the hand side.");
					return;
				}

				lr.SelectedHand = hand;

			}
			else if(m_maDevice.HasVisionPassSensor)
			{
				numBiometry = NB_BIO_ON_VISIONPASS;
			}
			else if(!int.TryParse(comboNumFingers.SelectedItem as string, out numBiometry))
			{
				m_logger.WriteLine(LogLevel.ERROR, "Failed to set the number of fingers.");
				return;
			}

			// lr is captured by the lambda and replaced in the continuation by the record Enroll
			// returns. The UI is touched only through Invoke.
			Task.Factory.StartNew(() => 
				m_maDevice.Enroll(lr, format, templateSize, numBiometry, timeoutSeconds, bioParams))
				.ContinueWith(task =>
				{
					lr = task.Result;
					if (lr == null || !InvokeRequired)
					{
						return;
					}
					Invoke(new Action(() => UpdateDisplayedRecords(lr)));//Update the projected record
					// The identifier goes into listTerminal only when the returned record has a
					// DatabaseIndex; a record enrolled without being stored on the terminal is
					// only displayed.
					if (!lr.DatabaseIndex.HasValue)
					{
						return;
					}
					listTerminal.Invoke(new Action(() => listTerminal.Items.Add(lr.Identifier)));//Add the user to the terminal if it went OK
				});
		}

		/// <summary>
		/// Verification compares the record built from the bio manager fields with a new capture,
		/// using the threshold and timeout read before the task starts. The task's result is not
		/// handled here.
		/// </summary>
		private void btnVerify_Click(object sender, EventArgs e)
		{
			LocalRecord referenceRecord = GetBioManagerRecord();
			int matchThreshold = Convert.ToInt32(numMatchThreshold.Value);
			int timeoutSeconds = Convert.ToInt32(numTimeout.Value);
			BioParameters bioParams = GetBioParameters();

			Task.Factory.StartNew(() => 
				m_maDevice.Verify(referenceRecord, matchThreshold, timeoutSeconds, bioParams));
		}

		/// <summary>
		/// Identification needs no reference record: the terminal matches a capture using the
		/// threshold and timeout read on the UI thread.
		/// </summary>
		private void btnIdentify_Click(object sender, EventArgs e)
		{
			int matchThreshold = Convert.ToInt32(numMatchThreshold.Value);
			int timeoutSeconds = Convert.ToInt32(numTimeout.Value);
			BioParameters bioParams = GetBioParameters();

			Task.Factory.StartNew(() => 
				m_maDevice.Identify(matchThreshold, timeoutSeconds, bioParams));
		}

		/// <summary>
		/// Acts only when the selection parses as a Hand, which happens on multi-finger sensors. It
		/// then mirrors that hand's first four identifiers into the four bio ID combos. Fewer than
		/// four identifiers would make the indexing throw.
		/// </summary>
		private void comboNumFingers_SelectedIndexChanged(object sender, EventArgs e)
		{
			Hand hand;
			if (!Enum.TryParse(comboNumFingers.SelectedItem as string, out hand))
			{
				return;
			}
			var handIdentifiers = hand.GetWaveHandIdentifiers();

			comboBioId1.SelectedIndex = ExtensionMethods.GetIndex(handIdentifiers[0]);
			comboBioId2.SelectedIndex = ExtensionMethods.GetIndex(handIdentifiers[1]);
			comboBioId3.SelectedIndex = ExtensionMethods.GetIndex(handIdentifiers[2]);
			comboBioId4.SelectedIndex = ExtensionMethods.GetIndex(handIdentifiers[3]);
		}
		#endregion Bio Functions

		#region Handle Events
		/// <summary>
		/// Capture events can arrive off the UI thread. Each handler then re-enters itself through
		/// Invoke and returns, so control updates happen only on the UI thread.
		/// </summary>
		private void OnCaptureStatusEvent(object sender, ValsaRenDevice.CaptureStatusEventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new Action(() => OnCaptureStatusEvent(sender, e)));
				return;
			}

			textBioPositionMessage.Text = e.PositionMessage;
		}

		private void OnCaptureProgressEvent(object sender, ValsaRenDevice.CaptureProgressEventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new Action(() => OnCaptureProgressEvent(sender, e)));
				return;
			}

			txtBioFingerIndex.Text = e.FingerIndex.ToString();
			txtBioCaptureIndex.Text = e.CaptureIndex.ToString();
		}

		private void OnCaptureQualityEvent(object sender, ValsaRenDevice.CaptureQualityEventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new Action(() => OnCaptureQualityEvent(sender, e)));
				return;
			}

			// Quality is clamped into the progress bar's range before being assigned, because
			// assigning an out-of-range Value throws. For example, with a range of 0 to 100, a
			// quality of 120 shows as 100 and -5 shows as 0.
			int progressBarValue = e.Quality;

			if (progressBarValue < progressBarQuality.Minimum)
				progressBarValue = progressBarQuality.Minimum;

			if (progressBarValue > progressBarQuality.Maximum)
				progressBarValue = progressBarQuality.Maximum;

			progressBarQuality.Value = progressBarValue;
		}


		/// <summary>
		/// Off the UI thread this handler re-invokes itself; on the UI thread it does nothing
		/// further.
		/// </summary>
		private void OnCaptureImageEvent(object sender, ValsaRenDevice.CaptureImageEventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new Action(() => OnCaptureImageEvent(sender, e)));
			}
		}

		private void OnCaptureConsolidation(object sender, ValsaRenDevice.CaptureConsolidationEventArgs e)
		{
			if (InvokeRequired)
			{
				Invoke(new Action(() => OnCaptureConsolidation(sender, e)));
			}
		}
		#endregion Handle Events

		#region Database Proxy
		/// <summary>
		/// An identifier of blank or whitespace-only text keeps Add Record disabled, so a record
		/// can never be added without an ID.
		/// </summary>
		private void txtDbRecId_TextChanged(object sender, EventArgs e)
		{
			btnAddRecord.Enabled = !string.IsNullOrWhiteSpace(txtDbRecId.Text);
		}

		/// <summary>
		/// The database template buttons share openFileDlgTemplate with the bio page buttons and
		/// fill their own path boxes only on OK.
		/// </summary>
		private void btnDbFinger1_Click(object sender, EventArgs e)
		{
			if(DialogResult.OK==openFileDlgTemplate.ShowDialog())
				txtDbFinger1Path.Text = openFileDlgTemplate.FileName;
		}

		private void btnDbFinger2_Click(object sender, EventArgs e)
		{
			if (DialogResult.OK == openFileDlgTemplate.ShowDialog())
				txtDbFinger2Path.Text = openFileDlgTemplate.FileName;
		}

		/// <summary>
		/// The duress button fills the third path box.
		/// </summary>
		private void btnDbFingerDuress_Click(object sender, EventArgs e)
		{
			if (DialogResult.OK == openFileDlgTemplate.ShowDialog())
				txtDbFinger3Path.Text = openFileDlgTemplate.FileName;
		}

		private void btnDbFinger4_Click(object sender, EventArgs e)
		{
			if (DialogResult.OK == openFileDlgTemplate.ShowDialog())
				txtDbFinger4Path.Text = openFileDlgTemplate.FileName;
		}

        /// <summary>
        /// Removing a name that is not in the table leaves it unchanged; the grid is redrawn from
        /// the table either way.
        /// </summary>
        private void btnUserDataRemove_Click(object sender, EventArgs e)
        {
            m_recordUserDataTable.Remove(txtUserDataName.Text);
            UpdateDataGrid(dataGridViewUserData, m_recordUserDataTable);
        }

        private void btnUserDataAdd_Click(object sender, EventArgs e)
        {
            // The existing key is removed first because Add throws on a duplicate key. This makes
            // Add behave as insert-or-replace: for example, adding "dept" twice keeps only the
            // second value.
            if (m_recordUserDataTable.ContainsKey(txtUserDataName.Text))
            {
                m_recordUserDataTable.Remove(txtUserDataName.Text);
            }
            m_recordUserDataTable.Add(txtUserDataName.Text, txtUserDataValue.Text);
            UpdateDataGrid(dataGridViewUserData, m_recordUserDataTable);
        }
        private void dataGridViewUserData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Loads the current row's name and value back into the edit boxes, so a double-click
            // followed by Add replaces that entry.
            txtUserDataName.Text = (string)dataGridViewUserData.CurrentRow.Cells[0].Value;
            txtUserDataValue.Text = (string)dataGridViewUserData.CurrentRow.Cells[1].Value;
        }

        private void btnAddRecord_Click(object sender, EventArgs e)
		{
			// The record sent to the device is built from the Database Proxy fields; the local
			// list and form change only if the device accepts it.
			LocalRecord lr = GetDatabaseProxyRecord();

			if (m_maDevice.AddRecord(lr))
			{
				//Add it to our internal database for easy management
				if (!listLocal.Items.Contains(txtDbRecId.Text))
					listLocal.Items.Add(txtDbRecId.Text);

				//Clear text fields so the user doesn't accidentally create a bunch of duplicates
				txtDbRecId.Text = string.Empty;
				txtDbFirstName.Text = string.Empty;
				txtDbLastName.Text = string.Empty;
				txtDbFinger1Path.Text = string.Empty;
				txtDbFinger2Path.Text = string.Empty;
				txtDbFinger3Path.Text = string.Empty;
				txtDbFinger4Path.Text = string.Empty;
                // A fresh dictionary replaces the old table, so custom data from the added record
                // does not carry over to the next one.
                m_recordUserDataTable = new Dictionary<string, string>();
                UpdateDataGrid(dataGridViewUserData, m_recordUserDataTable);
            }
		}
        private void btnGetRecord_Click(object sender, EventArgs e)
        {
            // Exactly one local record must be selected; any other count only logs a message and
            // returns.
            if (listLocal.SelectedItems.Count != 1)
            {
                m_logger.WriteLine(LogLevel.ALWAYS, "Please select a single local user for this action.", Color.DarkRed);
                return;
            }

            // The tab switches to the user record page only when UpdateDisplayedRecords reports
            // that it could show the fetched record.
            if (UpdateDisplayedRecords(m_maDevice.GetRecord(listLocal.SelectedItem as string)))
            {
                tabController.SelectedTab = pageUserRecord;
                return;
            }

            m_logger.WriteLine(LogLevel.ERROR, "Failed to retrieve the requested user.");
        }

		private void btnRemoveRecord_Click(object sender, EventArgs e)
		{
			// The selection is copied with ToArray first, because removing items while enumerating
			// SelectedItems would change that collection mid-loop. Only records the device reports
			// as removed leave the list.
			foreach (string SelectedItem in listLocal.SelectedItems.OfType<string>().ToArray())
			{
				if(m_maDevice.RemoveRecord(SelectedItem))
				{
					listLocal.Items.Remove(SelectedItem);
				}
			}
		}

		/// <summary>
		/// A path already in the text box preselects the dialog's file. After loading, listLocal is
		/// rebuilt from the device's record ID list and not merged.
		/// </summary>
		private void btnMassLoad_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrWhiteSpace(txtMassLoadConfigPath.Text))
				openFileDlgRecordSet.FileName = txtMassLoadConfigPath.Text;

			if (DialogResult.OK == openFileDlgRecordSet.ShowDialog())
			{
				txtMassLoadConfigPath.Text = openFileDlgRecordSet.FileName;
				m_maDevice.MassLoad(txtMassLoadConfigPath.Text);
				listLocal.Items.Clear();
				listLocal.Items.AddRange(m_maDevice.GetRecordIdList());
			}
		}

		/// <summary>
		/// Same preselect-and-confirm flow as mass load. Only the chosen path is kept in the text
		/// box; the list is not touched.
		/// </summary>
		private void btnMassSave_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrWhiteSpace(txtMassSaveConfigPath.Text))
				saveFileDlgRecordSet.FileName = txtMassSaveConfigPath.Text;

			if (DialogResult.OK == saveFileDlgRecordSet.ShowDialog())
			{
				txtMassSaveConfigPath.Text = saveFileDlgRecordSet.FileName;
				m_maDevice.MassSave(txtMassSaveConfigPath.Text);	
			}
		}

		#endregion Database Proxy

		#region User Management

		private void btnCreateDb_Click(object sender, EventArgs e)
		{
			// The stored flag tracks whether a database exists, and UpdateDatabaseProxyActions
			// reads it to enable the matching buttons.
			m_deviceDatabaseExists = m_maDevice.CreateDatabase();
			UpdateDatabaseProxyActions();
		}

		private void btnDestroyDb_Click(object sender, EventArgs e)
		{
			// The out parameter updates the same existence flag, so the proxy actions reflect the
			// outcome of a destroy, whether it succeeded or not.
			m_maDevice.DestroyDatabase(out m_deviceDatabaseExists);
			UpdateDatabaseProxyActions();
		}

		private void btnEraseDb_Click(object sender, EventArgs e)
		{
			// On success the terminal list is emptied to match; on failure it is left as it was.
			if (m_maDevice.EraseDatabase())
			{
				listTerminal.Items.Clear();
				UpdateRetrieveUserButtonState();
			}
		}

		private void btnAddUsers_Click(object sender, EventArgs e)
		{
			// On success, IDs from the device's record ID list are merged into listTerminal,
			// skipping ones already shown, so repeated adds create no duplicates.
			if (m_maDevice.AddUsers())
			{
				foreach(string recordId in m_maDevice.GetRecordIdList())
					if (!listTerminal.Items.Contains(recordId))
						listTerminal.Items.Add(recordId);

				UpdateRetrieveUserButtonState();
			}
			else
			{
				//Leave list in sync
				btnRetrieveAllUserIDs_Click(sender, e);
			}
		}

		private void btnRemoveUsers_Click(object sender, EventArgs e)
		{
			// The selection is copied before the device call so the same IDs can be removed from
			// the list afterwards.
			string[] selectedItems = listTerminal.SelectedItems.OfType<string>().ToArray();

			if (m_maDevice.RemoveUsers(selectedItems))
			{
				foreach (string SelectedItem in selectedItems)
				{
					listTerminal.Items.Remove(SelectedItem);
				}
				UpdateRetrieveUserButtonState();
			}
			else
			{
				//Leave list in sync
				btnRetrieveAllUserIDs_Click(sender, e);
			}

		}

		private void btnUpdateTerminal_Click(object sender, EventArgs e)
		{
			// On success the terminal list is replaced with the device's record ID list; on
			// failure it is reloaded from the terminal.
			if (m_maDevice.UpdateTerminal())
			{
				//Resync the list after an image update
				string[] recordIDs = m_maDevice.GetRecordIdList();
				listTerminal.Items.Clear();
				listTerminal.Items.AddRange(recordIDs);
			}
			else
			{
				//Leave list in sync
				btnRetrieveAllUserIDs_Click(sender, e);
			}
		}

		private void btnUpdatePublic_Click(object sender, EventArgs e)
		{
			// Sends the public-field update; no list is refreshed afterwards.
			m_maDevice.UpdatePublicFields();
		}

		/// <summary>
		/// Both the list reload and the resync after failed add, remove and update operations use
		/// this handler, so the terminal list is rebuilt from the terminal's own ID list.
		/// </summary>
		private void btnRetrieveAllUserIDs_Click(object sender, EventArgs e)
		{
			listTerminal.Items.Clear();
			listTerminal.Items.AddRange(m_maDevice.RetrieveAllUserIDs());
			UpdateRetrieveUserButtonState();
		}

		private void btnRetrieveUsers_Click(object sender, EventArgs e)
		{
			string[] selectedItems;
			// With nothing selected, every ID shown in listTerminal is retrieved. listLocal is
			// then rebuilt from the device's record ID list.
			if (listTerminal.SelectedItems.Count == 0)
			{
				selectedItems = listTerminal.Items.OfType<string>().ToArray();
			}
			else
			{
				selectedItems = listTerminal.SelectedItems.OfType<string>().ToArray();
			}

			m_maDevice.RetrieveUsers(selectedItems);
			listLocal.Items.Clear();
			listLocal.Items.AddRange(m_maDevice.GetRecordIdList());
		}

        /// <summary>
        /// Keeps min ≤ max: for example, raising the minimum to 10 while the maximum is 5 raises
        /// the maximum to 10. The change event then raised on the maximum finds nothing to correct,
        /// so the two handlers do not loop.
        /// </summary>
        private void numLogIdMin_ValueChanged(object sender, EventArgs e)
        {
            numLogIdMax.Value = Math.Max(numLogIdMax.Value, numLogIdMin.Value);
        }

        /// <summary>
        /// The mirror rule applies here: lowering the maximum to 3 while the minimum is 10 pulls
        /// the minimum down to 3.
        /// </summary>
        private void numLogIdMax_ValueChanged(object sender, EventArgs e)
        {
            numLogIdMin.Value = Math.Min(numLogIdMax.Value, numLogIdMin.Value);
        }
        #endregion User Management
    }
}
