/*
 * Shows the stored additional earnings in a read-only grid, both when the form loads and after
 * each successful create. Create sends AddAdditionalEarning a record built from the trimmed name,
 * with an empty description and mode of payment, and treats the returned text as the outcome.
 */
using System;
using System.Windows.Forms;
using TorroTec.DataAccessLayer;
using TorroTec.Models;

namespace SmartOfficePayroll.AdditionalEarningListFiles
{
    /// <summary>
    /// Lists the additional earnings and creates a new one by name, so the allotment screen can
    /// offer it once this closes.
    /// </summary>
    public partial class frmadditionalEarningList : Form
    {
        public frmadditionalEarningList()
        {
            InitializeComponent();
        }

        private void frmadditionalEarningList_Load(object sender, EventArgs e)
        {
            PopulateDataGrid();
        }

        private void PopulateDataGrid()
        {
            // Replaces the grid's whole data source with a newly fetched table, so a new entry
            // shows up with no row handling here.
            DG_AdditionalEarning.DataSource = new AdditionalEarningManagement().GetAdditionalEarningsDataTable();
        }

        private void btn_Create_Click(object sender, EventArgs e)
        {
            AdditionalEarning objAdditionalEarning = new AdditionalEarning();
            // Trim strips outer spaces, so "  Bonus " is stored as "Bonus".
            objAdditionalEarning.AdditionalEarningName = txt_AdditionalEarningName.Text.Trim();
            objAdditionalEarning.Description = "";
            objAdditionalEarning.ModeOfPayment = "";
            string message = new AdditionalEarningManagement().AddAdditionalEarning(objAdditionalEarning);
            // A null or blank message means the add succeeded. Any other text is the error, and
            // the typed name stays in the box for correction.
            if (!string.IsNullOrWhiteSpace(message))
            {
                MessageBox.Show(message, "Additional Earning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            txt_AdditionalEarningName.Text = "";
            PopulateDataGrid();
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
