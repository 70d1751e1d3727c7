using pelteLin.Reports;
using pelteLin;
using pelteLin_Library.Data_Access_Layler;
using ValnotorBioMetric;
using log4net;
using Microsoft.Reporting.WinForms;
using RestSharp;
using RestSharp.Authenticators;
using SmartOffice.OtherForms;
using System;
using System.Data.OleDb;
using System.Diagnostics;
using System.Windows.Forms;

namespace pelteLin
{
    public partial class frmMain : Form
    {

        private void deviceRTEventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // ShowDialog is modal, so the main window stays blocked until this form closes.
            frm_DeviceRTEvents frm = new frm_DeviceRTEvents();
            frm.ShowDialog();
        }

        private void eBioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDevices_Hysoon devform = new frmDevices_Hysoon();
            devform.ShowDialog();
        }

        private void toolStripMenuItem_DailyCustomizedReport_Click(object sender, EventArgs e)
        {
            Reports.frm_DailyCustomizedAttendance devform = new Reports.frm_DailyCustomizedAttendance();
            devform.ShowDialog();
        }

        private void optionSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_OptionsSettings frm = new frm_OptionsSettings();
            frm.ShowDialog();
        }

        #region UI Events binding

        private void drp_DeviceType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While IsDLoadDeviceType is true, selection changes are not written back, so setting
            // the drop-down from code under that flag leaves the stored device type untouched.
            if (!IsDLoadDeviceType)
            {
                pelteLin_Library.Data_Access_Layler.SettingsDAL objsettingdal = new pelteLin_Library.Data_Access_Layler.SettingsDAL();
                // SelectedValue is null when no item is selected, and ToString would then throw,
                // so this relies on a selected value being present.
                objsettingdal.UpdateSettingsScaler("mastersettings", "devicetype", drp_DeviceType.SelectedValue.ToString(), "");

            }
        }

        private void lnk_Help_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // On .NET Framework, Process.Start with a URL goes through the shell, so the page
            // opens in the user's default browser.
            System.Diagnostics.Process.Start("http://vendor-help.example/biohelp.html");
        }

        #endregion

        private void toolStripMenuItemLocation_Click(object sender, EventArgs e)
        {
            frmLocation frm = new frmLocation();
            frm.ShowDialog();
        }

        private void employmentTypeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmEmploymentType frm = new frmEmploymentType();
            frm.ShowDialog();
        }

        private void gradeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmGrade frm = new frmGrade();
            frm.ShowDialog();
        }

        private void teamToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmTeam frm = new frmTeam();
            frm.ShowDialog();
        }

        private void designationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmDesignation frm = new frmDesignation();
            frm.ShowDialog();
        }

        private void toolStripMenuItem_ImportEmployeeLoginDetails_Click(object sender, EventArgs e)
        {
        }

        private void frmParallelDatabaseImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_ParallelDatabaseImport form = new frm_ParallelDatabaseImport();
            form.ShowDialog();
        }

        private void restAPIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frm_RestAPI form = new frm_RestAPI();
            form.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from the finalizer
            // path where disposing is false.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
