/*
 * Shows one employee's salary history for a chosen salary structure in a read-only grid. Load
 * binds both combo boxes first, then clears IsDirtyLoad so later employee changes rebuild the
 * grid. With no head ids, the grid binds straight to the table from GetMultiHeadsDataTable. With
 * head ids, populateDataGrid pivots one-row-per-head data into one row per salary month. PassValue
 * sets the id list, the select dialog is given this form in its constructor, and the grid is
 * rebuilt after that dialog closes.
 */
using SmartOfficePayroll.Multi_Heads;
using TorroTec.DataAccessLayer;
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace SmartOfficePayroll.Multi_Heads
{
    public partial class frm_MultiHeads : Form
    {
        /// <summary>
        /// Stays true while Load binds the combo boxes, so SelectedIndexChanged raised by setting
        /// DataSource cannot query before both lists are ready.
        /// </summary>
        public bool IsDirtyLoad = true;
        /// <summary>
        /// Comma-separated head ids, possibly with a trailing comma; empty or whitespace selects
        /// the unpivoted query.
        /// </summary>
        public string SalaryHeadIds = "";

        public frm_MultiHeads()
        {
            InitializeComponent();
        }

        private void frm_MultiHeads_Load(object sender, EventArgs e)
        {
            Loadsalarystructure();
            LoadEmp();
            // Cleared only after both lists are bound; the explicit call below then loads the
            // first grid.
            IsDirtyLoad = false;
            populateDataGrid();
        }

        private void Loadsalarystructure()
        {
            ListManagement _lstMgmt = new ListManagement();
            List<RecordList> _lstRecords;

            _lstRecords = _lstMgmt.GetRecordListItems("PRoll_SalaryStructure", "SalaryStructureId", "SalaryStructureName", "",
                                                            false, false, false, "");
            cbox_salarystrucure.DataSource = _lstRecords;
            cbox_salarystrucure.ValueMember = "value";
            cbox_salarystrucure.DisplayMember = "text";
            // Needs at least one structure in the list, since setting index 0 on an empty list
            // throws.
            cbox_salarystrucure.SelectedIndex = 0;
        }

        private void LoadEmp()
        {
            ListManagement _lstMgmt = new ListManagement();
            List<RecordList> _lstRecords;

            // Only rows with RecordStatus=1 are listed, shown as name and code joined by a hyphen.
            _lstRecords = _lstMgmt.GetRecordListItems("Employees", "EmployeeId", "EmployeeName+'-'+EmployeeCode", "Employees.RecordStatus=1",
                                                            false, true, true, "");
            cbox_emp.DataSource = _lstRecords;
            cbox_emp.ValueMember = "value";
            cbox_emp.DisplayMember = "text";
        }

        private void populateDataGrid()
        {
            MultiHeadsManagement _objMulti = new MultiHeadsManagement();
            DataTable dtSalary;
            if (string.IsNullOrWhiteSpace(SalaryHeadIds))
            {
                // Convert.ToInt16 limits ids to the Int16 range; a larger id throws
                // OverflowException.
                dtSalary = _objMulti.GetMultiHeadsDataTable(Convert.ToInt16(cbox_emp.SelectedValue.ToString()),
                                                     Convert.ToInt16(cbox_salarystrucure.SelectedValue.ToString()));
                DG_empAdDetails.DataSource = dtSalary;
            }
            else
            {
                // The trailing comma is trimmed before the query, so "1,4,7," is passed as
                // "1,4,7".
                DataTable dt = _objMulti.GetMultiHeadsDetails(SalaryHeadIds.TrimEnd(','), Convert.ToInt16(cbox_emp.SelectedValue.ToString()),
                                                     Convert.ToInt16(cbox_salarystrucure.SelectedValue.ToString()));

                DataTable datatb = new DataTable();

                datatb.Columns.Add("PresentDays");
                datatb.Columns.Add("SalaryPayDays");
                datatb.Columns.Add("SalaryMonthYear", typeof(DateTime));
                datatb.Columns.Add("PF_EmployeePFAmount");
                datatb.Columns.Add("PTAmount");
                datatb.Columns.Add("EmployeeESIAmount");
                datatb.Columns.Add("TotalTaxDeducted");


                // Distinct head names become columns and distinct months become rows.
                DataTable dtHeadDist = dt.DefaultView.ToTable(true, "SalaryHeadName");
                DataTable dtDateDist = dt.DefaultView.ToTable(true, "SalaryMonthYear");

                foreach (DataRow drhead in dtHeadDist.Rows)
                {
                    datatb.Columns.Add(drhead["SalaryHeadName"].ToString().Replace(" ", ""));
                }

                foreach (DataRow drdatedist in dtDateDist.Rows)
                {
                    // The month is formatted as yyyy-MM-dd so the Select filter string matches the
                    // stored date.
                    string PRY = Convert.ToDateTime(drdatedist["SalaryMonthYear"]).ToString("yyyy-MM-dd");
                    DataRow[] dr = dt.Select("SalaryMonthYear='" + PRY + "'");

                    DataRow drnew = datatb.NewRow();
                    // Every source row for the month writes into the same new row: each fills its
                    // own head column, while the shared fields keep the last row's values. Two
                    // January rows, Basic 1000 and HRA 400, give one row with BasicPay empty
                    // unless named so, e.g. Basic=1000 and HRA=400.
                    foreach (DataRow drsalary in dr)
                    {
                        drnew["PresentDays"] = drsalary["PresentDays"];
                        drnew["SalaryPayDays"] = drsalary["SalaryPayDays"];
                        drnew["SalaryMonthYear"] = Convert.ToDateTime(drsalary["SalaryMonthYear"]);
                        drnew[drsalary["SalaryHeadName"].ToString().Replace(" ", "")] = drsalary["SalaryHeadAmount"];

                        drnew["PF_EmployeePFAmount"] = drsalary["PF_EmployeePFAmount"];
                        drnew["PTAmount"] = drsalary["PTAmount"];
                        drnew["EmployeeESIAmount"] = drsalary["EmployeeESIAmount"];
                        drnew["TotalTaxDeducted"] = drsalary["TotalTaxDeducted"];

                    }
                    datatb.Rows.Add(drnew);
                }

                // Deduction columns are removed only after every row is filled. The fill loop
                // writes all four unconditionally and would throw on a column that is already
                // gone. A column is kept when the id list holds its head id.
                if (!SalaryHeadIds.Split(',').Contains("4"))
                {
                    // Split gives exact tokens, so a list "14,5" keeps PTAmount but removes this
                    // column.
                    datatb.Columns.Remove("PF_EmployeePFAmount");
                }
                if (!SalaryHeadIds.Split(',').Contains("5"))
                {
                    datatb.Columns.Remove("PTAmount");
                }
                if (!SalaryHeadIds.Split(',').Contains("6"))
                {
                    datatb.Columns.Remove("EmployeeESIAmount");
                }
                if (!SalaryHeadIds.Split(',').Contains("8"))
                {
                    datatb.Columns.Remove("TotalTaxDeducted");
                }

                DG_empAdDetails.DataSource = datatb;
            }
        }

        private void cbox_emp_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores selection changes raised while Load is still binding the lists.
            if (!IsDirtyLoad)
            {
                populateDataGrid();
            }
        }

        /// <summary>
        /// Replaces the whole id list; nothing is merged with the previous value.
        /// </summary>
        public void PassValue(string strValue)
        {
            SalaryHeadIds = strValue;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            frm_MultiHeadsSelect frmSelect = new frm_MultiHeadsSelect(this);
            frmSelect.ShowDialog();
            // The grid is rebuilt only when the dialog's IsDirtyLoad is false after ShowDialog
            // returns; otherwise the current grid stays.
            if (!frmSelect.IsDirtyLoad)
            {
                populateDataGrid();
            }
        }
    }
}
