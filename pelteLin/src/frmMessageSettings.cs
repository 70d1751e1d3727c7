/*
 * Shows the stored SMS settings for editing and saves them back through SettingsDAL. On Load, the
 * saved values fill the controls. Setting the checkbox there can raise CheckedChanged, which
 * enables or disables the message group box. Save gathers every field into a Hashtable, hands it
 * to UpdateSMSSettings and closes the form. Each "Add Variable" menu item opens frmSMSVariables
 * modally and appends the chosen name to its own template box.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Windows.Forms;
using pelteLin_Library;
using pelteLin_Library.ClassObj;
using pelteLin_Library.Data_Access_Layler;
using TorroTec;

namespace pelteLin
{
    public partial class frmMessageSettings : Form
    {
        public frmMessageSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each setting goes in under a fixed key name, and Hashtable.Add throws on a duplicate
        /// key, so each key may appear only once. The checkbox is stored as 1 or 0 through
        /// Convert.ToInt32(bool). The template texts are trimmed, but the URL and success status
        /// are kept exactly as typed.
        /// </summary>
        private void btn_Sav_Click(object sender, EventArgs e)
        {
            SettingsDAL objSMS = new SettingsDAL();
            Hashtable ht_SMSSettings = new Hashtable();

            ht_SMSSettings.Add("IsSMSRequired", Convert.ToInt32(chk_IsSMSRequired.Checked));
            ht_SMSSettings.Add("SMSURL", txt_SMSURL.Text);
            ht_SMSSettings.Add("FirstInText", txt_FirstInText.Text.Trim());
            ht_SMSSettings.Add("LastOutText", txt_LastOutText.Text.Trim());
            ht_SMSSettings.Add("AllInOutText", txt_AllInOutText.Text.Trim());
            ht_SMSSettings.Add("NoPunchesText", txt_NoPunchesText.Text.Trim());
            ht_SMSSettings.Add("PresentText", txt_PresentText.Text.Trim());
            ht_SMSSettings.Add("AbsentText", txt_AbsentText.Text.Trim());
            ht_SMSSettings.Add("LateByText", txt_LateByText.Text.Trim());
            ht_SMSSettings.Add("SMSPassword", CommonFunction.Encrypt("<SMS_PASSWORD>"));
            ht_SMSSettings.Add("SuccessStatusValue", txt_SuccessStatus.Text);

            // The success message and Close run only after UpdateSMSSettings returns without
            // throwing.
            objSMS.UpdateSMSSettings(ht_SMSSettings, "SMSSettings");

            MessageBox.Show("SMS Settings Updated Successfully.", "SMS Settings", MessageBoxButtons.OK,
                MessageBoxIcon.Information);

            Close();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {

            Close();
        }

        /// <summary>
        /// ShowDialog blocks until the test form closes. Its constructor takes nothing from this
        /// form's fields.
        /// </summary>
        private void btn_SendTestMail_Click(object sender, EventArgs e)
        {
            frmSendTestSMS testsms = new frmSendTestSMS();
            testsms.ShowDialog();
        }


        /// <summary>
        /// Fills the controls from the stored settings before the user sees the form.
        /// </summary>
        private void frmMailSettings_Load(object sender, EventArgs e)
        {
            SMSSettings smsSettings = new SettingsDAL().GetSMSSettingsDetails("");

            // The designer leaves groupBox_MessageSettings disabled. When the stored flag is true,
            // changing Checked from false to true raises CheckedChanged, which enables the group.
            // When it is false, no event fires and the group stays disabled.
            chk_IsSMSRequired.Checked = Convert.ToBoolean(smsSettings.IsSMSRequired);
            txt_SMSURL.Text = smsSettings.SMSURL;
            txt_FirstInText.Text = smsSettings.FirstInText;
            txt_LastOutText.Text = smsSettings.LastOutText;
            txt_AllInOutText.Text = smsSettings.AllInOutText;
            txt_NoPunchesText.Text = smsSettings.NoPunchesText;
            txt_PresentText.Text = smsSettings.PresentText;
            txt_AbsentText.Text = smsSettings.AbsentText;
            txt_LateByText.Text = smsSettings.LateByText;
            txt_SuccessStatus.Text = smsSettings.SuccessStatusValue;
        }

        /// <summary>
        /// ShowDialog blocks until the variable picker closes, so variableName is read after the
        /// user's choice. It is appended to the end of the text, not at the caret, and is read
        /// however the dialog was closed.
        /// </summary>
        private void addVariableToolStripMenuItem_Click(object sender, EventArgs e)
        {

            frmSMSVariables sms = new frmSMSVariables();
            sms.ShowDialog();
            txt_FirstInText.Text = txt_FirstInText.Text + sms.variableName;
        }

        /// <summary>
        /// Locks or unlocks every URL and template field at once, following the checkbox.
        /// </summary>
        private void chk_IsSMSRequired_CheckedChanged(object sender, EventArgs e)
        {
            groupBox_MessageSettings.Enabled = chk_IsSMSRequired.Checked;
        }

        /// <summary>
        /// Same picker-and-append pattern as the FirstIn handler, applied to the LastOut template.
        /// </summary>
        private void addVariableToolStripMenuItem_LastOut_Click(object sender, EventArgs e)
        {
            frmSMSVariables sms = new frmSMSVariables();
            sms.ShowDialog();
            txt_LastOutText.Text = txt_LastOutText.Text + sms.variableName;
        }

        private void addVariableToolStripMenuItem_AllInOut_Click(object sender, EventArgs e)
        {
            frmSMSVariables sms = new frmSMSVariables();
            sms.ShowDialog();
            txt_AllInOutText.Text = txt_AllInOutText.Text + sms.variableName;
        }

        private void addVariableToolStripMenuItem_NoPunches_Click(object sender, EventArgs e)
        {
            frmSMSVariables sms = new frmSMSVariables();
            sms.ShowDialog();
            txt_NoPunchesText.Text = txt_NoPunchesText.Text + sms.variableName;
        }

        private void addVariableToolStripMenuItem_Present_Click(object sender, EventArgs e)
        {
            frmSMSVariables sms = new frmSMSVariables();
            sms.ShowDialog();
            txt_PresentText.Text = txt_PresentText.Text + sms.variableName;
        }

        private void addVariableToolStripMenuItem_Absent_Click(object sender, EventArgs e)
        {
            frmSMSVariables sms = new frmSMSVariables();
            sms.ShowDialog();
            txt_AbsentText.Text = txt_AbsentText.Text + sms.variableName;

        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same pattern for the LateBy box, which the designer leaves hidden.
        /// </summary>
        private void addVariabletoolStripMenuItem_LateBy_Click(object sender, EventArgs e)
        {
            frmSMSVariables sms = new frmSMSVariables();
            sms.ShowDialog();
            txt_LateByText.Text = txt_LateByText.Text + sms.variableName;

        }


    }
}
