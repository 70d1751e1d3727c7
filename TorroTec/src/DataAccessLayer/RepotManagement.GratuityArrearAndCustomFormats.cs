using Microsoft.SqlServer.Server;
using NCalc;
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// this class containts the Paroll Report related function
    /// for EmployeePayroll 
    /// </summary>
    public partial class RepotManagement : DatabaseGlobal
    {
        #region -----------------------------PT Report Start-------------------------------------
        /// <summary>
        /// This function is used to display the Monthly Report for the selected 
        /// employee ids and salary month and year
        /// </summary>
        /// <param name="EmployeeIds"></param>
        /// <param name="SalaryMonthYear"></param>
        /// <param name="SortBy"></param>
        /// <returns></returns>
        public DataSet PTMonthlyReport(string EmployeeIds, string SalaryMonthYear, string SortBy = " order by stringCode,NumericCode")
        {
            // Four tables are filled separately and only added to the DataSet at the end, so their
            // index in ds.Tables follows the Add order: master company, employee PT amounts,
            // companies with PT certificate, then PT slab details.
            DataSet ds = new DataSet();
            DataTable dtMaster = new DataTable();
            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            DataTable dt3 = new DataTable();
            try
            {
                OpenConnection();

                // The company master is read without any filter, so every master company row comes
                // back, regardless of which employees are requested.
                string CmdText = "select ResponsiblePerosnName,MasterCompanyAddress,MasterCompanyName,MasterCompanyCode,MasterCompanyGroupCode from PRoll_MasterCompany";
                this.SmartOfficePayroll_FillDataTable(CmdText, "", dtMaster);

                // EmployeeIds is pasted inside IN (...) and must already be a comma-separated list
                // of numeric ids, for example "3,7,12". SalaryMonthYear is parsed and rewritten as
                // yyyy-MM-dd between # signs, so an unparseable value throws here, before any
                // further query runs. SortBy is appended as raw text, which is why the default
                // begins with a space.
                CmdText = "SELECT Employees.EmployeeId, Employees.EmployeeCode, Employees.EmployeeName, Employees.CompanyId, PRoll_ActualEmployeePF_ESI_PT_Deductions.PTGrossAmount, PRoll_ActualEmployeePF_ESI_PT_Deductions.PTAmount, PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear FROM Employees INNER JOIN PRoll_ActualEmployeePF_ESI_PT_Deductions ON Employees.EmployeeId = PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId where PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId in (" + EmployeeIds + ") and PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# " + SortBy;
                this.SmartOfficePayroll_FillDataTable(CmdText, "", dt1);

                // The inner join keeps only companies that have a PT group, and it attaches that
                // group's CertificateNo to each company row.
                CmdText = "select Companies.*,CertificateNo from Companies inner join PRoll_PTGroup on Companies.PTGroupId=PRoll_PTGroup.PTGroupId";
                this.SmartOfficePayroll_FillDataTable(CmdText, "", dt2);

                // Reuses the same employee and month filter as the first deduction query, but
                // joins through the rate row and the company's state. Each deduction therefore
                // carries the slab bounds, rate, gender and state it was charged under.
                CmdText = "SELECT PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId, PRoll_ActualEmployeePF_ESI_PT_Deductions.PTGroupRateId, PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear, PRoll_ActualEmployeePF_ESI_PT_Deductions.PTGrossAmount, PRoll_ActualEmployeePF_ESI_PT_Deductions.PTAmount, PRoll_PTGroupRate.MiniumSlab, PRoll_PTGroupRate.MaxiumSlab, PRoll_PTGroupRate.PTRate, PRoll_PTGroupRate.Gender, PRoll_States.StateId, PRoll_States.StateName FROM (((PRoll_ActualEmployeePF_ESI_PT_Deductions INNER JOIN PRoll_PTGroupRate ON PRoll_ActualEmployeePF_ESI_PT_Deductions.PTGroupRateId = PRoll_PTGroupRate.PTGroupRateId) INNER JOIN Employees ON (PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId) AND (PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = Employees.EmployeeId)) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN PRoll_States ON Companies.StateId = PRoll_States.StateId  where PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId in (" + EmployeeIds + ") and PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear=#" + Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# " + SortBy;
                this.SmartOfficePayroll_FillDataTable(CmdText, "", dt3);

                // The order of these Add calls fixes the table index seen by whoever consumes the
                // returned DataSet.
                ds.Tables.Add(dtMaster);
                ds.Tables.Add(dt1);
                ds.Tables.Add(dt2);
                ds.Tables.Add(dt3);
            }
            finally
            {
                // Runs even when a query or the date conversion throws, so the connection is not
                // left open.
                CloseConnection();
            }
            return ds;
        }
        #endregion-------------------------------------PT Report End---------------------------------------

        ///DailyWageRegister
        public DataSet DailyWageReport(string EmployeeIds, string FromDate, string ToDate, string SortBy = " order by stringCode,NumericCode")
        {
            // The four tables hold, in order: earnings per head, PF/ESI per day, present days per
            // day, and theoretical deductions per day. They are added to the DataSet after the
            // connection is closed.
            DataTable dtEarnings = new DataTable(); DataTable dtPFESI = new DataTable(); DataTable dt2 = new DataTable(); DataTable dt3 = new DataTable();
            DataSet ds = new DataSet();
            try
            {
                OpenConnection();
                // Unlike PTMonthlyReport, FromDate and ToDate are inserted as given, without being
                // parsed or reformatted, so they must already be in a form the database accepts
                // between # delimiters. Rows whose head amount is zero or less are dropped from
                // the earnings table.
                string CmdText = "SELECT Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Employees.Designation, Employees.Grade, Employees.Team, PRoll_EmployeeDailyActualPresentDays.AttendanceDate, PRoll_EmployeeDailyActualPresentDays.AbsentDays, PRoll_EmployeeDailyActualPresentDays.NetEarning, PRoll_SalaryHeads.SalaryHeadName, PRoll_SalaryHeads.SalaryHeadPrintName, Proll_EmployeeDailyEarnedSalary.SalaryHeadAmount FROM ((Employees INNER JOIN PRoll_EmployeeDailyActualPresentDays ON Employees.EmployeeId = PRoll_EmployeeDailyActualPresentDays.EmployeeId) INNER JOIN Proll_EmployeeDailyEarnedSalary ON (Employees.EmployeeId = Proll_EmployeeDailyEarnedSalary.EmployeeId) AND (PRoll_EmployeeDailyActualPresentDays.AttendanceDate = Proll_EmployeeDailyEarnedSalary.AttendanceDate)) INNER JOIN PRoll_SalaryHeads ON Proll_EmployeeDailyEarnedSalary.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId where Employees.EmployeeId in (" + EmployeeIds + ") and Proll_EmployeeDailyEarnedSalary.AttendanceDate between #" + FromDate + "# and #" + ToDate + "# and SalaryHeadAmount>0 " + SortBy;
                this.SmartOfficePayroll_FillDataTable(CmdText, "", dtEarnings);

                CmdText = "SELECT Proll_EmployeeDailyStatuory.EmployeeId, Proll_EmployeeDailyStatuory.AttendanceDate, Proll_EmployeeDailyStatuory.PFEmployeeAmount, Proll_EmployeeDailyStatuory.PFEmployerAmount, Proll_EmployeeDailyStatuory.PFPensionFundAmount, Proll_EmployeeDailyStatuory.EmployeeESIAmount, Proll_EmployeeDailyStatuory.EmployerESI, Proll_EmployeeDailyStatuory.ESIGrossAmount, Proll_EmployeeDailyStatuory.GrossSalaryChallan, Employees.EmployeeName, Employees.EmployeeCode, Employees.Designation, Employees.Team, Employees.Grade FROM Proll_EmployeeDailyStatuory INNER JOIN Employees ON (Proll_EmployeeDailyStatuory.EmployeeId = Employees.EmployeeId) AND (Proll_EmployeeDailyStatuory.EmployeeId = Employees.EmployeeId)  where Employees.EmployeeId in (" + EmployeeIds + ") and Proll_EmployeeDailyStatuory.AttendanceDate between #" + FromDate + "# and #" + ToDate + "# " + SortBy;
                this.SmartOfficePayroll_FillDataTable(CmdText, "", dtPFESI);

                // Gives one row per employee per attendance date with absent days and net earning.
                // It does not depend on salary heads, so dates with no earned heads still appear
                // here.
                CmdText = "SELECT Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Employees.Grade, Employees.Team, Employees.Designation, PRoll_EmployeeDailyActualPresentDays.AttendanceDate, PRoll_EmployeeDailyActualPresentDays.AbsentDays, PRoll_EmployeeDailyActualPresentDays.NetEarning FROM PRoll_EmployeeDailyActualPresentDays INNER JOIN Employees ON PRoll_EmployeeDailyActualPresentDays.EmployeeId = Employees.EmployeeId  where Employees.EmployeeId in (" + EmployeeIds + ") and AttendanceDate between #" + FromDate + "# and #" + ToDate + "# " + SortBy;
                this.SmartOfficePayroll_FillDataTable(CmdText, "", dt2);

                // This is the only query in the method that has no SortBy appended, so its rows
                // come back in whatever order the database returns them.
                CmdText = "SELECT  Proll_EmpActualDailyTheoriticalDeduction.*,SalaryHeadName from Proll_EmpActualDailyTheoriticalDeduction inner join Proll_SalaryHeads on Proll_EmpActualDailyTheoriticalDeduction.SalaryHeadId=Proll_SalaryHeads.SalaryHeadId where EmployeeId in (" + EmployeeIds + ") and AttendanceDate between #" + FromDate + "# and #" + ToDate + "# ";
                this.SmartOfficePayroll_FillDataTable(CmdText, "", dt3);
            }
            finally
            {
                CloseConnection();
            }

            // Table indexes in the returned set follow this Add order: 0 earnings, 1 PF/ESI, 2
            // present days, 3 theoretical deductions.
            ds.Tables.Add(dtEarnings);
            ds.Tables.Add(dtPFESI);
            ds.Tables.Add(dt2);
            ds.Tables.Add(dt3);
            return ds;
        }
        /// <summary>
        /// Returns 0 unless gratuity is applicable and the master company defines a gratuity
        /// deduction head. Otherwise it evaluates that head's formula for the salary structure and
        /// month. objTheoriticalDataTable must have SalaryHeadName and SalaryHeadAmount columns.
        /// </summary>
        public decimal CalculateGratuity(bool IsGartuityApplicable,int EmployeeId, int SalaryStructureId, string SalaryMonthYear, DataTable objTheoriticalDataTable)
        {
            decimal dtGratuity = 0;
            if (IsGartuityApplicable)
            {
                MasterCompanyManagement objMaster = new MasterCompanyManagement();
                // A value of zero or less means no gratuity head is configured, and the method
                // then returns 0 without running any query.
                int GratuityDedutionSalaryHeadId = objMaster.GetMasterCompanyDetails().GratuityDedutionSalaryHeadId;
                if (GratuityDedutionSalaryHeadId > 0)
                {
                    // When several structure-head rows cover the month, ordering by ValidFrom
                    // descending and taking the first picks the most recently started one.
                    string Cmttext = "Select top 1 FormulaId from PRoll_SalaryStructureHeads where SalaryStructureId=" + SalaryStructureId + " and SalaryHeadId=" + GratuityDedutionSalaryHeadId.ToString() + " and #" + SalaryMonthYear + "# between ValidFrom and ValidTo order by ValidFrom desc";
                    int FormulaId = SmartOfficePayroll_ExecuteScalarInt(Cmttext);

                    Cmttext = "Select top 1 Expression from PRoll_Formula where FormulaId=" + FormulaId;
                    string FormulaExpression = SmartOfficePayroll_ExecuteScalarString(Cmttext);

                    // Each row turns a token such as Component{Basic} into its amount. For
                    // example, "Component{Basic}*0.05" with a Basic row of 10000 becomes
                    // "10000*0.05". A DBNull amount makes Convert.ToDecimal throw.
                    foreach (DataRow dtrow in objTheoriticalDataTable.Rows)
                    {
                        decimal Amount = Convert.ToDecimal(dtrow["SalaryHeadAmount"]);
                        string SalaryHead = Convert.ToString(dtrow["SalaryHeadName"]);
                        SalaryHead = "Component{" + SalaryHead + "}";
                        FormulaExpression = FormulaExpression.Replace(SalaryHead, Amount.ToString());
                    }

                    // Gross and CTC stay 0 when the employee has no EmployeesGrossCTC row
                    // effective on or before the month, so their tokens are still replaced, with
                    // 0.
                    decimal GrossAmount = 0, CTC = 0;
                    DataTable dtCtcGross = new DataTable();
                    // Picks the latest record whose EffectiveFrom is not after the salary month.
                    string CmdText = "select top 1 GrossSalary,CTC from EmployeesGrossCTC where #" + SalaryMonthYear + "#>=EffectiveFrom and EmployeeId=" + EmployeeId.ToString() + " order by EffectiveFrom desc";
                    SmartOfficePayroll_FillDataTable(CmdText, "", dtCtcGross);
                    if (dtCtcGross.Rows.Count > 0)
                    {
                        GrossAmount = Convert.ToDecimal(dtCtcGross.Rows[0]["GrossSalary"]);
                        CTC = Convert.ToDecimal(dtCtcGross.Rows[0]["CTC"]);
                    }
                    // The Component{...} tokens are replaced first. A head named CTC, written as
                    // Component{CTC}, is therefore consumed by the loop before the bare {CTC}
                    // replacement could strip its braces and leave the word Component behind.
                    FormulaExpression = FormulaExpression.Replace("{Gross Salary}", GrossAmount.ToString());
                    FormulaExpression = FormulaExpression.Replace("{CTC}", CTC.ToString());

                    // NCalc parses the substituted text as an arithmetic expression. Any token
                    // that was not replaced above reaches it as is.
                    Expression expn = new Expression(FormulaExpression);

                    // Evaluate returns an object, such as a double or an integer depending on the
                    // expression, so it is converted to decimal. With the earlier example,
                    // "10000*0.05" yields 500.
                    dtGratuity = Convert.ToDecimal(expn.Evaluate());
                }
            }
            return dtGratuity;
        }
        public DataSet EmployeeGratuityReport(string FilterExpression)
        {
            DataSet ds = new DataSet();
            DataTable objGetDataTable = new DataTable();
            // FilterExpression is appended straight after "where", so it must be a complete,
            // non-empty condition; an empty string leaves a bare WHERE that the database rejects.
            string CmdText = "SELECT Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode, Employees.CompanyId, Employees.DepartmentId, PRoll_EmployeeGratuityDisbrusment.*, Departments.DepartmentFName, Companies.CompanyFName, Employees.DOJ, Employees.DOR, Employees.Designation, Employees.DOB FROM ((Employees INNER JOIN PRoll_EmployeeGratuityDisbrusment ON Employees.EmployeeId = PRoll_EmployeeGratuityDisbrusment.EmployeeId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId where " + FilterExpression;
            this.SmartOfficePayroll_FillDataTable(CmdText, "", objGetDataTable);
            ds.Tables.Add(objGetDataTable);
            return ds;
        }
        /// <summary>
        /// Pivots arrear rows into one row per employee, with a column for each distinct salary
        /// head name found for the month. If no arrear rows match, the table has only its fixed
        /// columns and no rows.
        /// </summary>
        public DataTable ArrearSheetReport(string SalaryMonthYear, string EmployeeIds, string SortBy = " order by stringCode,NumericCode")
        {
            DataTable dtmain = new DataTable(); DataTable dt = new DataTable();
            DataTable NewArrearSheetDataTable = new DataTable();
            // Columns are added without a type, so they are string columns and every amount
            // assigned to them is stored as text.
            NewArrearSheetDataTable.Columns.Add("EmployeeCode"); NewArrearSheetDataTable.Columns.Add("EmployeeName");

            
            // The arrear rows are sorted by SortBy, and that order decides the order in which
            // distinct employees, and therefore the output rows, appear.
            string Cmmndtextt = "SELECT PRoll_EmployeeArrearAmount.*, PRoll_SalaryHeads.SalaryHeadName, Employees.EmployeeCode, Employees.EmployeeName FROM (PRoll_EmployeeArrearAmount INNER JOIN Employees ON PRoll_EmployeeArrearAmount.EmployeeId = Employees.EmployeeId) INNER JOIN PRoll_SalaryHeads ON PRoll_EmployeeArrearAmount.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId where Employees.EmployeeId in(" + EmployeeIds + ") and PRoll_EmployeeArrearAmount.PayrollMonth=#" + SalaryMonthYear + "# " + SortBy;
            this.SmartOfficePayroll_FillDataTable(Cmmndtextt, "", dtmain);

            string Cmmndtextt2 = "Select *from PRoll_SalaryHeads";
            this.SmartOfficePayroll_FillDataTable(Cmmndtextt2, "", dt);

            // ToTable(true, ...) removes duplicates. The head columns are created only for heads
            // that some selected employee actually has in this month.
            DataTable distinctsalaryhdNames = dtmain.DefaultView.ToTable(true, "SalaryHeadName");
            DataTable distinctemployees = dtmain.DefaultView.ToTable(true, new string[] { "EmployeeId" });

            foreach (DataRow drcolmodel in distinctsalaryhdNames.Rows)
            {
                NewArrearSheetDataTable.Columns.Add(drcolmodel["SalaryHeadName"].ToString());
            }
             
            // The summary columns come after all head columns, so the column order is code, name,
            // heads in first-seen order, then the totals and Arr_Days.
            NewArrearSheetDataTable.Columns.Add("Arr_Earning_Total");
            NewArrearSheetDataTable.Columns.Add("Actual_Arr_ESIC");
            NewArrearSheetDataTable.Columns.Add("Arr_Deduction_Total");
            NewArrearSheetDataTable.Columns.Add("Arr_Net Amount");
            NewArrearSheetDataTable.Columns.Add("Arr_Days");
           
            EmployeeSalarySheetManagement objEmpSlrystructureManagement = new EmployeeSalarySheetManagement();
            // For each employee, the head cells and the earning total are filled from that
            // employee's own arrear rows. Heads the employee lacks are left DBNull.
            foreach (DataRow dremp in distinctemployees.Rows)
            {
                //EmployeeCode,EmployeeName,multiple salaryhead column(filter from orig dt),totalamnt

                int EmployeeId = Convert.ToInt32(dremp["EmployeeId"]);

                DataRow[] dremppaidout = dtmain.Select("EmployeeId=" + EmployeeId.ToString());

                DataRow dr = NewArrearSheetDataTable.NewRow();
                EmployeeManagement objEmployeeManagement = new EmployeeManagement();
                // Code and name come from the employee record, not from the arrear query, even
                // though both queries return them.
                Models.Employee objEmployee = objEmployeeManagement.GetEmployeeDetails(EmployeeId);

                dr["EmployeeCode"] = objEmployee.EmployeeCode;
                dr["EmployeeName"] = objEmployee.EmployeeName;              

                decimal TotalEarning = 0;

                foreach (DataRow dr1 in dremppaidout)
                {
                    // A null ArrearAmount counts as 0. For example, rows Basic 500 and HRA 200 set
                    // Basic=500 and HRA=200, and give Arr_Earning_Total=700.
                    decimal SalaryHeadAmount = dr1["ArrearAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dr1["ArrearAmount"]);
                    dr[dr1["SalaryHeadName"].ToString()] = SalaryHeadAmount;
                    TotalEarning += SalaryHeadAmount;
                }

                dr["Arr_Earning_Total"] = TotalEarning;
                

                // Arrear days are fetched per employee through EmployeeSalarySheetManagement, with
                // the id passed as a string.
                decimal ArrearDays = objEmpSlrystructureManagement.GetArrearDaysByEmployeeId(SalaryMonthYear, EmployeeId.ToString());
                dr["Arr_Days"] = ArrearDays;

                
                NewArrearSheetDataTable.Rows.Add(dr);

                


            }


            return NewArrearSheetDataTable;
        }

        /// <summary>
        /// Returns the IsIncludeAttendanceData flag of one customized format. The id is written
        /// inside quotes in the SQL, and the scalar is read through the helper's bool conversion.
        /// </summary>
        public bool IsIncludeAttendanceData(int CustomizePayrollReportId)
        {
            bool IsIncludeAttendanceData = false;
            string CommandText = "select IsIncludeAttendanceData from PRoll_CustomizePayrollReport where  CustomizePayrollReportId = '" + CustomizePayrollReportId.ToString() + "'";

            IsIncludeAttendanceData=this.SmartOfficePayroll_ExecuteScalarBool(CommandText);
            return IsIncludeAttendanceData;
        }

        public void AddCustomizedPayrollReport(ReportModel objReportModel)
        {
            // The existence check runs before OpenConnection. Its scalar is the first column of
            // the first matching row, and a result of 0 is treated as "no format with this name
            // yet", so the name works as the key for insert-or-update.
            string CommandText = "select * from PRoll_CustomizePayrollReport where  CustomizeFormatName = '" + EscapeSqlText(objReportModel.CustomizeFormatName) + "'";
            int CustomizePayrollReportId = this.SmartOfficePayroll_ExecuteScalarInt(CommandText);
            try
            {
                OpenConnection();
                if (CustomizePayrollReportId == 0)
                {
                    // Text fields are passed through EscapeSqlText. Boolean fields are written as
                    // bool.ToString(), which gives True or False, unquoted.
                    CommandText = " INSERT INTO PRoll_CustomizePayrollReport ( CustomizeFormatName,FieldName,FieldHaderName,IsVerticalReport,ReportTopField,ReportBottomField,IsShowDetailedEmployee,GroupByFields,IsIncludeAttendanceData) Values ('" + EscapeSqlText(objReportModel.CustomizeFormatName) + "','" + EscapeSqlText(objReportModel.FieldName) + "','" + EscapeSqlText(objReportModel.FieldHaderName) + "'," + objReportModel.IsVerticalReport.ToString() + ",'" + EscapeSqlText(objReportModel.ReportTopField) + "','" + EscapeSqlText(objReportModel.ReportBottomField) + "'," + objReportModel.IsShowDetailedEmployee.ToString() + ",'" + EscapeSqlText(objReportModel.GroupByFields) + "'," + objReportModel.IsIncludeAttendanceData.ToString() + ")";
                    this.SmartOfficePayroll_ExecuteNonQuery(CommandText);
                    // The return exits from inside try, so the finally block still closes the
                    // connection.
                    return;
                }
                else
                {
                    // Matches on CustomizeFormatName, so the name itself is never changed here.
                    // Every other field is overwritten with the model's values.
                    CommandText = "UPDATE PRoll_CustomizePayrollReport  SET   FieldName='" + EscapeSqlText(objReportModel.FieldName) + "',FieldHaderName='" + EscapeSqlText(objReportModel.FieldHaderName) + "',ReportTopField='" + EscapeSqlText(objReportModel.ReportTopField) + "',IsIncludeAttendanceData='" + objReportModel.IsIncludeAttendanceData.ToString() + "',GroupByFields='" + EscapeSqlText(objReportModel.GroupByFields) + "',ReportBottomField='" + EscapeSqlText(objReportModel.ReportBottomField) + "',IsVerticalReport=" + objReportModel.IsVerticalReport.ToString() + ",IsShowDetailedEmployee=" + objReportModel.IsShowDetailedEmployee.ToString() + " WHERE  CustomizeFormatName = '" + EscapeSqlText(objReportModel.CustomizeFormatName) + "'";
                    this.SmartOfficePayroll_ExecuteNonQuery(CommandText);
                }


            }
            finally
            {
                CloseConnection();
            }
        }
        /// <summary>
        /// This function is used to delete the customized salaryheads format
        /// </summary>
        /// <param name="CustomizedFormatId"></param>
        public void RemoveCustomizedFormat(int CustomizedFormatId)
        {

            // Deletes at most the row with this id. An id with no matching row simply affects
            // nothing.
            try
            {
                OpenConnection();
                string CommandText = "Delete From PRoll_CustomizePayrollReport Where CustomizePayrollReportId = '" + CustomizedFormatId.ToString() + "'";
                this.SmartOfficePayroll_ExecuteNonQuery(CommandText);

            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Passes the SQL text and filter straight to the fill helper. The rows are added to the
        /// caller's table, and that same instance is returned.
        /// </summary>
        public DataTable GetDatasForSelectedFields(string TextCmd, string FilterExpression, ref DataTable objGetDataTable)
        {
            this.SmartOfficePayroll_FillDataTable(TextCmd, FilterExpression, objGetDataTable);
            return objGetDataTable;
        }
        /// <summary>
        /// Get all the  Customize format 
        /// </summary>
        /// <param name="IsVerticalReport"></param>
        /// <returns></returns>
        public List<ReportModel> GetCustomizePayrollReportFormat(bool IsVerticalReport)
        {
            // Only formats whose IsVerticalReport matches the argument are loaded, so vertical and
            // horizontal formats are listed separately.
            DataSet objGetDataSet = new DataSet();
            List<ReportModel> objXchange = new List<ReportModel>();
            try
            {
                OpenConnection();
                string CmdText = "SELECT * FROM   PRoll_CustomizePayrollReport where IsVerticalReport=" + IsVerticalReport.ToString();
                this.SmartOfficePayroll_FillDataset(CmdText, "", objGetDataSet);

                // The conversion runs before the finally block disposes the DataSet, so the list
                // is complete by the time the DataSet is released.
                objXchange = CommonFunction.ConvertDataTable<ReportModel>(objGetDataSet.Tables[0]);

            }
            finally
            {
                objGetDataSet.Dispose();
                CloseConnection();
            }
            return objXchange;
        }

        /// <summary>
        /// Doubles each single quote so that a value can sit inside a quoted SQL literal, for
        /// example it's becomes it''s. A null value stays null, and concatenating it into the SQL
        /// gives empty quotes.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }


    /// <summary>
    /// This class is responsible for the all function related to the SalaryHeadDetails
    /// </summary>
    public class SalaryHeadDetailsManagement : DatabaseGlobal
    {
        /// <summary>
        /// This function is used to get the dataset of all the salaryheads
        /// </summary>
        /// <returns></returns>
        public DataTable GetAllSalaryHeads()
        {
            // Returns one row per employee per fixed earning head, with the amount aliased as
            // Amount and the head name as Name, along with the employee's code, name, designation
            // and department.
            DataSet objGetDataSet = new DataSet();
            try
            {
                OpenConnection();
                // The query has no WHERE clause, so every employee with a matching department,
                // rate detail and salary head is included.
                string CmdText = @" select Employees.EmployeeCode,Employees.EmployeeName,Employees.Designation,
                                Departments.DepartmentFName,PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadAmount as Amount,
                                PRoll_SalaryHeads.SalaryHeadName as Name from Employees 
                                inner join Departments 
                                on Employees.DepartmentId=Departments.DepartmentId
                                inner join PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails 
                                on Employees.EmployeeId=PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId 
                                inner join PRoll_SalaryHeads 
                                on PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId=PRoll_SalaryHeads.SalaryHeadId ";

                this.SmartOfficePayroll_FillDataset(CmdText, "", objGetDataSet);
            }
            finally
            {
                objGetDataSet.Dispose();
                CloseConnection();
            }
            // The table is read after the DataSet's Dispose call in the finally block, and is
            // still returned with its rows.
            return objGetDataSet.Tables[0];

        }

        /// <summary>
        /// This function is used to show the zero Value in payslip or not
        /// </summary>
        /// <param name="SalaryHeadPrintName"></param>
        /// <returns></returns>
        public bool ShowZeroValueInPayslip(string SalaryHeadPrintName)
        {
            // Looks up the IsShowZeroValueInPayslip flag for the head with this print name. The
            // value is returned from inside try, so the connection still closes afterwards.
            DataSet objGetDataSet = new DataSet();

            try
            {
                OpenConnection();
                string CmdText = @" select IsShowZeroValueInPayslip from proll_Salaryheads where SalaryHeadPrintName='"+ EscapeSqlText(SalaryHeadPrintName)+"'";

                return this.SmartOfficePayroll_ExecuteScalarBool(CmdText);
            }
            finally
            {
                objGetDataSet.Dispose();
                CloseConnection();
            }
        }
        /// <summary>
        /// This function is used to get the Salary Head details of the 
        /// each employee according to the Employee date of Join
        /// </summary>
        /// <param name="PayMonth"></param>
        /// <returns></returns>
        public List<EmployeeSalaryHeadDetails> GetSalaryHeadDetailsByPayMonth(DateTime PayMonth)
        {
            // These strings span the whole month of PayMonth. For a 30-day month, FirstDay ends in
            // -01 and LastDay ends in -30, whatever day PayMonth itself falls on.
            string FirstDay = PayMonth.ToString("yyyy-MM") + "-01";
            string LastDay = PayMonth.ToString("yyyy-MM") + "-" + DateTime.DaysInMonth(PayMonth.Year, PayMonth.Month);

            DataTable objDataTableAttendance = new DataTable();
            List<EmployeeSalaryHeadDetails> objEmpSalaryHeadList = new List<EmployeeSalaryHeadDetails>();
            try
            {
                OpenConnection();
                
                // Selects only active employees (RecordStatus=1) whose date of joining falls
                // inside the pay month.
                string CmdText = @"SELECT Employees.EmployeeName, Employees.EmployeeCode, Companies.CompanyFName, Departments.DepartmentFName, Employees.EmployeeId, Employees.Designation     
                                FROM (Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments 
                                ON Employees.DepartmentId = Departments.DepartmentId where DOJ Between #" + FirstDay + "# and #" + LastDay + "# and Employees.RecordStatus=1";

                this.SmartOfficePayroll_FillDataTable(CmdText, "", objDataTableAttendance);

                Models.EmployeeSalaryHeadDetails objEmpSalaryHead;
                string SalaryHeadDescription = "";
                foreach (DataRow dr in objDataTableAttendance.Rows)
                {
                    objEmpSalaryHead = new Models.EmployeeSalaryHeadDetails();

                    objEmpSalaryHead.DepartmentFName = dr["DepartmentFName"].ToString();
                    objEmpSalaryHead.EmployeeCode = dr["EmployeeCode"].ToString();
                    objEmpSalaryHead.EmployeeId = Convert.ToInt32(dr["EmployeeId"]);
                    objEmpSalaryHead.EmployeeName = dr["EmployeeName"].ToString();
                    objEmpSalaryHead.Designation = dr["Designation"].ToString();

                    SalaryHeadDescription = "";
                    // Runs one query per employee. SalaryMonthYear must equal PayMonth's exact
                    // date, so the day part of PayMonth decides which rate rows are found.
                    string CmdText1 = @"SELECT PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadAmount, PRoll_SalaryHeads.SalaryHeadName
                                                FROM PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails INNER JOIN PRoll_SalaryHeads 
                                                ON PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId 
                                                where SalaryMonthYear=#" + PayMonth.ToString("yyyy-MM-dd") + "# and EmployeeId=" + Convert.ToString(dr["EmployeeId"]);
                    DataTable objDtRow = new DataTable();
                    this.SmartOfficePayroll_FillDataTable(CmdText1, "", objDtRow);

                    foreach (DataRow dr1 in objDtRow.Rows)
                    {
                        // Builds HTML-style text such as "Basic:10000<br>HRA:4000<br>", with a
                        // trailing break after each head. An employee with no rate rows gets an
                        // empty string.
                        SalaryHeadDescription += dr1["SalaryHeadName"].ToString() + ":" + dr1["SalaryHeadAmount"].ToString() + "<br>";
                    }
                    objEmpSalaryHead.SalaryHeadDescription = SalaryHeadDescription;
                    objEmpSalaryHeadList.Add(objEmpSalaryHead);
                }

            }
            finally
            {
                objDataTableAttendance.Dispose();
                CloseConnection();
            }
            return objEmpSalaryHeadList;
        }

        /// <summary>
        /// Same quote-doubling as in RepotManagement: a null value stays null, and each ' becomes
        /// ''.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }



}
