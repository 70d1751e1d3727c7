/*
 * Builds the payroll dashboard figures for one payroll month. The month arrives as a string that
 * Convert.ToDateTime parses. Each method opens a connection, runs one or more scalar or dataset
 * queries, and returns the results as a positional list, or a list of NegativeSalary items, and
 * callers must read it by index. Three of the methods read the SystemUser stored in the session
 * under "objSystemUser". When that user is not an admin, they add a CompanyId IN filter built from
 * its strCompanyIds. With no request, session or user, the unfiltered query runs. Connections and
 * datasets are released in finally blocks.
 */
namespace TorroTec.DataAccessLayer
{

    using TorroTec.Models;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Web;
    using pelteLin_Library.ClassObj;
    using SystemUser = pelteLin_Library.ClassObj.SystemUser;

    public class PayrollDashBoardManagement : DatabaseGlobal
    {
        /// <summary>
        /// Returns total earnings, total deduction and net earning, in that order, for active
        /// employees in the month. The list is empty when the query gives no row.
        /// </summary>
        public List<decimal> GetActualPayoutForDashBoard(string PayrollMonthYear)
        {
            DataSet dataSet = new DataSet();
             List<decimal> payoutList = new List<decimal>();

            try
            {
                OpenConnection();
                // This is the query used by admins and outside a web session. Only RecordStatus=1
                // employees are summed.
                string strSQL = " select SUM(GrossTotal) as TotalEarning,SUM(TotalDeduction) as TotalDeduction,SUM(NetEarning) as NetEarning from PRoll_EmployeeNetEarnings inner join employees on PRoll_EmployeeNetEarnings.EmployeeId=employees.EmployeeId where employees.RecordStatus=1 and  PayrollMonth=#" + Convert.ToDateTime(PayrollMonthYear).ToString("yyyy-MM-dd") + "#";
                if (HttpContext.Current != null)
                {
                    if (HttpContext.Current.Session != null)
                    {
                        if (HttpContext.Current.Session["objSystemUser"] != null)
                        {
                              SystemUser objSystemUser = (SystemUser)HttpContext.Current.Session["objSystemUser"];
                            if (!Convert.ToBoolean(objSystemUser.IsAdmin))
                            {
                                 // Same query as above with the company restriction for non-admin
                                 // users; strCompanyIds is placed inside the IN list as is.
                                 strSQL = " select SUM(GrossTotal) as TotalEarning,SUM(TotalDeduction) as TotalDeduction,SUM(NetEarning) as NetEarning from PRoll_EmployeeNetEarnings inner join Employees on PRoll_EmployeeNetEarnings.EmployeeId=Employees.EmployeeId where employees.RecordStatus=1 and  PayrollMonth=#" + Convert.ToDateTime(PayrollMonthYear).ToString("yyyy-MM-dd") + "# and Employees.CompanyId in (" + objSystemUser.strCompanyIds + ")";

                            }
                        }
                    }
                }
                this.SmartOfficePayroll_FillDataset(strSQL, "", dataSet, "");
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    // SUM over no matching rows gives NULL, so each total falls back to 0 rather
                    // than failing in Convert.ToDecimal.
                    decimal TotalEarning = dataSet.Tables[0].Rows[0]["TotalEarning"] == DBNull.Value ? 0 : Convert.ToDecimal(dataSet.Tables[0].Rows[0]["TotalEarning"]);
                    decimal TotalDeduction = dataSet.Tables[0].Rows[0]["TotalDeduction"] == DBNull.Value ? 0 : Convert.ToDecimal(dataSet.Tables[0].Rows[0]["TotalDeduction"]);
                    decimal NetEarning = dataSet.Tables[0].Rows[0]["NetEarning"] == DBNull.Value ? 0 : Convert.ToDecimal(dataSet.Tables[0].Rows[0]["NetEarning"]);

                    payoutList.Add(TotalEarning);
                    payoutList.Add(TotalDeduction);
                    payoutList.Add(NetEarning);
                }
            }
            finally
            {
                dataSet.Dispose();
                CloseConnection();
            }

            return payoutList;
        }
        /// <summary>
        /// Returns five counts in this order: working employees, contract employees, resigned in
        /// period, settled in period, and joined in period. The list is empty if the final dataset
        /// has no row.
        /// </summary>
        public List<int> GetEmployeeCountForDashBoard(string PayrollMonthYear)
        {
            DataSet dataSet = new DataSet();
            List<int> payoutList = new List<int>();

            try
            {
                OpenConnection();
                int TotalEmployeeCount = 0;
                int ContractEmployeeCount = 0;
                int ResginedEmployeeCount = 0;
                int SettledEmployeeCount = 0;
                int TotalNewAddedEmployeeCount = 0;

                // Defaults to admin so that, without a session user, no company filter is added.
                bool isAdmin = true;
                string CompanyIds = "";
                if (HttpContext.Current != null)
                {
                    if (HttpContext.Current.Session != null)
                    {
                        if (HttpContext.Current.Session["objSystemUser"] != null)
                        {
                            SystemUser objSystemUser = (SystemUser)HttpContext.Current.Session["objSystemUser"];
                            isAdmin = Convert.ToBoolean(objSystemUser.IsAdmin);
                            CompanyIds = objSystemUser.strCompanyIds;
                        }
                    }
                }
                // The payroll month's begin and end dates bound the period counts below. A month
                // that is not set up there leaves these dates unavailable.
                PRoll_MonthManagement objPRoll_MonthManagement = new PRoll_MonthManagement();
                PRoll_Month objPRoll_Month = objPRoll_MonthManagement.GetPRoll_MonthDetailsByMonth(PayrollMonthYear);
                // Counts working employees who joined on or before the payroll end date. This date
                // is compared as a quoted string, not a hash literal.
                string strSQL = "select count(*) from Employees where RecordStatus=1 and status='working' and DOJ<='" + objPRoll_Month.PayrollEndDate.ToString("yyyy-MM-dd") + "'";
                if (!isAdmin)
                {
                    strSQL += " and CompanyId in (" + CompanyIds + ")";
                }
                TotalEmployeeCount = SmartOfficePayroll_ExecuteScalarInt(strSQL, "");

                // The contract count has no date condition, so it reflects the current working
                // contract staff regardless of the month.
                strSQL = "select count(*) from Employees where RecordStatus=1 and status='working' and IsContractEmployee='true'";
                if (!isAdmin)
                {
                    strSQL += " and CompanyId in (" + CompanyIds + ")";
                }
                ContractEmployeeCount = SmartOfficePayroll_ExecuteScalarInt(strSQL, "");

                // Resigned employees whose resignation date falls inside the payroll period, with
                // both ends included by BETWEEN.
                strSQL = "select count(*) from Employees where RecordStatus=1 and status='Resigned' and DOR between #" + objPRoll_Month.PayrollBeginDate.ToString("yyyy-MM-dd") + "# and #" + objPRoll_Month.PayrollEndDate.ToString("yyyy-MM-dd") + "# ";
                if (!isAdmin)
                {
                    strSQL += " and CompanyId in (" + CompanyIds + ")";
                }
                ResginedEmployeeCount = SmartOfficePayroll_ExecuteScalarInt(strSQL, "");

                // Only resigned employees whose final settlement is done and whose settlement date
                // falls inside the period are counted.
                strSQL = " select count(*) from Employees where RecordStatus=1 and status='Resigned' and IsFinalSettlementDone='true' and SettlementDate between #" + objPRoll_Month.PayrollBeginDate.ToString("yyyy-MM-dd") + "# and #" + objPRoll_Month.PayrollEndDate.ToString("yyyy-MM-dd") + "# ";
                if (!isAdmin)
                {
                    strSQL += " and CompanyId in (" + CompanyIds + ")";
                }
                SettledEmployeeCount = SmartOfficePayroll_ExecuteScalarInt(strSQL, "");


                // New joiners are working employees with a joining date inside the period. They
                // are also part of the first count, because its joining-date condition covers
                // them.
                strSQL = "select count(*) from Employees where RecordStatus=1 and status='working' and DOJ between #" + objPRoll_Month.PayrollBeginDate.ToString("yyyy-MM-dd") + "# and #" + objPRoll_Month.PayrollEndDate.ToString("yyyy-MM-dd") + "#";
                if (!isAdmin)
                {
                    strSQL += " and CompanyId in (" + CompanyIds + ")";
                }
                TotalNewAddedEmployeeCount = SmartOfficePayroll_ExecuteScalarInt(strSQL, "");



                // The five counts are selected back as literal string columns so they can be read
                // from a dataset row. Convert.ToInt32 below turns them back into numbers.
                strSQL = "select '" + TotalEmployeeCount.ToString() + "' as TotalEmployeeCount,  '" + ContractEmployeeCount.ToString() + "' as ContractEmployeeCount,'" + ResginedEmployeeCount.ToString() + "' as ResginedEmployeeCount,'" + SettledEmployeeCount.ToString() + "' as SettledEmployeeCount,'" + TotalNewAddedEmployeeCount.ToString() + "' as TotalNewAddedEmployeeCount";
                this.SmartOfficePayroll_FillDataset(strSQL, "", dataSet, "");
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    payoutList.Add(Convert.ToInt32(dataSet.Tables[0].Rows[0]["TotalEmployeeCount"]));
                    payoutList.Add(Convert.ToInt32(dataSet.Tables[0].Rows[0]["ContractEmployeeCount"]));
                    payoutList.Add(Convert.ToInt32(dataSet.Tables[0].Rows[0]["ResginedEmployeeCount"]));
                    payoutList.Add(Convert.ToInt32(dataSet.Tables[0].Rows[0]["SettledEmployeeCount"]));
                    payoutList.Add(Convert.ToInt32(dataSet.Tables[0].Rows[0]["TotalNewAddedEmployeeCount"]));
                }
            }
            finally
            {
                dataSet.Dispose();
                CloseConnection();
            }

            return payoutList;
        }

        /// <summary>
        /// Returns counts of working, active employees with a net earnings row for the month, split
        /// by payment mode in the order bank transfer, cheque, cash. No company filter is applied
        /// here.
        /// </summary>
        public List<int> GetPendingPayoutEmployees(string PayrollMonthYear)
        {
            DataSet dataSet = new DataSet();
            List<int> payoutList = new List<int>();

            try
            {
                OpenConnection();
                int BankTransferPayoutPendingemployeeCout = 0;
                int ChequePayoutPendingEmployeeCout = 0;
                int CashPayoutPendingEmployeeCout = 0;


                // Each query differs only in ModeOfPayment. Employees with any other mode are not
                // counted in any of the three.
                string strSQL = "select COUNT(*) from PRoll_EmployeeNetEarnings inner join Employees on PRoll_EmployeeNetEarnings.EmployeeId=Employees.EmployeeId where PayrollMonth=#" + Convert.ToDateTime(PayrollMonthYear).ToString("yyyy-MM-dd") + "# and RecordStatus=1 and Status='Working' and ModeOfPayment='BankTransfer'";
                BankTransferPayoutPendingemployeeCout = SmartOfficePayroll_ExecuteScalarInt(strSQL, "");


                strSQL = "select COUNT(*) from PRoll_EmployeeNetEarnings inner join Employees on PRoll_EmployeeNetEarnings.EmployeeId=Employees.EmployeeId where PayrollMonth=#" + Convert.ToDateTime(PayrollMonthYear).ToString("yyyy-MM-dd") + "# and RecordStatus=1 and Status='Working' and ModeOfPayment='Cheque'";
                ChequePayoutPendingEmployeeCout = SmartOfficePayroll_ExecuteScalarInt(strSQL, "");

                strSQL = "select COUNT(*) from PRoll_EmployeeNetEarnings inner join Employees on PRoll_EmployeeNetEarnings.EmployeeId=Employees.EmployeeId where PayrollMonth=#" + Convert.ToDateTime(PayrollMonthYear).ToString("yyyy-MM-dd") + "# and RecordStatus=1 and Status='Working' and ModeOfPayment='Cash' ";
                CashPayoutPendingEmployeeCout = SmartOfficePayroll_ExecuteScalarInt(strSQL, "");




                // The three counts are routed through a literal select and a dataset, as in
                // GetEmployeeCountForDashBoard, before being added to the list.
                strSQL = "select '" + BankTransferPayoutPendingemployeeCout.ToString() + "' as BankTransferPayoutPendingemployeeCout,  '" + ChequePayoutPendingEmployeeCout.ToString() + "' as ChequePayoutPendingEmployeeCout,'" + CashPayoutPendingEmployeeCout.ToString() + "' as CashPayoutPendingEmployeeCout";
                this.SmartOfficePayroll_FillDataset(strSQL, "", dataSet, "");
                if (dataSet.Tables[0].Rows.Count > 0)
                {
                    payoutList.Add(Convert.ToInt32(dataSet.Tables[0].Rows[0]["BankTransferPayoutPendingemployeeCout"]));
                    payoutList.Add(Convert.ToInt32(dataSet.Tables[0].Rows[0]["ChequePayoutPendingEmployeeCout"]));
                    payoutList.Add(Convert.ToInt32(dataSet.Tables[0].Rows[0]["CashPayoutPendingEmployeeCout"]));
                }
            }
            finally
            {
                dataSet.Dispose();
                CloseConnection();
            }

            return payoutList;
        }


        /// <summary>
        /// Lists employees whose net earning for the month is below zero. Unlike the other methods,
        /// it has no RecordStatus condition.
        /// </summary>
        public List<NegativeSalary> GetNegativeSalaryEmployees(string PayrollMonthYear)
        {
            DataSet ds = new DataSet();
            List<NegativeSalary> items = new List<NegativeSalary>();

            try
            {
                OpenConnection();

                string strSQL = "select NetEarning,PRoll_EmployeeNetEarnings.EmployeeId,EmployeeCode,EmployeeName " +
                                " from PRoll_EmployeeNetEarnings inner join Employees" +
                                " on PRoll_EmployeeNetEarnings.EmployeeId=Employees.EmployeeId" +
                                " Where PayrollMonth=#" + Convert.ToDateTime(PayrollMonthYear).ToString("yyyy-MM-dd") + "# and NetEarning<0 ";
                if (HttpContext.Current != null && HttpContext.Current.Session != null && HttpContext.Current.Session["objSystemUser"] != null)
                {
                    SystemUser objSystemUser = (SystemUser)HttpContext.Current.Session["objSystemUser"];
                    if (!Convert.ToBoolean(objSystemUser.IsAdmin))
                    {
                        strSQL += " and Employees.CompanyId in (" + objSystemUser.strCompanyIds + ")";
                    }
                }
                this.SmartOfficePayroll_FillDataset(strSQL, "", ds, "");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // One NegativeSalary per row, carrying the negative net earning as it is
                        // stored.
                        items.Add(new NegativeSalary()
                        {
                            EmployeeCode = Convert.ToString(dr["EmployeeCode"]),
                            EmployeeId = Convert.ToInt32(dr["EmployeeId"]),
                            EmployeeName = Convert.ToString(dr["EmployeeName"]),
                            NegativeNetSalary = Convert.ToDecimal(dr["NetEarning"])
                        });
                       
                    }
                    // Returning from inside try still runs the finally block, so the dataset and
                    // connection are released on this path too.
                    return items;

                }
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }

            return items;
        }
    }
}
