/*
 * Collects employee, department and company filter choices and exports the salary revision history
 * of the matching employees to a new .xlsx file, which is then opened. The Load handler fills the
 * lists and dropdowns first, and the filter checkboxes only enable or disable their controls. A
 * Generate click runs GenerateReport, which asks GetEmployeesIdsDepartmentIds for a
 * comma-separated employee id list. That method builds a SQL condition from the checked filters
 * and passes it to EmployeeDAL. The ids are then stored on GlobalReportViewerClass, sent to
 * RepotManagement for the rows and written out by CreateExcelFile, unless MultipleEmployeeIds
 * already holds a list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.ExceptionServices;
using System.Diagnostics;
using System.Windows.Forms;
using TorroTec.DataAccessLayer;
using pelteLin_Library.Data_Access_Layler;
using TorroTec;


namespace SmartOfficePayroll.Reports
{
    /// <summary>
    /// A filter screen that gathers employee ids and writes their salary revision history to a new
    /// spreadsheet.
    /// </summary>
    public class frm_SalaryRevisionHistory : Form
    {
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Label label1;
        private ComboBox drp_ReportType;
        private GroupBox grp_Employee;
        private CheckBox chk_IsFilterEmployee;
        private Label lbl_EmployeeCode;
        private TextBox txt_EmployeeCode;
        private CheckBox chk_IsExcat;
        private TextBox txt_EmployeeName;
        private Label lbl_EmployeeName;
        private Label lbl_EmployeeCategory;
        private ComboBox drp_Category;
        private ComboBox drp_Designation;
        private Label lbl_EmployeeDesignation;
        private ComboBox drp_EmploymentType;
        private Label lbl_EmploymentType;
        private ComboBox drp_Location;
        private Label lbl_Location;
        private ListBox lst_Departments;
        private CheckBox chk_IsFilterDepartment;
        private ListBox lst_Companies;
        private CheckBox chk_filtercompany;
        private StatusStrip statusStrip1;
        private Panel panel2;
        private Button btn_Generate;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private LinkLabel lnk_CompanyDeSelectAll;
        private LinkLabel lnk_CompanySelectAll;
        private LinkLabel lnk_DepartmentDeSelectAll;
        private LinkLabel lnk_DepartmentSelectAll;
        private ToolStripProgressBar toolStripProgressBar_CalculateAtt;

        /// <summary>
        /// Public so code that opens the form can read it; btn_GeneratePF_Click sets it to "PF"
        /// before running the same report path.
        /// </summary>
        public string ReportType = "";
        /// <summary>
        /// Starts empty, so the on-screen filters decide the employee ids unless this field is
        /// given a value.
        /// </summary>
        string MultipleEmployeeIds = "";
        /// <summary>
        /// Builds the controls only. The lists stay empty until the Load handler runs.
        /// </summary>
        public frm_SalaryRevisionHistory()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Wired to the form's Load event in InitializeComponent, so it runs once before the form
        /// is first shown.
        /// </summary>
        private void frm_MonthlyAttendance_Load(object sender, EventArgs e)
        {
            // This flag is static, so it applies to every control in the process, not only to this
            // form. GenerateReport reads controls and shows a MessageBox from whichever thread
            // calls it, and that only goes unchecked while this flag is off.
            Control.CheckForIllegalCrossThreadCalls = false;

            // The lists and dropdowns are filled here. GetEmployeesIdsDepartmentIds reads their
            // bound values, so it needs this load to have run first.
            LoadCompany();
            LoadDepartment();
            LoadCategory();
            LoadEmploymentType();
            LoadDesignation();
            LoadEmployeeLocation();

        }

        /// <summary>
        /// Each loader creates its own ListDAL and binds one control to the list named by the first
        /// argument.
        /// </summary>
        private void LoadCompany()
        {
            ListDAL objListDAL = new ListDAL();
            // GetEmployeesIdsDepartmentIds later casts each item to DataRowView and reads its "Id"
            // column, so this binding must supply rows with that column. The department list has
            // the same need.
            objListDAL.GetItems_ListBox("Company", lst_Companies, false, "");
        }

        private void LoadDepartment()
        {
            ListDAL objListDAL = new ListDAL();
            objListDAL.GetItems_ListBox("Department", lst_Departments, false, "");
        }

        private void LoadCategory()
        {
            ListDAL objListDAL = new ListDAL();
            // The filter code reads SelectedValue and treats 0 as no category filter. A null
            // SelectedValue also converts to 0.
            objListDAL.GetItems_ComboBox("Category", drp_Category, "", true, false, "", false);
        }

        private void LoadEmployeeLocation()
        {
            ListDAL objListDAL = new ListDAL();
            // The filter code compares SelectedValue as text with "0" and otherwise writes that
            // value, not the shown text, into the Location condition.
            objListDAL.GetItems_ComboBox("Location", drp_Location, "", true, false, "", false);
        }

        private void LoadEmploymentType()
        {
            ListDAL objListDAL = new ListDAL();
            // Matched by its shown text, and an item whose text is "All" means no employment type
            // filter.
            objListDAL.GetItems_ComboBox("EmploymentType", drp_EmploymentType, "", true, false, "", false);
        }

        private void LoadDesignation()
        {
            ListDAL objListDAL = new ListDAL();
            // As with employment type, the shown text "All" turns the designation filter off.
            objListDAL.GetItems_ComboBox("Designation", drp_Designation, "", true, false, "", false);
        }

        private void chk_IsFilterEmployee_CheckedChanged(object sender, EventArgs e)
        {
            // The designer creates these controls disabled so they match the unchecked box. Their
            // values are only read while the box is checked.
            txt_EmployeeCode.Enabled = chk_IsFilterEmployee.Checked;
            txt_EmployeeName.Enabled = chk_IsFilterEmployee.Checked;
            chk_IsExcat.Enabled = chk_IsFilterEmployee.Checked;
            drp_Category.Enabled = chk_IsFilterEmployee.Checked;
            drp_Designation.Enabled = chk_IsFilterEmployee.Checked;
            drp_Location.Enabled = chk_IsFilterEmployee.Checked;
            drp_EmploymentType.Enabled = chk_IsFilterEmployee.Checked;
        }

        /// <summary>
        /// Unchecking only disables the list, so its selections survive. They are ignored while the
        /// box is unchecked.
        /// </summary>
        private void chk_IsFilterDepartment_CheckedChanged(object sender, EventArgs e)
        {
            lst_Departments.Enabled = chk_IsFilterDepartment.Checked;
        }

        /// <summary>
        /// Runs on the caller's thread. From the Generate button that is the UI thread, so the form
        /// stays unresponsive through the query, the export and the file launch.
        /// </summary>
        private void GenerateReport()
        {
            // Index 0 holds the comma-separated employee ids and index 1 the department ids, with
            // no trailing comma.
            string[] multipleIds = GetEmployeesIdsDepartmentIds();

            string employeeIds = multipleIds[0];
            GlobalReportViewerClass.NullifiedParameters();
            // The id list is stored before the empty check, so an empty selection still leaves an
            // empty value here.
            GlobalReportViewerClass.EmployeeIds = employeeIds;

            // Stops before the query when the filters match no one, so no empty spreadsheet is
            // written.
            if (string.IsNullOrWhiteSpace(employeeIds))
            {
                MessageBox.Show("No Employee Exists.");
                return;
            }

            RepotManagement repotSMgmt = new RepotManagement();
            // Receives the whole comma-separated id list plus a sort clause with a leading space,
            // and returns the rows that are written to the sheet as they are.
            DataTable dt = repotSMgmt.EmployeeSalaryRevisionHistory(employeeIds, " order by stringCode,NumericCode");
            // The stamp is 14 digits with one-second resolution. Two exports in the same second
            // get the same file name.
            string reportGenerationName = "EmployeeSalaryRevision_" + DateTime.Now.ToString("ddMMyyyyHHmmss") + ".xlsx";
            // The file goes in the FileUpload_PostedFile folder under the program's base
            // directory. The stamp is day, month, four-digit year, then 24-hour time down to
            // seconds.
            string fileName = AppDomain.CurrentDomain.BaseDirectory + @"FileUpload_PostedFile\" + reportGenerationName;
            CreateExcelFile.CreateExcelDocument(dt, fileName, null);

            // Opens the file in the program registered for .xlsx. Process.Start throws if none is
            // registered.
            Process.Start(fileName);



        }
        /// <summary>
        /// Returns a two-element array: employee ids first, department ids second. Both lists are
        /// filled by EmployeeDAL from a where-clause fragment built here and have their trailing
        /// commas trimmed.
        /// </summary>
        public string[] GetEmployeesIdsDepartmentIds()
        {

            string[] strMultileIds = new string[2];
            string strQuery = "";
            string employeeIds = "";
            string departmentIds = "";

            // A preset id list skips every on-screen filter, so the checkboxes and lists are not
            // read at all.
            if (MultipleEmployeeIds == "" || MultipleEmployeeIds == null)
            {
                // Each filter block below appends its condition followed by " and ", so every
                // block relies on the final EmployeeId>0 term to complete the clause.
                if (chk_IsFilterEmployee.Checked)
                {
                    // The employee conditions sit in one bracket that each chosen field extends
                    // with "cond and ". The closing "EmployeeId>0)" takes the last "and", so the
                    // bracket stays valid when no field is filled in.
                    strQuery = "(";
                    if (txt_EmployeeCode.Text.Trim() != "")
                    {
                        if (chk_IsExcat.Checked)
                        {
                            // Quotes are doubled so the typed text stays inside the SQL literal.
                            strQuery = strQuery + " EmployeeCode='" + txt_EmployeeCode.Text.Trim().Replace("'", "''") + "' and ";
                        }
                        else
                        {
                            // Matches the code anywhere in the value. A typed % or _ also acts as
                            // a LIKE wildcard.
                            strQuery = strQuery + " EmployeeCode like '%" + txt_EmployeeCode.Text.Trim().Replace("'", "''") + "%' and ";
                        }

                    }
                    if (txt_EmployeeName.Text.Trim() != "")
                    {
                        strQuery = strQuery + " EmployeeName like '%" + txt_EmployeeName.Text.Trim().Replace("'", "''") + "%' and ";
                    }
                    // A value of 0 means no category filter. Category is matched by id,
                    // designation and employment type by their shown text against "All", and
                    // location by its value as text against "0".
                    if (Convert.ToInt16(drp_Category.SelectedValue) != 0)
                    {
                        strQuery = strQuery + " CategoryId=" + Convert.ToInt16(drp_Category.SelectedValue).ToString() + " and ";
                    }
                    if (drp_Designation.Text != "All")
                    {
                        strQuery = strQuery + " Designation='" + drp_Designation.Text.Replace("'", "''") + "' and ";
                    }
                    // Needs a selected item, because a null SelectedValue makes ToString throw
                    // here.
                    if (drp_Location.SelectedValue.ToString() != "0")
                    {
                        strQuery = strQuery + " Location='" + drp_Location.SelectedValue.ToString().Replace("'", "''") + "' and ";
                    }
                    if (drp_EmploymentType.Text != "All")
                    {
                        strQuery = strQuery + " EmployementType='" + drp_EmploymentType.Text.Replace("'", "''") + "' and ";
                    }
                    strQuery = strQuery + " EmployeeId>0) and ";
                }
                if (chk_IsFilterDepartment.Checked)
                {
                    // The "0" after the loop closes the trailing comma. It also keeps "in (0)"
                    // valid SQL when nothing is selected.
                    strQuery = strQuery + "DepartmentId in (";
                    // For example, selecting the items with Id 4 and 9 yields "DepartmentId in
                    // (4,9,0) and ".
                    for (int i = 0; i < lst_Departments.Items.Count; i++)
                    {
                        if (lst_Departments.GetSelected(i) == true)
                        {
                            // The list items must be DataRowView rows with an "Id" column, or this
                            // cast throws.
                            strQuery = strQuery + ((DataRowView)lst_Departments.Items[i])["Id"].ToString() + ",";
                        }
                    }
                    strQuery = strQuery + "0) and ";
                }
                if (chk_filtercompany.Checked)
                {
                    // Built the same way as the department list, so selecting no company leaves
                    // "CompanyId in (0)".
                    strQuery = strQuery + " CompanyId in (";
                    for (int i = 0; i < lst_Companies.Items.Count; i++)
                    {
                        if (lst_Companies.GetSelected(i) == true)
                        {
                            strQuery = strQuery + ((DataRowView)lst_Companies.Items[i])["Id"].ToString() + ",";
                        }
                    }
                    strQuery = strQuery + "0) and ";
                }


                // This closes the last dangling "and" and adds the sort. With no filter checked,
                // the whole clause is just this condition.
                strQuery = strQuery + " EmployeeId>0 order by StringCode,NumericCode";
                // For example, an exact code "E1" with category 3 and no other filter gives "(
                // EmployeeCode='E1' and  CategoryId=3 and  EmployeeId>0) and  EmployeeId>0 order
                // by StringCode,NumericCode".
                EmployeeDAL objEmployeeDAL = new EmployeeDAL();
                // Both ref strings start empty and are filled by the call as comma-separated
                // lists, which may end in a comma that the checks below remove.
                objEmployeeDAL.GetEmployeeIdsDepartmentIds(strQuery, ref employeeIds, ref departmentIds);
                if (departmentIds != "")
                {
                    if (departmentIds.EndsWith(","))
                    {
                        // Drops the final comma, for example "12,15," becomes "12,15".
                        departmentIds = departmentIds.Remove(departmentIds.LastIndexOf(","));
                    }
                }
                if (employeeIds != "")
                {
                    if (employeeIds.EndsWith(","))
                    {
                        employeeIds = employeeIds.Remove(employeeIds.LastIndexOf(","));
                    }

                }
                // GenerateReport depends on this order and reads only index 0.
                strMultileIds[0] = employeeIds;
                strMultileIds[1] = departmentIds;
            }
            else
            {
                strMultileIds[0] = MultipleEmployeeIds;
                // With a preset employee list, the department ids are this fixed list instead of
                // anything read from the screen or the database.
                strMultileIds[1] = "1,2,3,4,5,6,7,8,9,10,11,12,13,14,15,16,17,18,19,20,21,22,23,24,25,26,27,28,29,30";
            }
            return strMultileIds;
        }
        /// <summary>
        /// Same as the department box: the company list is enabled while checked, and its
        /// selections only count then.
        /// </summary>
        private void chk_filtercompany_CheckedChanged(object sender, EventArgs e)
        {
            lst_Companies.Enabled = chk_filtercompany.Checked;
        }
        private void lnk_CompanySelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            selectDeselectAllItems_Company(true);
        }

        private void lnk_CompanyDeSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            selectDeselectAllItems_Company(false);
        }

        private void lnk_DepartmentSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            selectDeselectAllItems_Department(true);
        }

        private void lnk_DepartmentDeSelectAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            selectDeselectAllItems_Department(false);
        }
        /// <summary>
        /// Public, so other code can change the whole selection. An empty list leaves the loop with
        /// nothing to do.
        /// </summary>
        public void selectDeselectAllItems_Company(bool selectedValue)
        {
            // The designer sets the list to MultiSimple, so each SetSelected adds to the selection
            // instead of replacing it.
            for (int i = 0; i < lst_Companies.Items.Count; i++)
            {
                lst_Companies.SetSelected(i, selectedValue);
            }
        }
        /// <summary>
        /// Same loop as the company version, applied to the department list.
        /// </summary>
        public void selectDeselectAllItems_Department(bool selectedValue)
        {
            for (int i = 0; i < lst_Departments.Items.Count; i++)
            {
                lst_Departments.SetSelected(i, selectedValue);
            }
        }

        /// <summary>
        /// Runs the same GenerateReport path as the Generate button, after setting ReportType.
        /// </summary>
        private void btn_GeneratePF_Click(object sender, EventArgs e)
        {
            ReportType = "PF";
            GenerateReport();
        }

        /// <summary>
        /// Here GenerateReport runs on the worker thread, so its control reads and MessageBox run
        /// off the UI thread as well.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            GenerateReport();
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }



        /// <summary>
        /// Wired to the Generate button in InitializeComponent. It runs the export synchronously on
        /// the UI thread.
        /// </summary>
        private void btn_Generate_Click(object sender, EventArgs e)
        {
            GenerateReport();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not when called from a
            // finalizer with disposing false.
            if (disposing && (components != null))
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.grp_Employee = new System.Windows.Forms.GroupBox();
            this.drp_EmploymentType = new System.Windows.Forms.ComboBox();
            this.lbl_EmploymentType = new System.Windows.Forms.Label();
            this.drp_Location = new System.Windows.Forms.ComboBox();
            this.lbl_Location = new System.Windows.Forms.Label();
            this.drp_Designation = new System.Windows.Forms.ComboBox();
            this.lbl_EmployeeDesignation = new System.Windows.Forms.Label();
            this.drp_Category = new System.Windows.Forms.ComboBox();
            this.lbl_EmployeeCategory = new System.Windows.Forms.Label();
            this.txt_EmployeeName = new System.Windows.Forms.TextBox();
            this.lbl_EmployeeName = new System.Windows.Forms.Label();
            this.chk_IsExcat = new System.Windows.Forms.CheckBox();
            this.txt_EmployeeCode = new System.Windows.Forms.TextBox();
            this.lbl_EmployeeCode = new System.Windows.Forms.Label();
            this.chk_IsFilterEmployee = new System.Windows.Forms.CheckBox();
            this.lst_Departments = new System.Windows.Forms.ListBox();
            this.chk_IsFilterDepartment = new System.Windows.Forms.CheckBox();
            this.lst_Companies = new System.Windows.Forms.ListBox();
            this.chk_filtercompany = new System.Windows.Forms.CheckBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar_CalculateAtt = new System.Windows.Forms.ToolStripProgressBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_Generate = new System.Windows.Forms.Button();
            this.lnk_CompanyDeSelectAll = new System.Windows.Forms.LinkLabel();
            this.lnk_CompanySelectAll = new System.Windows.Forms.LinkLabel();
            this.lnk_DepartmentDeSelectAll = new System.Windows.Forms.LinkLabel();
            this.lnk_DepartmentSelectAll = new System.Windows.Forms.LinkLabel();
            this.panel1.SuspendLayout();
            this.grp_Employee.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(662, 63);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(29, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(177, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Salary Revision History";
            // 
            // grp_Employee
            // 
            this.grp_Employee.Controls.Add(this.drp_EmploymentType);
            this.grp_Employee.Controls.Add(this.lbl_EmploymentType);
            this.grp_Employee.Controls.Add(this.drp_Location);
            this.grp_Employee.Controls.Add(this.lbl_Location);
            this.grp_Employee.Controls.Add(this.drp_Designation);
            this.grp_Employee.Controls.Add(this.lbl_EmployeeDesignation);
            this.grp_Employee.Controls.Add(this.drp_Category);
            this.grp_Employee.Controls.Add(this.lbl_EmployeeCategory);
            this.grp_Employee.Controls.Add(this.txt_EmployeeName);
            this.grp_Employee.Controls.Add(this.lbl_EmployeeName);
            this.grp_Employee.Controls.Add(this.chk_IsExcat);
            this.grp_Employee.Controls.Add(this.txt_EmployeeCode);
            this.grp_Employee.Controls.Add(this.lbl_EmployeeCode);
            this.grp_Employee.Controls.Add(this.chk_IsFilterEmployee);
            this.grp_Employee.Location = new System.Drawing.Point(15, 79);
            this.grp_Employee.Name = "grp_Employee";
            this.grp_Employee.Size = new System.Drawing.Size(325, 212);
            this.grp_Employee.TabIndex = 7;
            this.grp_Employee.TabStop = false;
            this.grp_Employee.Text = "                             ";
            // 
            // drp_EmploymentType
            // 
            this.drp_EmploymentType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_EmploymentType.Enabled = false;
            this.drp_EmploymentType.FormattingEnabled = true;
            this.drp_EmploymentType.Location = new System.Drawing.Point(119, 176);
            this.drp_EmploymentType.Name = "drp_EmploymentType";
            this.drp_EmploymentType.Size = new System.Drawing.Size(144, 21);
            this.drp_EmploymentType.TabIndex = 8;
            // 
            // lbl_EmploymentType
            // 
            this.lbl_EmploymentType.AutoSize = true;
            this.lbl_EmploymentType.Location = new System.Drawing.Point(13, 179);
            this.lbl_EmploymentType.Name = "lbl_EmploymentType";
            this.lbl_EmploymentType.Size = new System.Drawing.Size(103, 13);
            this.lbl_EmploymentType.TabIndex = 12;
            this.lbl_EmploymentType.Text = "Employeement Type";
            // 
            // drp_Location
            // 
            this.drp_Location.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Location.Enabled = false;
            this.drp_Location.FormattingEnabled = true;
            this.drp_Location.Location = new System.Drawing.Point(119, 146);
            this.drp_Location.Name = "drp_Location";
            this.drp_Location.Size = new System.Drawing.Size(144, 21);
            this.drp_Location.TabIndex = 7;
            // 
            // lbl_Location
            // 
            this.lbl_Location.AutoSize = true;
            this.lbl_Location.Location = new System.Drawing.Point(19, 149);
            this.lbl_Location.Name = "lbl_Location";
            this.lbl_Location.Size = new System.Drawing.Size(97, 13);
            this.lbl_Location.TabIndex = 10;
            this.lbl_Location.Text = "Employee Location";
            // 
            // drp_Designation
            // 
            this.drp_Designation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Designation.Enabled = false;
            this.drp_Designation.FormattingEnabled = true;
            this.drp_Designation.Location = new System.Drawing.Point(119, 116);
            this.drp_Designation.Name = "drp_Designation";
            this.drp_Designation.Size = new System.Drawing.Size(144, 21);
            this.drp_Designation.TabIndex = 6;
            // 
            // lbl_EmployeeDesignation
            // 
            this.lbl_EmployeeDesignation.AutoSize = true;
            this.lbl_EmployeeDesignation.Location = new System.Drawing.Point(4, 118);
            this.lbl_EmployeeDesignation.Name = "lbl_EmployeeDesignation";
            this.lbl_EmployeeDesignation.Size = new System.Drawing.Size(112, 13);
            this.lbl_EmployeeDesignation.TabIndex = 8;
            this.lbl_EmployeeDesignation.Text = "Employee Designation";
            // 
            // drp_Category
            // 
            this.drp_Category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.drp_Category.Enabled = false;
            this.drp_Category.FormattingEnabled = true;
            this.drp_Category.Location = new System.Drawing.Point(119, 86);
            this.drp_Category.Name = "drp_Category";
            this.drp_Category.Size = new System.Drawing.Size(144, 21);
            this.drp_Category.TabIndex = 5;
            // 
            // lbl_EmployeeCategory
            // 
            this.lbl_EmployeeCategory.AutoSize = true;
            this.lbl_EmployeeCategory.Location = new System.Drawing.Point(18, 89);
            this.lbl_EmployeeCategory.Name = "lbl_EmployeeCategory";
            this.lbl_EmployeeCategory.Size = new System.Drawing.Size(98, 13);
            this.lbl_EmployeeCategory.TabIndex = 6;
            this.lbl_EmployeeCategory.Text = "Employee Category";
            // 
            // txt_EmployeeName
            // 
            this.txt_EmployeeName.Enabled = false;
            this.txt_EmployeeName.Location = new System.Drawing.Point(119, 57);
            this.txt_EmployeeName.Name = "txt_EmployeeName";
            this.txt_EmployeeName.Size = new System.Drawing.Size(144, 20);
            this.txt_EmployeeName.TabIndex = 4;
            // 
            // lbl_EmployeeName
            // 
            this.lbl_EmployeeName.AutoSize = true;
            this.lbl_EmployeeName.Location = new System.Drawing.Point(32, 59);
            this.lbl_EmployeeName.Name = "lbl_EmployeeName";
            this.lbl_EmployeeName.Size = new System.Drawing.Size(84, 13);
            this.lbl_EmployeeName.TabIndex = 4;
            this.lbl_EmployeeName.Text = "Employee Name";
            // 
            // chk_IsExcat
            // 
            this.chk_IsExcat.AutoSize = true;
            this.chk_IsExcat.Enabled = false;
            this.chk_IsExcat.Location = new System.Drawing.Point(267, 28);
            this.chk_IsExcat.Name = "chk_IsExcat";
            this.chk_IsExcat.Size = new System.Drawing.Size(53, 17);
            this.chk_IsExcat.TabIndex = 3;
            this.chk_IsExcat.Text = "Exact";
            this.chk_IsExcat.UseVisualStyleBackColor = true;
            // 
            // txt_EmployeeCode
            // 
            this.txt_EmployeeCode.Enabled = false;
            this.txt_EmployeeCode.Location = new System.Drawing.Point(119, 28);
            this.txt_EmployeeCode.Name = "txt_EmployeeCode";
            this.txt_EmployeeCode.Size = new System.Drawing.Size(144, 20);
            this.txt_EmployeeCode.TabIndex = 3;
            // 
            // lbl_EmployeeCode
            // 
            this.lbl_EmployeeCode.AutoSize = true;
            this.lbl_EmployeeCode.Location = new System.Drawing.Point(35, 31);
            this.lbl_EmployeeCode.Name = "lbl_EmployeeCode";
            this.lbl_EmployeeCode.Size = new System.Drawing.Size(81, 13);
            this.lbl_EmployeeCode.TabIndex = 1;
            this.lbl_EmployeeCode.Text = "Employee Code";
            // 
            // chk_IsFilterEmployee
            // 
            this.chk_IsFilterEmployee.AutoSize = true;
            this.chk_IsFilterEmployee.Location = new System.Drawing.Point(12, -1);
            this.chk_IsFilterEmployee.Name = "chk_IsFilterEmployee";
            this.chk_IsFilterEmployee.Size = new System.Drawing.Size(97, 17);
            this.chk_IsFilterEmployee.TabIndex = 2;
            this.chk_IsFilterEmployee.Text = "Filter Employee";
            this.chk_IsFilterEmployee.UseVisualStyleBackColor = true;
            this.chk_IsFilterEmployee.CheckedChanged += new System.EventHandler(this.chk_IsFilterEmployee_CheckedChanged);
            // 
            // lst_Departments
            // 
            this.lst_Departments.Enabled = false;
            this.lst_Departments.FormattingEnabled = true;
            this.lst_Departments.Location = new System.Drawing.Point(516, 110);
            this.lst_Departments.Name = "lst_Departments";
            this.lst_Departments.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lst_Departments.Size = new System.Drawing.Size(142, 147);
            this.lst_Departments.TabIndex = 12;
            // 
            // chk_IsFilterDepartment
            // 
            this.chk_IsFilterDepartment.AutoSize = true;
            this.chk_IsFilterDepartment.Location = new System.Drawing.Point(519, 86);
            this.chk_IsFilterDepartment.Name = "chk_IsFilterDepartment";
            this.chk_IsFilterDepartment.Size = new System.Drawing.Size(106, 17);
            this.chk_IsFilterDepartment.TabIndex = 10;
            this.chk_IsFilterDepartment.Text = "Filter Department";
            this.chk_IsFilterDepartment.UseVisualStyleBackColor = true;
            this.chk_IsFilterDepartment.CheckedChanged += new System.EventHandler(this.chk_IsFilterDepartment_CheckedChanged);
            // 
            // lst_Companies
            // 
            this.lst_Companies.Enabled = false;
            this.lst_Companies.FormattingEnabled = true;
            this.lst_Companies.Location = new System.Drawing.Point(357, 110);
            this.lst_Companies.Name = "lst_Companies";
            this.lst_Companies.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lst_Companies.Size = new System.Drawing.Size(142, 147);
            this.lst_Companies.TabIndex = 11;
            // 
            // chk_filtercompany
            // 
            this.chk_filtercompany.AutoSize = true;
            this.chk_filtercompany.Location = new System.Drawing.Point(357, 86);
            this.chk_filtercompany.Name = "chk_filtercompany";
            this.chk_filtercompany.Size = new System.Drawing.Size(95, 17);
            this.chk_filtercompany.TabIndex = 9;
            this.chk_filtercompany.Text = "Filter Company";
            this.chk_filtercompany.UseVisualStyleBackColor = true;
            this.chk_filtercompany.CheckedChanged += new System.EventHandler(this.chk_filtercompany_CheckedChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar_CalculateAtt});
            this.statusStrip1.Location = new System.Drawing.Point(0, 364);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(662, 22);
            this.statusStrip1.TabIndex = 19;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripProgressBar_CalculateAtt
            // 
            this.toolStripProgressBar_CalculateAtt.Name = "toolStripProgressBar_CalculateAtt";
            this.toolStripProgressBar_CalculateAtt.Size = new System.Drawing.Size(200, 16);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.Highlight;
            this.panel2.Controls.Add(this.btn_Generate);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 328);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(662, 36);
            this.panel2.TabIndex = 20;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // btn_Generate
            // 
            this.btn_Generate.Location = new System.Drawing.Point(578, 5);
            this.btn_Generate.Name = "btn_Generate";
            this.btn_Generate.Size = new System.Drawing.Size(75, 23);
            this.btn_Generate.TabIndex = 15;
            this.btn_Generate.Text = "Generate";
            this.btn_Generate.UseVisualStyleBackColor = true;
            this.btn_Generate.Click += new System.EventHandler(this.btn_Generate_Click);
            // 
            // lnk_CompanyDeSelectAll
            // 
            this.lnk_CompanyDeSelectAll.AutoSize = true;
            this.lnk_CompanyDeSelectAll.Location = new System.Drawing.Point(436, 271);
            this.lnk_CompanyDeSelectAll.Name = "lnk_CompanyDeSelectAll";
            this.lnk_CompanyDeSelectAll.Size = new System.Drawing.Size(63, 13);
            this.lnk_CompanyDeSelectAll.TabIndex = 26;
            this.lnk_CompanyDeSelectAll.TabStop = true;
            this.lnk_CompanyDeSelectAll.Text = "Deselect All";
            this.lnk_CompanyDeSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_CompanyDeSelectAll_LinkClicked);
            // 
            // lnk_CompanySelectAll
            // 
            this.lnk_CompanySelectAll.AutoSize = true;
            this.lnk_CompanySelectAll.Location = new System.Drawing.Point(360, 271);
            this.lnk_CompanySelectAll.Name = "lnk_CompanySelectAll";
            this.lnk_CompanySelectAll.Size = new System.Drawing.Size(51, 13);
            this.lnk_CompanySelectAll.TabIndex = 25;
            this.lnk_CompanySelectAll.TabStop = true;
            this.lnk_CompanySelectAll.Text = "Select All";
            this.lnk_CompanySelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_CompanySelectAll_LinkClicked);
            // 
            // lnk_DepartmentDeSelectAll
            // 
            this.lnk_DepartmentDeSelectAll.AutoSize = true;
            this.lnk_DepartmentDeSelectAll.Location = new System.Drawing.Point(590, 271);
            this.lnk_DepartmentDeSelectAll.Name = "lnk_DepartmentDeSelectAll";
            this.lnk_DepartmentDeSelectAll.Size = new System.Drawing.Size(63, 13);
            this.lnk_DepartmentDeSelectAll.TabIndex = 28;
            this.lnk_DepartmentDeSelectAll.TabStop = true;
            this.lnk_DepartmentDeSelectAll.Text = "Deselect All";
            this.lnk_DepartmentDeSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_DepartmentDeSelectAll_LinkClicked);
            // 
            // lnk_DepartmentSelectAll
            // 
            this.lnk_DepartmentSelectAll.AutoSize = true;
            this.lnk_DepartmentSelectAll.Location = new System.Drawing.Point(514, 271);
            this.lnk_DepartmentSelectAll.Name = "lnk_DepartmentSelectAll";
            this.lnk_DepartmentSelectAll.Size = new System.Drawing.Size(51, 13);
            this.lnk_DepartmentSelectAll.TabIndex = 27;
            this.lnk_DepartmentSelectAll.TabStop = true;
            this.lnk_DepartmentSelectAll.Text = "Select All";
            this.lnk_DepartmentSelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnk_DepartmentSelectAll_LinkClicked);
            // 
            // frm_SalaryRevisionHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(662, 386);
            this.Controls.Add(this.lnk_DepartmentDeSelectAll);
            this.Controls.Add(this.lnk_DepartmentSelectAll);
            this.Controls.Add(this.lnk_CompanyDeSelectAll);
            this.Controls.Add(this.lnk_CompanySelectAll);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.chk_filtercompany);
            this.Controls.Add(this.lst_Companies);
            this.Controls.Add(this.lst_Departments);
            this.Controls.Add(this.chk_IsFilterDepartment);
            this.Controls.Add(this.grp_Employee);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_SalaryRevisionHistory";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Salary Revision History";
            this.Load += new System.EventHandler(this.frm_MonthlyAttendance_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grp_Employee.ResumeLayout(false);
            this.grp_Employee.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
