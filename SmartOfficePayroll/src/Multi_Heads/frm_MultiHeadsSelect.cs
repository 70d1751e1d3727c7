using System;
using System.Data;
using System.Windows.Forms;
using TorroTec.DataAccessLayer;

namespace SmartOfficePayroll.Multi_Heads
{
    /// <summary>
    /// Lists the salary heads to tick. OK hands the ticked ids to the opening frm_MultiHeads as a
    /// comma list with a trailing comma ("4,9,") and clears IsDirtyLoad so it reloads its grid.
    /// </summary>
    public partial class frm_MultiHeadsSelect : Form
    {
        public bool IsDirtyLoad = true;
        private frm_MultiHeads objfrmMultiHeads;

        public frm_MultiHeadsSelect(frm_MultiHeads frmMultiHeads)
        {
            InitializeComponent();
            objfrmMultiHeads = frmMultiHeads;
        }

        private void frm_MultiHeadsSelect_Load(object sender, EventArgs e)
        {
            chklst_SalaryHeads.DataSource = new MultiHeadsManagement().GetSalaryHeads();
            chklst_SalaryHeads.DisplayMember = "SalaryHeadName";
            chklst_SalaryHeads.ValueMember = "SalaryHeadId";
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            string SalaryHeadIds = "";
            foreach (DataRowView dr in chklst_SalaryHeads.CheckedItems)
            {
                SalaryHeadIds = SalaryHeadIds + dr["SalaryHeadId"].ToString() + ",";
            }
            if (SalaryHeadIds == "")
            {
                MessageBox.Show("Please select at least one Salary Head.");
                return;
            }
            objfrmMultiHeads.PassValue(SalaryHeadIds);
            IsDirtyLoad = false;
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
