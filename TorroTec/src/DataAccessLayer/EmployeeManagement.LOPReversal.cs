/*
 * Stores and reads per-employee overtime and loss-of-pay reversal records for a pay month, and
 * assigns earning amounts to salary heads. Each method opens the connection inherited from
 * DatabaseGlobal, runs SQL through the SmartOfficePayroll helpers and closes the connection in a
 * finally block. Saving a record first checks each reversal against the absent days held for its
 * reference month, then replaces the employee's row for that pay month by deleting and
 * re-inserting it. Both read methods run the same join with the user's access filter and differ
 * only in whether they return typed objects or a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using TorroTec.Models;
using System.Data;
using System.Data.SqlClient;
using ClosedXML.Excel;
using MoreLinq;







namespace TorroTec.DataAccessLayer
{
   public partial class EmployeeManagement : DatabaseGlobal
 {

      
       /// <summary>
       /// EmployeeId arrives as a string and is converted with Convert.ToInt32, so a non-numeric
       /// value throws before any SQL runs.
       /// </summary>
       public void AllotDeductionAmountToLOPReversal(string EmployeeId, DateTime SalaryMonthYear,double TotalOTHours,double OTRatePerHour, decimal LOPReversal1Days, DateTime LOPReversalRefer1Month,decimal LOPReversal2Days,DateTime LOPReversalRefer2Month)
       {

           try
           {                         
               OpenConnection();


               EmployeeManagement EmpMan = new EmployeeManagement();
               // The loaded employee is used only to put the EmployeeCode into the validation
               // error messages.
               Employee employeeDetails = EmpMan.GetEmployeeDetails(Convert.ToInt32(EmployeeId));

               int EmployeeIdValue = Convert.ToInt32(EmployeeId);

               decimal LOPReversal1AbsentDays = 0;

               string strAbsentDays;
               // Reads the absent days recorded for the first reference month; the date is written
               // as yyyy-MM-dd between # delimiters.
               strAbsentDays = "select top 1 AbsentDays from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeIdValue + " and SalaryMonthYear=#" + LOPReversalRefer1Month.ToString("yyyy-MM-dd") + "#";
               LOPReversal1AbsentDays = SmartOfficePayroll_ExecuteScalarDecimal(strAbsentDays, "");

               // The same query text is reused for the second reference month, and its result goes
               // into a separate variable.
               strAbsentDays = "select top 1 AbsentDays from PRoll_EmployeeActualPresentDays where EmployeeId=" + EmployeeIdValue + " and SalaryMonthYear=#" + LOPReversalRefer2Month.ToString("yyyy-MM-dd") + "#";
               decimal LOPReversal2AbsentDays = SmartOfficePayroll_ExecuteScalarDecimal(strAbsentDays, "");


               // A reversal may equal the absent days but not exceed them. For example, 2 absent
               // days with 3 reversal days throws. Nothing has been written yet, so a failed check
               // leaves the table unchanged.
               if (LOPReversal1AbsentDays < LOPReversal1Days)
               {
                   throw new Exception("LOP Reversal 1 days are more than actual absent days for EmployeeCode-" + employeeDetails.EmployeeCode);
               }

               if (LOPReversal2AbsentDays < LOPReversal2Days)
               {
                   throw new Exception("LOP Reversal 2 days are more than actual absent days for EmployeeCode-" + employeeDetails.EmployeeCode);
               }

               // Removing the employee's existing row for this pay month first means a repeated
               // save replaces it rather than adding a second row.
               strAbsentDays = "delete from PRoll_EmployeeOTAndLOPReversalDetails where EmployeeId=" +EmployeeIdValue +" and PayMonth=#" +SalaryMonthYear.ToString("yyyy-MM-dd")+ "#";
               SmartOfficePayroll_ExecuteNonQuery(strAbsentDays, "");

       
               // The insert stores both reversal day counts with their reference months, the OT
               // hours and rate, the employee and the pay month.
               strAbsentDays = "insert into PRoll_EmployeeOTAndLOPReversalDetails(LOPReversal1Days, LOPReversalRefer1Month, LOPReversal2Days, LOPReversalRefer2Month,TotalOTHours, OTRatePerHour, EmployeeId, PayMonth)values(" + LOPReversal1Days.ToString() + ",#" + LOPReversalRefer1Month.ToString("yyyy-MM-dd") + "#," + LOPReversal2Days.ToString() + ",#" + LOPReversalRefer2Month.ToString("yyyy-MM-dd") + "#,'" + TotalOTHours.ToString() + "','" + OTRatePerHour.ToString() + "'," + EmployeeIdValue + ",'" + SalaryMonthYear.ToString("yyyy-MM-dd") + "')";
               SmartOfficePayroll_ExecuteNonQuery(strAbsentDays, "");

               
           }

           finally
           {

               // Runs on the success path and also when a validation exception is thrown.
               CloseConnection();
           }
       }

       /// <summary>
       /// Removes a single record by its own key, whatever its employee or month.
       /// </summary>
       public void DeleteDeductionAmountToLOPReversal(int EmployeeOTAndLOPReversalId)
       {

           try
           {
               OpenConnection();


               string AbsentDays = " delete from PRoll_EmployeeOTAndLOPReversalDetails where EmployeeOTAndLOPReversalId=" + EmployeeOTAndLOPReversalId.ToString();
               SmartOfficePayroll_ExecuteNonQuery(AbsentDays, "");


           }
           finally
           {
               CloseConnection();
           }

       }

       /// <summary>
       /// Maps the first result table onto EmployeeOTAndLOPReversalDetails objects through
       /// CommonFunction.ConvertDataTable.
       /// </summary>
       public List<EmployeeOTAndLOPReversalDetails> GetEmployeesEmployeeOTAndLOPReversalDetails()
       {

           DataSet ds = new DataSet();
           List < EmployeeOTAndLOPReversalDetails > EmployeeOTAndLOPReversalDetailsList = new List<EmployeeOTAndLOPReversalDetails>();

           try
           {


               OpenConnection();


               string FilterQuery = @"SELECT     EmployeeName, EmployeeCode, EmployeeOTAndLOPReversalId, LOPReversal1Days, LOPReversalRefer1Month,  LOPReversal2Days, LOPReversalRefer2Month, TotalOTHours, OTRatePerHour,Employees.CompanyId, PayMonth  FROM         PRoll_EmployeeOTAndLOPReversalDetails INNER JOIN   Employees ON PRoll_EmployeeOTAndLOPReversalDetails.EmployeeId = Employees.EmployeeId ";
              

               EmployeeManagement EmpMan=new EmployeeManagement ();
               // Both arguments are empty strings. An empty or whitespace result adds no
               // condition, so every joined row is returned.
               string EmployeeFilterString = EmpMan.GetEmployeeAccessWiseFilterExpression("","");


               if (!string.IsNullOrWhiteSpace(EmployeeFilterString))
               {

                   // The query has no WHERE clause, so the filter is appended with " and " after
                   // the ON condition and narrows the join itself.
                   FilterQuery = FilterQuery + " and " + EmployeeFilterString;
               }


               SmartOfficePayroll_FillDataset(FilterQuery, "", ds, "");
               EmployeeOTAndLOPReversalDetailsList = CommonFunction.ConvertDataTable<EmployeeOTAndLOPReversalDetails>(ds.Tables[0]);
               

           }
           finally
           {
               ds.Dispose();
               CloseConnection();

           }

           return EmployeeOTAndLOPReversalDetailsList;
       }


       /// <summary>
       /// Builds the same query and filter as the list version but returns the raw table instead of
       /// mapping it.
       /// </summary>
       public DataTable GetEmployeesEmployeeOTAndLOPReversalDetailsDataTable()
       {

           DataSet ds = new DataSet();
           List<EmployeeOTAndLOPReversalDetails> EmployeeOTAndLOPReversalDetailsList = new List<EmployeeOTAndLOPReversalDetails>();

           try
           {


               OpenConnection();


               // This table version applies the same access filter as the list version.
               string FilterQuery = @"SELECT     EmployeeName, EmployeeCode, EmployeeOTAndLOPReversalId, LOPReversal1Days, LOPReversalRefer1Month,  LOPReversal2Days, LOPReversalRefer2Month, TotalOTHours, OTRatePerHour,Employees.CompanyId, PayMonth  FROM         PRoll_EmployeeOTAndLOPReversalDetails INNER JOIN   Employees ON PRoll_EmployeeOTAndLOPReversalDetails.EmployeeId = Employees.EmployeeId ";

               EmployeeManagement EmpMan = new EmployeeManagement();
               string EmployeeFilterString = EmpMan.GetEmployeeAccessWiseFilterExpression("", "");

               if (!string.IsNullOrWhiteSpace(EmployeeFilterString))
               {
                   FilterQuery = FilterQuery + " and " + EmployeeFilterString;
               }


               SmartOfficePayroll_FillDataset(FilterQuery, "", ds, "");

           }
           finally
           {
               ds.Dispose();
               CloseConnection();

           }

           // The table is read after ds.Dispose(); the caller gets the whole access-filtered result.
           return ds.Tables[0];
       }


       /// <summary>
       /// Writes the given head ids and amounts for the current month, then reruns the general
       /// salary-head allotment for that employee.
       /// </summary>
       public void AllotEarningAmountToSalaryHeadsByEmployeeIdSalarySheet(string EmployeeId,DateTime EffectiveFrom, string ScreenName,string SalaryHeadIds,string SalaryHeadAmounts)
       {

           try
           {
               OpenConnection();


               // EffectiveFrom is passed as a yyyy-MM-dd string. The head ids and amounts are
               // passed through unchanged as strings.
               PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetailsAssignSalaryHeadsCurrentMonthInsert(EmployeeId,EffectiveFrom.ToString("yyyy-MM-dd"), SalaryHeadIds, SalaryHeadAmounts);

           }
           finally
           {
               CloseConnection();
           }


           // Runs after CloseConnection. It uses EffectiveFrom as both dates, zero for both
           // amounts and false for all three flags.
           AllotAmountToSalaryHeadsByEmployeeId(Convert.ToInt32(EmployeeId), EffectiveFrom, EffectiveFrom, ScreenName, decimal.Zero, decimal.Zero, false, false, false);

       }
     

      
   }
}
