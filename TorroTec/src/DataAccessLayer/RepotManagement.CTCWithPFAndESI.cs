 /*
  * Builds a per-employee CTC report table for one salary month, along with the PF and ESI
  * calculators it calls. EmployeeCTCReport splits a comma-separated id list. For each valid id it
  * loads employee and company settings and reads the month's theoretical fixed earning rates. That
  * one rate table is passed to CalculatePFAndVolPF, CalculateESI and CalculatePT for the statutory
  * amounts. The report then builds newline-joined name and amount lists for earnings A, deductions
  * and earnings B, and adds one row per employee with every amount scaled by MonthMultiply. Both
  * calculators use the PRoll_PF_ESICRates row effective on or before the month and return amounts
  * rounded to whole numbers.
  */
 using TorroTec.Models;
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Linq;
using pelteLin_Library;
namespace TorroTec.DataAccessLayer
{
    public partial class RepotManagement : DatabaseGlobal
    {
        // employee ctc detail report
        public DataTable EmployeeCTCReport(string EmployeeIds, string SalaryMonthYear,int MonthMultiply,string SortBy = " order by stringCode,NumericCode")
        {
            // One master-company manager serves every employee in the loop, and its details are
            // fetched again on each pass.
            MasterCompanyManagement objMasterCompanyManagement = new MasterCompanyManagement();
            objMasterCompanyManagement.GetIsShowHindi();
            // These flags, group ids and Gender are declared once for the whole call and are
            // assigned only when an employee row is found, so their values persist from one id to
            // the next.
            int AgaeInByDob = 0;
            bool IsESINo = false;
            int EmployeeESIGroupId = 0;
            int EmployeePTGroupId = 0;
            string Gender = "Male";
            bool IsPFNo = false, IsZeroPT = false;
            // Every column is text: amounts are stored as formatted currency strings, and the list
            // columns hold newline-joined entries. The column order here must match the argument
            // order of Rows.Add at the end of the loop.
            DataTable EmployeeCTCReport = new DataTable();
            EmployeeCTCReport.Columns.Add("EmployeeName", typeof(string));
            EmployeeCTCReport.Columns.Add("EmployeeCode", typeof(string));
            EmployeeCTCReport.Columns.Add("DepartmentSName", typeof(string));
            EmployeeCTCReport.Columns.Add("Designation", typeof(string));
            EmployeeCTCReport.Columns.Add("DOJ", typeof(string));
            EmployeeCTCReport.Columns.Add("SalaryMonth", typeof(string));
            EmployeeCTCReport.Columns.Add("EarningAHead", typeof(string));
            EmployeeCTCReport.Columns.Add("EarningAAmount", typeof(string));
            EmployeeCTCReport.Columns.Add("TotalEarning", typeof(string));
            EmployeeCTCReport.Columns.Add("DeductionHeadName", typeof(string));
            EmployeeCTCReport.Columns.Add("DeductionHeadAmount", typeof(string));
            EmployeeCTCReport.Columns.Add("TotalDeduction", typeof(string));
            EmployeeCTCReport.Columns.Add("EarningBHeadName", typeof(string));
            EmployeeCTCReport.Columns.Add("EarningBHeadAmount", typeof(string));
            EmployeeCTCReport.Columns.Add("TotalEarningB", typeof(string));
            EmployeeCTCReport.Columns.Add("CompanyName", typeof(string));
            EmployeeCTCReport.Columns.Add("BranchAddress", typeof(string));
            EmployeeCTCReport.Columns.Add("TotalOnHand", typeof(string));
            EmployeeCTCReport.Columns.Add("TotalCTC", typeof(string));
            // Blank or non-numeric entries are skipped without error, so an empty id string yields
            // a table with columns and no rows. A duplicated id produces a duplicate row.
            foreach (var selectEmoloyeeId in EmployeeIds.Split(','))
            {
                int parsedEmployeeId;
                if (!string.IsNullOrWhiteSpace(selectEmoloyeeId) && int.TryParse(selectEmoloyeeId, out parsedEmployeeId))
                {
                    // These are per-employee accumulators: totalEarningAA for earnings A,
                    // totalEarningAB for all deductions, totalEarningACTCB for earnings B, plus
                    // the two derived totals.
                    decimal totalEarningAA = 0, totalEarningAB = 0, totalEarningACTCB = 0, actualTotalCTC = 0, totalOnHand = 0;
                    var StateId = 0;
                    int SalaryStructureId = 0;
                    int EmployeePFGroupId = 0;
                    bool IsZeroPension = false;
                    DataSet dsFullReport = new DataSet();
                    DataTable dtFullReport = new DataTable();
                    DataTable objSalaryStructureHeadsDataTable = new DataTable();
                    DataTable objEmployeeTable = new DataTable();
                    // The id text is inserted as written once it has passed int.TryParse. Because
                    // both joins are inner joins, an employee with no matching company or
                    // department returns no row, and the name fields stay empty.
                    string selectEmployee = "SELECT Employees.*, Companies.CompanySName, Companies.CompanyAddress, Departments.DepartmentSName FROM (Employees INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId where EmployeeId=" + selectEmoloyeeId;
                    SmartOfficePayroll_FillDataTable(selectEmployee, "", objEmployeeTable, "");
                    string EmployeeName = "", EmployeeCode = "", DesignationName = "", DOJ = "";
                    string DepartmentSName = "";
                    string CompanyName = "";
                    string CompanyAddress = "";
                    // The report's CompanyName column carries the master company's name, not the
                    // employee's own company.
                    MasterCompany objMasterCompany = objMasterCompanyManagement.GetMasterCompanyDetails();
                    CompanyName = objMasterCompany.MasterCompanyName;
                    CompanyManagement objCompanyManagement = new CompanyManagement();
                    DateTime JoiningDate = DateTime.MinValue;
                    if (objEmployeeTable.Rows.Count > 0)
                    {
                        // Each setting is read from the employee's company row. The ESI, PF and PT
                        // group ids decide below whether ESI is calculated at all and which PF and
                        // PT groups are passed on.
                        StateId = SmartOfficePayroll_ExecuteScalarInt("select top 1 StateId from Companies where CompanyId=" + objEmployeeTable.Rows[0]["CompanyId"]?.ToString(), ""); // Set StateId
                        int isMetro = SmartOfficePayroll_ExecuteScalarInt("select top 1 IsMetro from Companies where CompanyId=" + objEmployeeTable.Rows[0]["CompanyId"]?.ToString(), ""); // Set isMetro
                        EmployeeESIGroupId = SmartOfficePayroll_ExecuteScalarInt("select top 1 ESIGroupId from Companies where CompanyId=" + objEmployeeTable.Rows[0]["CompanyId"]?.ToString(), ""); // Set EmployeeESIGroupId
                        EmployeePFGroupId = SmartOfficePayroll_ExecuteScalarInt("select top 1 PFGroupId from Companies where CompanyId=" + objEmployeeTable.Rows[0]["CompanyId"]?.ToString(), ""); // Set EmployeePFGroupId
                        EmployeePTGroupId = SmartOfficePayroll_ExecuteScalarInt("select top 1 PTGroupId from Companies where CompanyId=" + objEmployeeTable.Rows[0]["CompanyId"]?.ToString(), ""); // Set EmployeePTGroupId
                        Gender = objEmployeeTable.Rows[0]["Gender"].ToString(); // Gender
                        EmployeeName = objEmployeeTable.Rows[0]["EmployeeName"].ToString();
                        EmployeeCode = objEmployeeTable.Rows[0]["EmployeeCode"].ToString();
                        // A null DOJ becomes DateTime.MinValue, which prints as 01-Jan-0001 in the
                        // DOJ column.
                        JoiningDate = (objEmployeeTable.Rows[0]["DOJ"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objEmployeeTable.Rows[0]["DOJ"].ToString()));
                        // Convert.ToInt16 throws OverflowException for a structure id above 32767.
                        SalaryStructureId = (objEmployeeTable.Rows[0]["SalaryStructureId"] != DBNull.Value ? Convert.ToInt16(objEmployeeTable.Rows[0]["SalaryStructureId"].ToString()) : 0);
                        // A null IsZeroPension counts as false. The same null-to-false rule
                        // applies to the ESI, PF and PT flags below.
                        IsZeroPension = (objEmployeeTable.Rows[0]["IsZeroPension"] != DBNull.Value && Convert.ToBoolean(objEmployeeTable.Rows[0]["IsZeroPension"]) == true ? true : false);
                        DateTime BirthDate = (objEmployeeTable.Rows[0]["DOB"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objEmployeeTable.Rows[0]["DOB"].ToString()));
                        IsESINo = (objEmployeeTable.Rows[0]["IsESINo"] != DBNull.Value && Convert.ToBoolean(objEmployeeTable.Rows[0]["IsESINo"]));
                        IsPFNo = (objEmployeeTable.Rows[0]["IsPFNo"] != DBNull.Value && Convert.ToBoolean(objEmployeeTable.Rows[0]["IsPFNo"]));
                        IsZeroPT = (objEmployeeTable.Rows[0]["IsZeroPT"] != DBNull.Value && Convert.ToBoolean(objEmployeeTable.Rows[0]["IsZeroPT"]));
                        // The age passed to the zero-pension check is measured to today's date,
                        // not to the salary month.
                        AgaeInByDob = CommonFunction.DateDiff_int(DateInterval.Year, BirthDate, System.DateTime.Now.Date);
                        DesignationName = objEmployeeTable.Rows[0]["Designation"].ToString();
                        DepartmentSName = objEmployeeTable.Rows[0]["DepartmentSName"].ToString();
                        CompanyAddress = objEmployeeTable.Rows[0]["CompanyAddress"].ToString();
                    }
                    EmployeeManagement objEmployeeManagement = new EmployeeManagement();
                    // The stored Designation value is replaced by the result of
                    // GetDesignationById. This call runs even when no employee row was found, in
                    // which case it is passed an empty string.
                    DesignationName = objEmployeeManagement.GetDesignationById(DesignationName);
                    SalaryHeadManagement sshManagement = new SalaryHeadManagement();
                    // Reads the employee's theoretical fixed earning rates for this structure and
                    // month, with ValidTo on or after the month, ordered by DisplayOrderId.
                    // SalaryMonthYear must be convertible by Convert.ToDateTime in the current
                    // culture, or a FormatException is thrown here.
                    string selectSalaryStructure = "SELECT PRoll_SalaryStructureHeads.SalaryHeadId, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId, PRoll_SalaryHeads.SalaryHeadName, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadAmount, PRoll_SalaryStructureHeads.PFPercentage, PRoll_SalaryStructureHeads.IsPFDependOn,PRoll_SalaryStructureHeads.IsVolPFDependOn, PRoll_SalaryStructureHeads.IsESICDependOn, PRoll_SalaryStructureHeads.ESICPercentage, PRoll_SalaryStructureHeads.IsPTDependOn, PRoll_SalaryStructureHeads.CalcType, PRoll_SalaryStructureHeads.FormulaId, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryMonthYear FROM PRoll_SalaryHeads INNER JOIN (PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails INNER JOIN PRoll_SalaryStructureHeads ON PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId = PRoll_SalaryStructureHeads.SalaryHeadId) ON PRoll_SalaryHeads.SalaryHeadId = PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId  where EmployeeId = " + selectEmoloyeeId +" and SalaryStructureId="+SalaryStructureId.ToString()+ " and ValidTo >= #" + System.Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and SalaryMonthYear = #"+ System.Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "#  and PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId Not in (22) order by DisplayOrderId";

                    DataTable objDataTableSalaryStructure = new DataTable();
                    // This one table feeds the PF, ESI and PT calculations and the earnings-A
                    // list, so all of them see the same heads and amounts.
                    SmartOfficePayroll_FillDataTable(selectSalaryStructure, "", objDataTableSalaryStructure, "");

                    decimal EmployeeContributionPF = 0, EmployeerContributionPF = 0, EmployeerContributionPFPension = 0;

                    // PF amounts are monthly and already whole numbers. For example, an employee
                    // PF of 1800 with MonthMultiply 12 gives 21600.
                    if (IsPFNo)
                    {
                        var tupleRetVal = CalculatePFAndVolPF(Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd"), selectEmoloyeeId, objDataTableSalaryStructure, EmployeePFGroupId, IsZeroPension, AgaeInByDob);
                        EmployeeContributionPF = tupleRetVal.Item1 * MonthMultiply;
                        EmployeerContributionPF = tupleRetVal.Item2 * MonthMultiply;
                        EmployeerContributionPFPension = tupleRetVal.Item3 * MonthMultiply;
                    }

                    decimal EmployeeContributionESI = 0, EmployeerContributionESI = 0;
                    // ESI is calculated only when both the employee flag and a positive company
                    // ESI group are present. CalculateESI also checks the employee's ESI flag
                    // again itself.
                    if (IsESINo && EmployeeESIGroupId > 0)
                    {
                        var tupleRetVal = CalculateESI(Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd"), selectEmoloyeeId, objDataTableSalaryStructure, EmployeeESIGroupId);
                        EmployeeContributionESI = tupleRetVal.Item1 * MonthMultiply;
                        EmployeerContributionESI = tupleRetVal.Item2 * MonthMultiply;
                    }
                    var tupleRetVale = CalculatePT(Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd"), selectEmoloyeeId, objDataTableSalaryStructure, IsZeroPT, EmployeePTGroupId, Gender, MonthMultiply);
                    // MonthMultiply is passed into CalculatePT, and Item1 is then multiplied by it
                    // again here.
                    decimal EmployeeProfessionTax = tupleRetVale.Item1 * MonthMultiply;

                    // When several months are requested and all three PT values are positive, one
                    // month of Item1 is replaced by Item3. For example, Item1 200, Item3 300 and
                    // MonthMultiply 12 give 2400 - 200 + 300 = 2500.
                    if (MonthMultiply > 1 && tupleRetVale.Item1 > 0 && tupleRetVale.Item2 > 0 && tupleRetVale.Item3 > 0)
                    {
                        EmployeeProfessionTax = ((tupleRetVale.Item1 * MonthMultiply) - tupleRetVale.Item1 + tupleRetVale.Item3);
                    }
                    // Despite its name, this total is the sum of all three employee deductions:
                    // PF, ESI and PT.
                    decimal TotalProvidentfundAmount = EmployeeContributionPF + EmployeeContributionESI + EmployeeProfessionTax;
                    string EarningAHeadName = "", EarningAAmount = "", DeductionHeadName = "", DeductionHeadAmount = "",
                        EarningBHeadName = "", EarningBHeadAmount = "";
                    foreach (var dr in objDataTableSalaryStructure.Rows)
                    {
                        DataRow objSalaryStructureRow = (DataRow)dr;
                        // Only heads with a positive amount are listed. A head enters earnings A
                        // when it is not an open component for the month, or when it is marked
                        // IsIncludeInCTCOnly.
                        if (Convert.ToDecimal(objSalaryStructureRow["SalaryHeadAmount"]) > 0)
                        {
                            string salaryHeadId = objSalaryStructureRow["SalaryHeadId"].ToString();
                            AssignSalaryHeadsManagement objAssignSalaryHeadsManagement = new AssignSalaryHeadsManagement();
                            if (!objAssignSalaryHeadsManagement.IsOpenComponent(Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd"), Convert.ToInt32(salaryHeadId), SalaryStructureId) || sshManagement.IsIncludeInCTCOnly(salaryHeadId))
                            {
                                // Earnings-A entries end with a newline, so the name list and the
                                // amount list keep their entries line-aligned.
                                EarningAHeadName += (objSalaryStructureRow["SalaryHeadName"]?.ToString()) + Environment.NewLine;
                                string salaryHeadAmount = CommonFunction.ConvertStringToIndianCurrency(((decimal)(Convert.ToDecimal(objSalaryStructureRow["SalaryHeadAmount"]) * MonthMultiply)), "hi-IN", false);
                                EarningAAmount += salaryHeadAmount + Environment.NewLine;
                                totalEarningAA += (decimal)(Convert.ToDecimal(objSalaryStructureRow["SalaryHeadAmount"])* MonthMultiply);
                            }
                        }
                    }
                    // This snapshot is taken before any deduction is added, so it is 0 and adds
                    // nothing to actualTotalCTC below.
                    var totalEarningAB1 = totalEarningAB;

                    totalEarningAB += TotalProvidentfundAmount;
                    // The fixed PF, PT and ESI entries always lead the deduction list, and their
                    // amounts on the next line follow the same order. Heads appended later also
                    // end with a newline.
                    DeductionHeadName = "PF" + Environment.NewLine + "PT" + Environment.NewLine + "ESI" + Environment.NewLine + DeductionHeadName;
                    DeductionHeadAmount = CommonFunction.ConvertStringToIndianCurrency(EmployeeContributionPF, "hi-IN", false) + Environment.NewLine + CommonFunction.ConvertStringToIndianCurrency(EmployeeProfessionTax, "hi-IN", false) + Environment.NewLine + CommonFunction.ConvertStringToIndianCurrency(EmployeeContributionESI, "hi-IN", false) + Environment.NewLine + DeductionHeadAmount;
                    var GratuityHeadId = objMasterCompany.GratuityDedutionSalaryHeadId;
                    var BonusHeadId = objMasterCompany.BonusDedutionSalaryHeadId;
                    EmployeeTheoriticalAndActualFixedSalaryHeadManagement dedManagement = new EmployeeTheoriticalAndActualFixedSalaryHeadManagement();
                    // Gratuity and bonus use the master company's configured head ids and the
                    // employee's theoretical deduction for the month, scaled by MonthMultiply.
                    var GratuityAmount = dedManagement.GetEmployeeTheoriticalDeductionByEmployeeId(Convert.ToInt32(selectEmoloyeeId), Convert.ToDateTime(SalaryMonthYear), GratuityHeadId);
                    GratuityAmount = GratuityAmount * MonthMultiply;
                    var GratuitySalaryHead = sshManagement.GetSalaryHeadNameBySalaryHeadId(GratuityHeadId);
                    var BonusAmount = dedManagement.GetEmployeeTheoriticalDeductionByEmployeeId(Convert.ToInt32(selectEmoloyeeId), Convert.ToDateTime(SalaryMonthYear), BonusHeadId);
                    BonusAmount = BonusAmount * MonthMultiply;
                    var BonusSalaryHead = sshManagement.GetSalaryHeadNameBySalaryHeadId(BonusHeadId);
                    // CPF shows the employer PF and the employer pension as one combined amount,
                    // and CESI shows the employer ESI. Later earnings-B entries are prefixed with
                    // a newline to stay aligned with these two.
                    EarningBHeadName += "CPF"+Environment.NewLine+"CESI";
                    EarningBHeadAmount += CommonFunction.ConvertStringToIndianCurrency((EmployeerContributionPF + EmployeerContributionPFPension),"hi-IN",false) + Environment.NewLine + CommonFunction.ConvertStringToIndianCurrency(EmployeerContributionESI,"hi-IN",false);

                    decimal EarningBAmount = 0;
                    // earning b salary heads
                    string selectSalaryStructureHeads = "SELECT PRoll_SalaryStructureHeads.SalaryHeadId, PRoll_SalaryHeads.SalaryHeadName, PRoll_SalaryStructureHeads.PFPercentage, PRoll_SalaryStructureHeads.IsPFDependOn, PRoll_SalaryStructureHeads.IsESICDependOn, PRoll_SalaryStructureHeads.ESICPercentage, PRoll_SalaryStructureHeads.IsPTDependOn, PRoll_SalaryStructureHeads.CalcType, PRoll_SalaryStructureHeads.FormulaId, PRoll_EmployeeTheoriticalFixedDeductionRates.SalaryHeadAmount FROM PRoll_SalaryHeads INNER JOIN (PRoll_EmployeeTheoriticalFixedDeductionRates INNER JOIN PRoll_SalaryStructureHeads ON PRoll_EmployeeTheoriticalFixedDeductionRates.SalaryHeadId = PRoll_SalaryStructureHeads.SalaryHeadId) ON PRoll_SalaryHeads.SalaryHeadId = PRoll_EmployeeTheoriticalFixedDeductionRates.SalaryHeadId where EmployeeId = "+selectEmoloyeeId+ " and SalaryMonthYear = #"+ Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd") + "# and SalaryStructureId="+SalaryStructureId;
                    DataTable dtEarningBHeadsDetails = new DataTable();
                    SmartOfficePayroll_FillDataTable(selectSalaryStructureHeads, "", dtEarningBHeadsDetails, "");
                    foreach (DataRow dr in dtEarningBHeadsDetails.Rows)
                    {
                        DataRow NewRow1 = (DataRow)dr;
                        // A positive-amount head is shown only when it is marked
                        // IsIncludeInCTCOnly. If it is also marked IsIncludeInCTCEarningB it goes
                        // to earnings B; otherwise it goes to the deduction list and the deduction
                        // total.
                        if (Convert.ToDecimal(NewRow1["SalaryHeadAmount"]) > 0)
                        {
                            string salaryHeadId = NewRow1["SalaryHeadId"].ToString();
                            AssignSalaryHeadsManagement objAssignSalaryHeadsManagement = new AssignSalaryHeadsManagement();
                            var isopencomponent = objAssignSalaryHeadsManagement.IsOpenComponent(Convert.ToDateTime(SalaryMonthYear).ToString("yyyy-MM-dd"), Convert.ToInt32(salaryHeadId), SalaryStructureId);
                            var Iscomp = sshManagement.IsIncludeInCTCOnly(salaryHeadId);
                            var isInB = sshManagement.IsIncludeInCTCEarningB(salaryHeadId);
                            if (Iscomp)
                            {
                                if (isInB)
                                {
                                    EarningBHeadName = EarningBHeadName + Environment.NewLine + NewRow1["SalaryHeadName"]?.ToString();
                                    string salaryHeadAmount = CommonFunction.ConvertStringToIndianCurrency(((decimal)(Convert.ToDecimal(NewRow1["SalaryHeadAmount"]) * MonthMultiply)), "hi-IN", false);
                                    EarningBHeadAmount = EarningBHeadAmount + Environment.NewLine + salaryHeadAmount;
                                    EarningBAmount += (decimal)(Convert.ToDecimal(NewRow1["SalaryHeadAmount"]) * MonthMultiply);
                                }
                                else
                                {
                                    DeductionHeadName += (NewRow1["SalaryHeadName"]?.ToString()) + Environment.NewLine;
                                    DeductionHeadAmount += CommonFunction.ConvertStringToIndianCurrency((Convert.ToDecimal(NewRow1["SalaryHeadAmount"]) * MonthMultiply), "hi-IN", false) + Environment.NewLine;
                                    totalEarningAB += Convert.ToDecimal(NewRow1["SalaryHeadAmount"]) * MonthMultiply;
                                }
                            }
                        }
                    }

                    // The gratuity and bonus lines are listed only for positive head ids, after
                    // the per-head earnings-B entries. Their amounts, however, enter both
                    // earnings-B totals below whatever the id is.
                    if (GratuityHeadId > 0)
                    {
                        EarningBHeadName = EarningBHeadName + Environment.NewLine + GratuitySalaryHead;
                        EarningBHeadAmount = EarningBHeadAmount + Environment.NewLine + CommonFunction.ConvertStringToIndianCurrency(GratuityAmount, "hi-IN", false);
                    }
                    if (BonusHeadId > 0)
                    {
                        EarningBHeadName = EarningBHeadName + Environment.NewLine + BonusSalaryHead;
                        EarningBHeadAmount = EarningBHeadAmount + Environment.NewLine + CommonFunction.ConvertStringToIndianCurrency(BonusAmount, "hi-IN", false);
                    }

                    // EarningBAmountSum feeds actualTotalCTC. The PF amounts are whole numbers, so
                    // rounding them to two places on the next line changes nothing, and the two
                    // earnings-B totals are equal.
                    decimal EarningBAmountSum = EmployeerContributionPF + EmployeerContributionPFPension + EmployeerContributionESI + GratuityAmount + BonusAmount + EarningBAmount;
                    totalEarningACTCB += Convert.ToDecimal(Math.Round(EmployeerContributionPF + EmployeerContributionPFPension,2)) + EmployeerContributionESI + GratuityAmount + BonusAmount + EarningBAmount;

                    // The on-hand amount is earnings A minus every listed deduction. For example,
                    // 30000 - (1800 PF + 200 PT + 0 ESI) = 28000.
                    totalOnHand = totalEarningAA - totalEarningAB;
                    // Employee deductions are not added because they are paid out of earnings A.
                    // The CTC is therefore earnings A plus the employer-side earnings B, for
                    // example 30000 + 2150 = 32150.
                    actualTotalCTC = totalEarningAA + totalEarningAB1 + EarningBAmountSum;

                    // The values are given in column order. Dates use dd-MMM-yyyy in the current
                    // culture, and every amount is formatted with the hi-IN culture.
                    EmployeeCTCReport.Rows.Add(
                    EmployeeName,
                    EmployeeCode,
                    DepartmentSName,
                    DesignationName,
                    JoiningDate.ToString("dd-MMM-yyyy"),
                    Convert.ToDateTime(SalaryMonthYear).ToString("dd-MMM-yyyy"),
                    EarningAHeadName,
                    EarningAAmount,
                   CommonFunction.ConvertStringToIndianCurrency(totalEarningAA,"hi-IN",false),
                    DeductionHeadName,
                    DeductionHeadAmount,
                   CommonFunction.ConvertStringToIndianCurrency(totalEarningAB, "hi-IN", false),
                    EarningBHeadName,
                    EarningBHeadAmount,
                    CommonFunction.ConvertStringToIndianCurrency(totalEarningACTCB, "hi-IN", false),
                    CompanyName,
                    CompanyAddress,
                    CommonFunction.ConvertStringToIndianCurrency(totalOnHand, "hi-IN", false),
                    CommonFunction.ConvertStringToIndianCurrency(actualTotalCTC,"hi-IN",false)
                    );
                }
            }
            // Rows appear in the order the ids were listed. The SortBy argument is not applied
            // here.
            return EmployeeCTCReport;
        }


        /// <summary>
        /// Calculate PF and VolPF
        /// </summary>
        /// <param name="SalaryMonth"></param>
        /// <param name="objSalaryStructureHeadsDataTable"></param>
        /// <returns></returns>
        public Tuple<decimal, decimal, decimal, decimal> CalculatePFAndVolPF(string SalaryMonth, string EmployeeId,
            DataTable objSalaryStructureHeadsDataTable, int PFGroupId, bool IsZeroPension, int EmployeeAge, bool IsPFNo = true)
        {
            // Caps the monthly employer pension for employees below the zero-pension age; any
            // amount above the cap moves to employer PF.
            decimal ZeroPensionOutLimit = (decimal)1250;
            int parsedEmployeeId;
            DateTime parsedSalaryMonth;
            // An unparsable id or month returns all four values as zero and runs no query.
            if (!int.TryParse(EmployeeId, out parsedEmployeeId) || !DateTime.TryParse(SalaryMonth, out parsedSalaryMonth))
            {
                return Tuple.Create(Convert.ToDecimal(0), Convert.ToDecimal(0), Convert.ToDecimal(0), Convert.ToDecimal(0));
            }
            // The month is written in invariant culture so that the #...# date literals in the
            // queries parse the same way on every machine.
            string salaryMonthLiteral = parsedSalaryMonth.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            DataTable dtPFESICRates = new DataTable();
            // Takes the latest rate row effective on or before the month, across all companies.
            string selectPF = "select top 1 *  from PRoll_PF_ESICRates where #" + salaryMonthLiteral + "#>=EffectiveFrom order by EffectiveFrom desc";
            EmployeeManagement objEmployeeManagement = new EmployeeManagement();
            int CustomerId = objEmployeeManagement.GetCompanyIdByEmployeeId(EmployeeId);
            var checkIsApplyCutOffAmt = "select count(*)  from PRoll_PF_ESICRates where  CompanyId=" + CustomerId.ToString();
            // If the employee's company has any rate rows of its own, whatever their dates, the
            // search is limited to that company. A company with only later-dated rows then finds
            // no row and gets zeros.
            if (SmartOfficePayroll_ExecuteScalarInt(checkIsApplyCutOffAmt, "") > 0)
            {
                selectPF = "select top 1 *  from PRoll_PF_ESICRates where #" + salaryMonthLiteral + "#>=EffectiveFrom and CompanyId=" + CustomerId.ToString() + " order by EffectiveFrom desc";
            }
            
            SmartOfficePayroll_FillDataTable(selectPF, "", dtPFESICRates, "");
            // With no effective rate row, the method falls through to the all-zero result at its
            // end.
            if (dtPFESICRates.Rows.Count > 0)
            {
                decimal ERPFContribution = 0;
                // PF_EmployeeCutOff is the wage ceiling that the restriction flags apply to both
                // PF wage figures.
                decimal PFBasicAmount = Convert.ToDecimal(dtPFESICRates.Rows[0]["PF_EmployeeCutOff"]);
                decimal Employee_ContributionPercentage = Convert.ToDecimal(dtPFESICRates.Rows[0]["PF_EmployeePercentage"]);
                bool IsRestrictEmployeeShare = Convert.ToBoolean(dtPFESICRates.Rows[0]["IsRestrictEmployeeShare"]);
                bool IsRestrictEmployeerShare = Convert.ToBoolean(dtPFESICRates.Rows[0]["IsRestrictEmployeerShare"]);

                bool IsOverridePFSetting = false, IsRestrictPFcontri = false, IsEmployerPFRestrict = false;
                DataTable dtEmployeeData = new DataTable();
                selectPF = "select IsOverridePFSetting,IsRestrictPFcontri,IsEmployerPFRestrict from employees where EmployeeId=" + parsedEmployeeId.ToString();
                SmartOfficePayroll_FillDataTable(selectPF, "", dtEmployeeData, "");
                if (dtEmployeeData.Rows.Count > 0)
                {
                    IsOverridePFSetting = (dtEmployeeData.Rows[0]["IsOverridePFSetting"] != DBNull.Value && Convert.ToBoolean(dtEmployeeData.Rows[0]["IsOverridePFSetting"]));
                    IsRestrictPFcontri = (dtEmployeeData.Rows[0]["IsRestrictPFcontri"] != DBNull.Value && Convert.ToBoolean(dtEmployeeData.Rows[0]["IsRestrictPFcontri"]));
                    IsEmployerPFRestrict = (dtEmployeeData.Rows[0]["IsEmployerPFRestrict"] != DBNull.Value && Convert.ToBoolean(dtEmployeeData.Rows[0]["IsEmployerPFRestrict"]));
                }
                // When the employee overrides the PF settings, both restriction flags take the
                // employee's values, which can also switch off a restriction set by the rate row.
                if (IsOverridePFSetting)
                {
                    if (IsRestrictPFcontri)
                    {
                        IsRestrictEmployeeShare = true;
                    }
                    else
                    {
                        IsRestrictEmployeeShare = false;
                    }
                    if (IsEmployerPFRestrict)
                    {
                        IsRestrictEmployeerShare = true;
                    } else
                    {
                        IsRestrictEmployeerShare = false;
                    }
                }
                // The employer share is split in two: the pension fund percentage here and the
                // remaining percentage that goes to employer PF.
                decimal Employeer_ContributionPercentage = Convert.ToDecimal(dtPFESICRates.Rows[0]["PF_Employeer_PensionfundPercentage"]);
                decimal ERPFContributionPercentage = Convert.ToDecimal(dtPFESICRates.Rows[0]["PF_Employeer_RemainingPercentage"]);

                decimal Employeer_ContributionPercentageRemaining = Convert.ToDecimal(dtPFESICRates.Rows[0]["PF_EmployeePercentage"]);
                 decimal EmployeePFPercentage = 0;

                // Despite its name, EmployeePFPercentage is the PF wage amount: the sum of
                // PFPercentage percent of each PF-dependent head. For example, Basic 15000 and DA
                // 5000, both at 100, give 20000. The lookup by SalaryHeadId takes the first row
                // with that id.
                foreach (DataRow dr in objSalaryStructureHeadsDataTable.Select("IsPFDependOn=1"))
                {
                    DataRow objRow = objSalaryStructureHeadsDataTable.Select("SalaryHeadId=" + dr["SalaryHeadId"]?.ToString()).FirstOrDefault();
                    if (objRow != null)
                    {
                        EmployeePFPercentage += Convert.ToDecimal(dr["PFPercentage"]) / 100 * Convert.ToDecimal(objRow["SalaryHeadAmount"]);
                    }
                }
                decimal TotalVolPF = 0;
                // The voluntary PF base is the plain sum of the amounts of heads marked
                // IsVolPFDependOn, with no percentage applied.
                foreach (DataRow dr in objSalaryStructureHeadsDataTable.Select("IsVolPFDependOn=1"))
                {
                    DataRow objRow = objSalaryStructureHeadsDataTable.Select("SalaryHeadId=" + dr["SalaryHeadId"]?.ToString()).FirstOrDefault();
                    if (objRow != null)
                    {
                        TotalVolPF += Convert.ToDecimal(objRow["SalaryHeadAmount"]);
                    }
                }
                decimal VolPFAmount = 0;
                DataTable dtVolPF = new DataTable();
                // Uses the employee's latest active voluntary PF record. In percent mode the
                // amount is base × rate / 100, for example 20000 × 10 / 100 = 2000. Otherwise a
                // positive fixed amount is used. The result is returned as Item4.
                selectPF = "select top 1 * from PRoll_EmployeesVolPF   where EmployeeId=" + parsedEmployeeId.ToString() + " and #" + salaryMonthLiteral + "#>= EffectiveFrom and RecordStatus=1 order by EffectiveFrom desc";
                SmartOfficePayroll_FillDataTable(selectPF, "", dtVolPF, "");
                if (dtVolPF.Rows.Count > 0)
                {
                    if (dtVolPF.Select("IsPFVolPercent=1").Length > 0)
                    {
                        var VolPFRate = Convert.ToDecimal(dtVolPF.Rows[0]["PFVolPercent"]);
                        VolPFAmount = TotalVolPF * VolPFRate / 100;
                    }
                    else if (dtVolPF.Select("IsPFVolPercent=0 and PFVolAmount>0").Length > 0)
                    {
                        VolPFAmount = Convert.ToDecimal(dtVolPF.Rows[0]["PFVolAmount"]);
                    }
                }

                // Negative wages are clamped to zero so that no contribution comes out negative.
                if (EmployeePFPercentage < 0)
                {
                    EmployeePFPercentage = 0;
                }
                // ERPFWages drives the employee share, while EPSWages drives both the employer
                // pension and the employer PF. Each is capped separately.
                decimal ERPFWages = EmployeePFPercentage;
                decimal EPSWages = EmployeePFPercentage;
                bool IsDefaultRestrictEmployees = false;
                var empdata = objEmployeeManagement.GetEmployeeDetails(Convert.ToInt32(EmployeeId));
                    decimal EmployeeContributionPF = 0;
                IsDefaultRestrictEmployees = empdata.IsRestrictPFcontri;
                    // If neither the rate row nor the override restricts the employee share, the
                    // employee master's IsRestrictPFcontri can still cap it. For example, wages
                    // 20000 with a cut-off of 15000 at 12 percent give 15000 × 12 / 100 = 1800.
                    if (IsRestrictEmployeeShare)
                    {
                        if (ERPFWages > PFBasicAmount)
                        {
                            ERPFWages = PFBasicAmount;
                        }
                    } else
                    {
                        if (IsDefaultRestrictEmployees)
                        {
                            IsRestrictEmployeeShare = true;
                            if (ERPFWages > PFBasicAmount)
                            {
                                ERPFWages = PFBasicAmount;
                            }
                        }
                    }
                    
                    EmployeeContributionPF = ERPFWages * (Employee_ContributionPercentage / 100);
                    // The employer cap is independent of the employee cap, so wages can be capped
                    // for one share and uncapped for the other.
                    if (IsRestrictEmployeerShare)
                    {
                        if (EPSWages > PFBasicAmount)
                        {
                            EPSWages = PFBasicAmount;
                        }
                    }

                decimal EmployerPension = EPSWages * (Employeer_ContributionPercentage / 100);
                decimal empPensionExc = 0;
                    // With zero pension, the whole employer pension moves to employer PF
                    // (empPensionExc) and the pension is 0.
                    if (IsZeroPension)
                    {
                        empPensionExc = EmployerPension;
                        EmployerPension = 0;
                    }
                    else
                    {
                        // The zero-pension age is taken from the latest setting effective on or
                        // before the month. Employees at or above that age get no pension, and the
                        // whole amount goes to employer PF.
                        int? OldEmpAge = SmartOfficePayroll_ExecuteScalarInt("select top 1 ZeroPensionAge from PRoll_PFZeroPensionSetting where #" + salaryMonthLiteral + "#>=EffectiveFrom order by EffectiveFrom desc", "");
                        if (EmployeeAge < (int)OldEmpAge)
                        {
                            // Below the age, the pension is capped at ZeroPensionOutLimit with the
                            // excess kept separately. For example, EPSWages 20000 at 10 percent
                            // gives 2000, so the pension is 1250 and the excess is 750.
                            EmployerPension = EPSWages * (Employeer_ContributionPercentage / 100);
                            if (EmployerPension > ZeroPensionOutLimit)
                            {
                                empPensionExc = (EmployerPension) - ZeroPensionOutLimit;
                                EmployerPension = ZeroPensionOutLimit;
                            }
                        }
                        else if (EmployeeAge >= (int)OldEmpAge)
                        {
                            empPensionExc = EmployerPension;
                            EmployerPension = 0;
                        }
                    }

                // The excess is never negative, so it can only increase the employer PF.
                if (empPensionExc < 0)
                    {
                        empPensionExc = 0;
                    }

                    decimal EmployerPFContribution = 0;

                    EmployerPFContribution = ERPFContributionPercentage;
                    // Employer PF is the remaining percentage of EPSWages plus any moved pension.
                    // For example, 15000 at 4 percent is 600, and adding 750 gives 1350.
                    ERPFContribution = EPSWages * (EmployerPFContribution / 100);
                    ERPFContribution += empPensionExc;
                    if (IsPFNo)
                    {

                        // The tuple order is employee PF, employer PF, employer pension, voluntary
                        // PF. Convert.ToInt32 rounds each to the nearest whole number, with halves
                        // going to the even number, so 1666.5 becomes 1666 and 1667.5 becomes
                        // 1668.
                        return Tuple.Create(Convert.ToDecimal(Convert.ToInt32(EmployeeContributionPF)), Convert.ToDecimal(Convert.ToInt32(ERPFContribution)), Convert.ToDecimal(Convert.ToInt32(EmployerPension)), Convert.ToDecimal(Convert.ToInt64(VolPFAmount)));
                    }
                    else
                    {
                        return Tuple.Create(Convert.ToDecimal(0), Convert.ToDecimal(0), Convert.ToDecimal(0), Convert.ToDecimal(0));
                    }
            }
            return Tuple.Create(Convert.ToDecimal(0), Convert.ToDecimal(0), Convert.ToDecimal(0), Convert.ToDecimal(0));
        }

        /// <summary>
        /// Calculate ESI
        /// </summary>
        /// <param name="SalaryMonth"></param>
        /// <param name="objSalaryStructureHeadsDataTable"></param>
        /// <returns></returns>
        public Tuple<decimal, decimal> CalculateESI(string SalaryMonth, string EmployeeId, DataTable objSalaryStructureHeadsDataTable, int ESIGroupId)
        {
            EmployeeManagement objEmployeeManagement = new EmployeeManagement();
            // The employee's ESI flag is re-read from the employee record, so a caller's own check
            // cannot force ESI on. A non-numeric id makes Convert.ToInt32 throw FormatException.
            bool IsESINo = objEmployeeManagement.GetEmployeeDetails(Convert.ToInt32(EmployeeId)).ISESINo;
            if (!IsESINo)
                return Tuple.Create(Convert.ToDecimal(0), Convert.ToDecimal(0));

            DateTime parsedSalaryMonth;
            if (!DateTime.TryParse(SalaryMonth, out parsedSalaryMonth))
                return Tuple.Create(Convert.ToDecimal(0), Convert.ToDecimal(0));

            string salaryMonthLiteral = parsedSalaryMonth.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            decimal GrossSalary = 0;
            decimal ESICGrossAmount = 0;
            decimal ESIC_EmployeeContribution = 0;
            decimal ESIC_EmployeerContribution = 0;
            decimal Employee_ContributionPercentage = 0;
            decimal ESIC_EmployeerPercentage = 0;

            DataTable dtPFESICRates = new DataTable();
            // Unlike the PF lookup, the ESI rate row is not limited to the employee's company.
            string selectESI = "select top 1 *  from PRoll_PF_ESICRates where #" + salaryMonthLiteral + "#>=EffectiveFrom order by EffectiveFrom desc";

            SmartOfficePayroll_FillDataTable(selectESI, "", dtPFESICRates, "");
            if (dtPFESICRates.Rows.Count > 0)
            {
                // ESIC_CutOff is the gross ceiling that groups with LimitESIGross set are held to.
                ESICGrossAmount = Convert.ToDecimal(dtPFESICRates.Rows[0]["ESIC_CutOff"]);
                Employee_ContributionPercentage = Convert.ToDecimal(dtPFESICRates.Rows[0]["ESIC_EmployeePercentage"]);
                ESIC_EmployeerPercentage = Convert.ToDecimal(dtPFESICRates.Rows[0]["ESIC_EmployeerPercentage"]);

                bool LimitESIGroup = false;
                bool IsContinueESICDeduction = true;
                DataTable dtESICGProssConstraint = new DataTable();
                LimitESIGroup = SmartOfficePayroll_ExecuteScalarBool("select top 1 LimitESIGross from PRoll_ESIGroup where ESIGroupId=" + ESIGroupId.ToString(), "");
                decimal TotalGross=0;

                selectESI = "select *  from PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails where EmployeeId=" + Convert.ToInt32(EmployeeId).ToString() + " and SalaryMonthYear=#" + salaryMonthLiteral + "#";
                SmartOfficePayroll_FillDataTable(selectESI, "", dtESICGProssConstraint, "");
                // The ESI gross is the sum of ESICPercentage percent of each ESI-dependent head.
                // For example, 18000 at 100 gives 18000. The lookup takes the first row with that
                // SalaryHeadId.
                foreach (DataRow dr in objSalaryStructureHeadsDataTable.Select("IsESICDependOn=1"))
                {
                    DataRow objRow = objSalaryStructureHeadsDataTable.Select("SalaryHeadId=" + dr["SalaryHeadId"]?.ToString()).FirstOrDefault();
                    if (objRow != null)
                    {
                        GrossSalary += Convert.ToDecimal(objRow["SalaryHeadAmount"]) * (Convert.ToDecimal(dr["ESICPercentage"]) / 100);
                    }
                }

                if (GrossSalary < 0)
                {
                    GrossSalary = 0;
                }
                // Only groups with LimitESIGross set are capped, so for other groups the gross can
                // exceed the cut-off.
                if (LimitESIGroup && (GrossSalary > ESICGrossAmount))
                {
                    GrossSalary = ESICGrossAmount;
                }
                if (TotalGross <= ESICGrossAmount)
                {
                    // Both shares are percentages of the gross. For example, 18000 at 1 percent
                    // and 3 percent gives 180 for the employee and 540 for the employer.
                    ESIC_EmployeeContribution = GrossSalary * (Employee_ContributionPercentage / 100);
                    ESIC_EmployeerContribution = GrossSalary * (ESIC_EmployeerPercentage / 100);
                }
                else if (IsContinueESICDeduction)
                {
                    ESIC_EmployeeContribution = GrossSalary * (Employee_ContributionPercentage / 100);
                    ESIC_EmployeerContribution = GrossSalary * (ESIC_EmployeerPercentage / 100);
                }
            }
            // The first value is the employee share and the second the employer share. Each is
            // rounded to a whole number with halves going to the even number, and both are zero
            // when no rate row is effective.
            return Tuple.Create(Convert.ToDecimal(Convert.ToInt64(ESIC_EmployeeContribution)), Convert.ToDecimal(Convert.ToInt64(ESIC_EmployeerContribution)));
        }
    }
}
