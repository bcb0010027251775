/*
 * Windows Forms handlers that check hexadecimal key text typed into the form and convert it to
 * bytes. They pass those bytes to m_maDevice to add Mifare, DESFire, SEOS, AES and RSA keys, and
 * put the returned int in a label. Other handlers reset chosen contactless key types, retrieve,
 * store and delete local access schedules by a numeric id, show text with optional colours and
 * font size, and read keypad input. Every add handler that fails a check logs through m_logger and
 * returns before m_maDevice is called. The TextChanged handlers only recolour the text, and the
 * matching Add handler repeats the same check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Ralsalio.ValsaRen.Maci;
using System.Security.Cryptography;

namespace GarnoTra
{
    public partial class FormMath : Form
    {

        /// <summary>
        /// The radioKeyPlus choice sets two things: the bound passed to HexadecimalCheck for both
        /// keys (AES128_KEY_SIZE or CRYPTO1_KEY_SIZE) and the cipher. Size is passed as both
        /// minimum and maximum, so key A and key B must each meet that single bound.
        /// </summary>
        private void btnKeyAddMifare_Click(object sender, EventArgs e)
        {
            // Check input
            int size = radioKeyPlus.Checked ? AES128_KEY_SIZE : CRYPTO1_KEY_SIZE;
            if ((!HexadecimalCheck(txtKeyMifareA.Text, size, size) ||
                (!HexadecimalCheck(txtKeyMifareB.Text, size, size))))
            {
                m_logger.WriteLine(LogLevel.ERROR, "Invalid Mifare keys entered.");

                return;
            }

            // Convert control type panel UI to device cipher algo
            uint sector = decimal.ToUInt32(numKeyMifareSector.Value);
            // This test is the same as the one that picked the size above, so the key length and
            // the algorithm always agree.
            ContactlessCipherAlgo cipher = radioKeyPlus.Checked ? ContactlessCipherAlgo.AES : ContactlessCipherAlgo.ALGO_CRYPTO1;
            byte[] keyA = Tools.HexadecimalStringToByteArray(txtKeyMifareA.Text);
            byte[] keyB = Tools.HexadecimalStringToByteArray(txtKeyMifareB.Text);

            // The start date, end date and version come from helpers shared with the DESFire, AES
            // and RSA add handlers.
            int storedAmount = m_maDevice.AddMifareKey(
                sector,
                cipher,
                keyA,
                keyB,
                this.GetKeyStartDate(),
                this.GetKeyEndDate(),
                this.GetKeyVersion()
            );

            lblKeyNbMifare.Text = storedAmount.ToString();

         }

        private void btnKeyLoadMifare_Click(object sender, EventArgs e)
        {
            m_maDevice.LoadMifareKeys();

            // The label is set to "0" after loading, not to a value from the device, because the
            // result of LoadMifareKeys is not used here.
            lblKeyNbMifare.Text = "0";

        }

        private void txtKeyDesfireKey_TextChanged(object sender, EventArgs e)
        {
            // A bound of 16 for both minimum and maximum makes any other input turn red. The Add
            // button stays usable, and btnKeyAddDesfire_Click checks the text again.
            if (!HexadecimalCheck(txtKeyDesfireKey.Text, 16, 16))
            {
                txtKeyDesfireKey.ForeColor = Color.Red;
            }
            else
            {
                txtKeyDesfireKey.ForeColor = System.Drawing.SystemColors.WindowText;
            }
        }

        private void radioKeyDesfire3DES_CheckedChanged(object sender, EventArgs e)
        {
            // Together with the AES handler below, this keeps the two cipher radios mutually
            // exclusive. For example, checking 3DES while AES is checked finds both true and
            // unchecks AES.
            if (radioKeyDesfire3DES.Checked && radioKeyDesfireAES.Checked)
            { 
                radioKeyDesfireAES.Checked = false;
            }

        }

        private void radioKeyDesfireAES_CheckedChanged(object sender, EventArgs e)
        {
            if (radioKeyDesfire3DES.Checked && radioKeyDesfireAES.Checked)
            {
                radioKeyDesfire3DES.Checked = false;
            }

        }

        private void btnKeyAddDesfire_Click(object sender, EventArgs e)
        {
            // Check the KeyId
            DesfireKeyId keyId;
            // If nothing is selected, or the item is not a string, the cast gives null, TryParse
            // returns false, and the handler logs and returns. Enum.TryParse also accepts numeric
            // strings.
            if (!Enum.TryParse(comboKeyDesfireId.SelectedItem as string, out keyId))
            {
                m_logger.WriteLine(LogLevel.ERROR, "Failed to convert selection to a valid DesfireKeyId.");
                return;
            }

            // Check input
            if (!HexadecimalCheck(txtKeyDesfireKey.Text, 16, 16))
            {
                m_logger.WriteLine(LogLevel.ERROR, "Invalid DesFire key entered.");

                return;
            }

            // Convert control type panel UI to device cipher algo
            ContactlessCipherAlgo cipher = radioKeyDesfireAES.Checked ? ContactlessCipherAlgo.AES : ContactlessCipherAlgo.TRIPLE_DES;
            byte[] key = Tools.HexadecimalStringToByteArray(txtKeyDesfireKey.Text);

            int storedAmount = m_maDevice.AddDesfireKey(
                cipher,
                keyId,
                key,
                this.GetKeyStartDate(),
                this.GetKeyEndDate(),
                this.GetKeyVersion()
            );

            lblKeyNbDesfire.Text = storedAmount.ToString();

        }

        private void btnKeyLoadDesfire_Click(object sender, EventArgs e)
        {
            m_maDevice.LoadDesfireKeys();

            lblKeyNbDesfire.Text = "0";

        }

        private void txtKeySEOSKey_TextChanged(object sender, EventArgs e)
        {
            if (!HexadecimalCheck(txtKeySEOSKey.Text, AES128_KEY_SIZE, AES128_KEY_SIZE))
            {
                txtKeySEOSKey.ForeColor = Color.Red;
            }
            else
            {
                txtKeySEOSKey.ForeColor = System.Drawing.SystemColors.WindowText;
            }

        }

        private void btnKeyAddSEOS_Click(object sender, EventArgs e)
        {
            // Check the KeyId
            SeosKeyId keyId;
            // The SEOS id is parsed the same way as the DESFire id, so an empty selection is
            // logged and rejected.
            if (!Enum.TryParse(comboKeySEOSId.SelectedItem as string, out keyId))
            {
                m_logger.WriteLine(LogLevel.ERROR, "Failed to convert selection to a valid SeosKeyId.");
                return;
            }

            // Check input
            if (!HexadecimalCheck(txtKeySEOSKey.Text, AES128_KEY_SIZE, AES128_KEY_SIZE))
            {
                m_logger.WriteLine(LogLevel.ERROR, "Invalid SEOS key entered.");

                return;
            }

            // SEOS keys are always AES, and AddSEOSKey is called without a key version.
            ContactlessCipherAlgo cipher = ContactlessCipherAlgo.AES;
            byte[] key = Tools.HexadecimalStringToByteArray(txtKeySEOSKey.Text);

            int storedAmount = m_maDevice.AddSEOSKey(
                cipher,
                keyId,
                key,
                this.GetKeyStartDate(),
                this.GetKeyEndDate()
            );

            lblKeyNbSEOS.Text = storedAmount.ToString();
        }

        private void btnKeyLoadSEOS_Click(object sender, EventArgs e)
        {
            m_maDevice.LoadSEOSKeys();
            lblKeyNbSEOS.Text = "0";
        }

        private void txtAesValue_TextChanged(object sender, EventArgs e)
        {
            if (!HexadecimalCheck(txtAesValue.Text, AES128_KEY_SIZE, AES128_KEY_SIZE))
            {
                txtAesValue.ForeColor = Color.Red;
            }
            else
            {
                txtAesValue.ForeColor = System.Drawing.SystemColors.WindowText;
            }
        }

        private void btnKeyAddAES_Click(object sender, EventArgs e)
        {
            AesKeyId aesKeyId;
            if (!Enum.TryParse(comboKeyAesId.SelectedItem as string, out aesKeyId))
            {
                m_logger.WriteLine(LogLevel.ERROR, "Failed to convert selection to a valid AesKeyId.");
                return;
            }

            uint slotId;
            // Only AesKeyId.AES is mapped, to slot 20. Any other parsed id is logged and rejected
            // before the key text is checked.
            switch (aesKeyId)
            {
                case AesKeyId.AES:
                    slotId = 20;
                    break;
                default:
                    m_logger.WriteLine(LogLevel.ERROR, $"Unknown or unsupported Aes Key Id: {aesKeyId}.");
                    return;
            }

            // Check input
            if (!HexadecimalCheck(txtAesValue.Text, AES128_KEY_SIZE, AES128_KEY_SIZE))
            {
                m_logger.WriteLine(LogLevel.ERROR, "Invalid AES key entered.");

                return;
            }

            byte[] aesValue = Tools.HexadecimalStringToByteArray(txtAesValue.Text);

            int storedAmount = m_maDevice.AddAesKey(
                slotId,
                aesValue,
                GetKeyStartDate(),
                GetKeyEndDate(),
                GetKeyVersion()
            );

            lblKeyNbAes.Text = storedAmount.ToString();
        }

        private void btnKeyLoadAES_Click(object sender, EventArgs e)
        {
            m_maDevice.LoadAesKeys();
            lblKeyNbAes.Text = "0";
        }

        private void txtKeyRSAPrivate_TextChanged(object sender, EventArgs e)
        {
            // The private key is accepted within the bounds 64 to RSA1024_KEY_SIZE.
            if (!HexadecimalCheck(txtKeyRSAPrivate.Text, 64, RSA1024_KEY_SIZE))
            {
                txtKeyRSAPrivate.ForeColor = Color.Red;
            }
            else
            {
                txtKeyRSAPrivate.ForeColor = System.Drawing.SystemColors.WindowText;
            }
        }

        private void txtKeyRSAPublic_TextChanged(object sender, EventArgs e)
        {
            // The public key has a lower bound of 1 and the same upper bound.
            if (!HexadecimalCheck(txtKeyRSAPublic.Text, 1, RSA1024_KEY_SIZE))
            {
                txtKeyRSAPublic.ForeColor = Color.Red;
            }
            else
            {
                txtKeyRSAPublic.ForeColor = System.Drawing.SystemColors.WindowText;
            }
        }

        private void txtKeyRSAModulo_TextChanged(object sender, EventArgs e)
        {
            // The modulus must meet RSA1024_KEY_SIZE exactly.
            if (!HexadecimalCheck(txtKeyRSAModulo.Text, RSA1024_KEY_SIZE, RSA1024_KEY_SIZE))
            {
                txtKeyRSAModulo.ForeColor = Color.Red;
            }
            else
            {
                txtKeyRSAModulo.ForeColor = System.Drawing.SystemColors.WindowText;
            }
        }

        private void btnKeyAddRSA_Click(object sender, EventArgs e)
        {
            // The index is read before validation but is used only after all three checks pass.
            uint index = decimal.ToUInt32(numKeyRSAIndex.Value);
            // These bounds repeat the three TextChanged handlers above and must be kept in step
            // with them, or the colour feedback will disagree with what Add accepts.
            if (!HexadecimalCheck(txtKeyRSAPrivate.Text, 64, RSA1024_KEY_SIZE) ||
                !HexadecimalCheck(txtKeyRSAPublic.Text, 1, RSA1024_KEY_SIZE) ||
                !HexadecimalCheck(txtKeyRSAModulo.Text, RSA1024_KEY_SIZE, RSA1024_KEY_SIZE))
            {
                m_logger.WriteLine(LogLevel.ERROR, "Invalid RSA key entered.");

                return;
            }

            byte[] privateKey = Tools.HexadecimalStringToByteArray(txtKeyRSAPrivate.Text);
            byte[] publicKey = Tools.HexadecimalStringToByteArray(txtKeyRSAPublic.Text);
            byte[] rsaModulo = Tools.HexadecimalStringToByteArray(txtKeyRSAModulo.Text); 
            
            int storedAmount = m_maDevice.AddRsaKey(
                index,
                privateKey,
                publicKey,
                rsaModulo,
                this.GetKeyStartDate(),
                this.GetKeyEndDate(),
                this.GetKeyVersion()
            );

            lblKeyNbRSA.Text = storedAmount.ToString();

        }

        private void btnKeyLoadRSA_Click(object sender, EventArgs e)
        {
            m_maDevice.LoadRsaKeys();

            lblKeyNbRSA.Text = "0";
        }

        private void btnKeyResetContactless_Click(object sender, EventArgs e)
        {
            // Each selected entry is parsed separately. Entries that fail to parse are logged as
            // warnings and dropped, and the rest are still reset. With no selection, an empty
            // array is passed.
            List<ContactlessKeysType> keysToReset = new List<ContactlessKeysType>();
            foreach (string keyType in listKeyResetKeys.SelectedItems)
            {
                ContactlessKeysType keysTypeValue;
                if (Enum.TryParse(keyType, out keysTypeValue))
                {
                    keysToReset.Add(keysTypeValue);
                }
                else
                {
                    string message = string.Format("{0} did not resolve to a valid ContactlessKeysType, removing from list.", keyType);
                    m_logger.WriteLine(LogLevel.WARNING, message);
                }
            }

            m_maDevice.ResetContactlessKeys(keysToReset.ToArray());
        }

        private uint GetAccessScheduleId()
        {
            // Casting the decimal spinner value to uint drops any fractional part.
            return (uint)numAccessId.Value;
        }

        private void numAccessId_ValueChanged(object sender, EventArgs e)
        {
            // Both buttons are enabled only for values strictly between Minimum and Maximum. With
            // a Minimum of 0 and a Maximum of 100, only 1 to 99 enable them.
            // txtAccessName_TextChanged also sets btnAccessStore.Enabled, so whichever handler
            // runs last decides its state.
            if (numAccessId.Value <= numAccessId.Minimum || numAccessId.Value >= numAccessId.Maximum)
            {
                btnAccessDelete.Enabled = false;
                btnAccessStore.Enabled = false;
                return;
            }
            else
            {
                btnAccessDelete.Enabled = true;
                btnAccessStore.Enabled = true;
            }

        }

        private void btnAccessSchedRetrieve_Click(object sender, EventArgs e)
        {
            // When null is returned, the name and the three lists keep their current contents.
            LocalAccessSchedule schedule = m_maDevice.RetrieveAccessSchedule(GetAccessScheduleId());

            if (schedule != null)
            {
                txtAccessName.Text = schedule.Name;

                // Each list is cleared before it is refilled, so selections from an earlier
                // schedule do not remain. Values from AuthorizedCollection are used directly as
                // list positions.
                listAccessWeekDays.SelectedIndices.Clear();
                foreach (int day in schedule.WeekDays.AuthorizedCollection)
                {
                    listAccessWeekDays.SelectedIndices.Add(day);
                }

                listAccessSaturday.SelectedIndices.Clear();
                foreach (int hour in schedule.Saturday.AuthorizedCollection)
                {
                    listAccessSaturday.SelectedIndices.Add(hour);
                }

                listAccessSunday.SelectedIndices.Clear();
                foreach (int hour in schedule.Sunday.AuthorizedCollection)
                {
                    listAccessSunday.SelectedIndices.Add(hour);
                }
            }
        }

        private void btnAccessSchedStore_Click(object sender, EventArgs e)
        {
            // Selected positions become the int lists for the schedule. This is the reverse of the
            // mapping used when retrieving, so the list item order must match the schedule's day
            // and hour numbering.
            List<int> weekIndices = listAccessWeekDays.SelectedIndices.OfType<int>().ToList();
            List<int> weekendSaturdayIndices = listAccessSaturday.SelectedIndices.OfType<int>().ToList();
            List<int> weekendSundayIndices = listAccessSunday.SelectedIndices.OfType<int>().ToList();

            LocalAccessSchedule schedule = new LocalAccessSchedule(
                txtAccessName.Text,
                weekIndices,
                weekendSaturdayIndices,
                weekendSundayIndices);

            m_maDevice.StoreAccessSchedule(GetAccessScheduleId(), schedule);
        }

        private void btnAccessSchedDelete_Click(object sender, EventArgs e)
        {
            m_maDevice.DeleteAccessSchedule(GetAccessScheduleId());
        }

        private void txtAccessName_TextChanged(object sender, EventArgs e)
        {
            // Schedule name is required before storing it.
            btnAccessStore.Enabled = !string.IsNullOrEmpty(txtAccessName.Text);
        }

        private void btnDisplayMessage_click(object sender, EventArgs e)
        {
            uint posX = Convert.ToUInt32(numHorizontalPosition.Value);
            uint posY = Convert.ToUInt32(numVerticalPosition.Value);
            string message = txtDisplayMessage.Text;
            uint time = Convert.ToUInt32(numDisplayTime.Value);
            uint? bgColor = null;
            uint? txtColor = null;
            uint? fontSize = null;

            // A negative spinner value means "not set" and leaves the option null. Zero is a valid
            // colour.
            if (numBgColor.Value >= 0)
            {
                bgColor = Convert.ToUInt32(numBgColor.Value);
            }
            if (numTextColor.Value >= 0)
            {
                txtColor = Convert.ToUInt32(numTextColor.Value);
            }
            // For font size only values above zero are sent, so 0 means "not set".
            if (numFontSize.Value > 0)
            {
                fontSize = Convert.ToUInt32(numFontSize.Value);
            }

            m_maDevice.DisplayText(posX, posY, time, message, bgColor, txtColor, fontSize);
        }

        private void numBgColor_ValueChanged(object sender, EventArgs e)
        {
            // Set colours are shown in hexadecimal and previewed through Tools.FromRGB. A negative
            // value switches back to grey decimal and a transparent preview, which matches the
            // null case in btnDisplayMessage_click.
            if(numBgColor.Value >= 0)
            {
                numBgColor.Hexadecimal = true;
                numBgColor.ForeColor = SystemColors.WindowText;
                colorBoxBackground.BackColor = Tools.FromRGB(Convert.ToInt32(numBgColor.Value));
            }
            else
            {
                numBgColor.Hexadecimal = false;
                numBgColor.ForeColor = SystemColors.GrayText;
                colorBoxBackground.BackColor = Color.Transparent;
            }
        }

        private void numTextColor_ValueChanged(object sender, EventArgs e)
        {
            // This mirrors numBgColor_ValueChanged for the text colour and its preview box.
            if (numTextColor.Value >= 0)
            {
                numTextColor.Hexadecimal = true;
                numTextColor.ForeColor = SystemColors.WindowText;
                colorBoxText.BackColor = Tools.FromRGB(Convert.ToInt32(numTextColor.Value));
            }
            else
            {
                numTextColor.Hexadecimal = false;
                numTextColor.ForeColor = SystemColors.GrayText;
                colorBoxText.BackColor = Color.Transparent;
            }
        }

        private void numFontSize_ValueChanged(object sender, EventArgs e)
        {
            // Values 1 to 8 jump to 10 and 9 jumps to 0, so sizes below 10 cannot be kept.
            // Stepping up from 0 gives 1, which becomes 10, and stepping down from 10 gives 9,
            // which becomes 0. Setting Value here raises ValueChanged again, and that second pass
            // sees 10 or 0 and only updates the colour.
            if( 0 < numFontSize.Value && numFontSize.Value< 9)
            {
                numFontSize.Value = 10;
            }
            else if(numFontSize.Value == 9)
            {
                numFontSize.Value = 0;
            }

            // Grey text marks 0, the value for which no font size is sent.
            if (numFontSize.Value == 0)
            {
                numFontSize.ForeColor = SystemColors.GrayText;
            }
            else
            {
                numFontSize.ForeColor = SystemColors.WindowText;
            }
        }

        private void btnReadKeypad_Click(object sender, EventArgs e)
        {
            uint timeout = Convert.ToUInt32(numUserInputTimeout.Value);
            UserKeyboardType? keypadType = null;
            UserKeyboardType keypad;
            // If the selection does not parse, keypadType stays null and null is passed on.
            if(Enum.TryParse(comboKeyboard.SelectedItem as string, out keypad))
            {
                keypadType = keypad;
            }
            // The string returned by ReadKeypad is shown directly as the user input.
            lblUserInput.Text = m_maDevice.ReadKeypad(timeout, keypadType, textLine1.Text, textLine2.Text, textLine3.Text);
        }

        protected override void Dispose(bool disposing)
        {
            // Preferences are saved and m_maDevice is disposed only when disposing is true and
            // components is not null. base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                SavePreferences();
                components.Dispose();
                m_maDevice.Dispose();
            }
            base.Dispose(disposing);

        }
    }
}
