/*
 * Stores, lists, edits and removes per-employee additional earning records for a pay month,
 * keeping a copy in an actual-earnings table when records are imported. Every public method opens
 * the connection inherited from DatabaseGlobal and closes it in a finally block, so the connection
 * is released even when a step throws. Write methods follow a fixed pattern: run the SQL, look up
 * the earning's display name through AdditionalEarningManagement, then write an audit entry tied
 * to the employee. Adding and importing also look up the employee and send a notification mail
 * through EmployeeManagement. All dates are written into the SQL text in yyyy-MM-dd form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using TorroTec.Models;

namespace TorroTec.DataAccessLayer
{
	/// <summary>
	/// Connection handling and the SmartOfficePayroll_* query helpers are called unqualified, so
	/// they come from the DatabaseGlobal base class, and the methods below rely on them.
	/// </summary>
	public class EmployeeAdditionalEarningManagement : DatabaseGlobal
	{
		/// <summary>
		/// A single audit helper is shared by every write method, so each add, import, update and
		/// delete leaves one audit entry per affected employee.
		/// </summary>
		AuditLogManagement objAuditLogManagement = new AuditLogManagement();

		/// <summary>
		/// Applies one earning to many employees. EmployeeIds is a comma-separated list, and every
		/// other field is shared by each row inserted. For example, "12,,15," splits into "12", "",
		/// "15" and "", so only employees 12 and 15 get a row, a mail and an audit entry. A
		/// non-numeric id makes Convert.ToInt32 throw, which stops the loop at that id.
		/// </summary>
		public void AddEmployeeAdditionalEarnings(EmployeeAdditionalEarning objEmployeeAdditionalEarning)
		{
			try
			{
				EmployeeManagement objEmployeeManagement = new EmployeeManagement();
				// The connection is opened once before the loop and serves every per-employee step
				// until the finally block closes it.
				OpenConnection();
				foreach (string item in objEmployeeAdditionalEarning.EmployeeIds.Split(','))
				{
					if (!string.IsNullOrWhiteSpace(item))
					{
						// The employee is loaded only to put its code and name into the
						// notification text below.
						Employee objEmployee = objEmployeeManagement.GetEmployeeDetails(Convert.ToInt32(item));
						// The mail goes out before the row is inserted, so a failure in the INSERT
						// still leaves the mail sent for that employee.
						objEmployeeManagement.SendMail(item, objEmployeeAdditionalEarning.PayMonth.ToString("yyyy-MM-dd"), "Additional Earning Window", "Employee Code-->" + objEmployee.EmployeeCode + ",EmployeeName-->" + objEmployee.EmployeeName + " Additional Earning Window Changes");

						// The id string from the split is placed into the SQL as it is. Amount is
						// written as a quoted literal here, while the import and update methods
						// write it unquoted.
						string paramSQL = " INSERT INTO PRoll_EmployeeAdditionalEarnings (EmployeeId, AdditionalEarningId, PayMonth, Amount ,FormulaId , FromMonth , ToMonth)values("
											+ item + "," + objEmployeeAdditionalEarning.AdditionalEarningId.ToString() + ",'" + objEmployeeAdditionalEarning.PayMonth.ToString("yyyy-MM-dd") + "','"
											+ objEmployeeAdditionalEarning.Amount.ToString() + "' , " + objEmployeeAdditionalEarning.FormulaId.ToString()
											+ " , '" + objEmployeeAdditionalEarning.FromMonth.ToString("yyyy-MM-dd") + "' , '" + objEmployeeAdditionalEarning.ToMonth.ToString("yyyy-MM-dd") + "')";

						SmartOfficePayroll_ExecuteNonQuery(paramSQL, "");

						AdditionalEarningManagement objAdditionalEarningManagement = new AdditionalEarningManagement();
						// The earning name depends only on AdditionalEarningId, so every employee
						// in the loop gets the same name.
						string AdditionalEarningName = objAdditionalEarningManagement.GetAdditionalEarningNameById(objEmployeeAdditionalEarning.AdditionalEarningId);
						string stringAuditReportText = string.Format("AdditionalEarningName {0} Amount - {1} and EffectiveFrom {2} from AddEmployeeAdditionalEarnings Screen", AdditionalEarningName, objEmployeeAdditionalEarning.Amount, objEmployeeAdditionalEarning.PayMonth.ToString("yyyy-MM-dd"));
						// The audit text records PayMonth as the effective date, even though
						// FromMonth and ToMonth are also stored.
						objAuditLogManagement.AddAuditLogEntryWithEmployee(item, stringAuditReportText);
					}
				}
			}
			finally
			{
				CloseConnection();
			}
		}

		/// <summary>
		/// Writes one employee's earning with replace semantics, for the earnings table and the
		/// actual-earnings table alike. Each table first deletes any row for the same employee,
		/// earning and month, then inserts the new one. Importing the same key twice therefore
		/// leaves one row in each table, holding the latest Amount. Only EmployeeId,
		/// AdditionalEarningId, the month and Amount are written, so FormulaId, FromMonth and
		/// ToMonth are left to the table's defaults.
		/// </summary>
		public void ImportEmployeeAdditionalEarnings(EmployeeAdditionalEarning objEmployeeAdditionalEarnings)
		{
			try
			{
				OpenConnection();
				// The delete matches PayMonth with a #...# date literal, while the insert that
				// follows uses a quoted string for the same value.
				string paramSQL = " delete from PRoll_EmployeeAdditionalEarnings where EmployeeId=" + objEmployeeAdditionalEarnings.EmployeeId.ToString() + " and AdditionalEarningId=" + objEmployeeAdditionalEarnings.AdditionalEarningId.ToString() + " and PayMonth=#" + objEmployeeAdditionalEarnings.PayMonth.ToString("yyyy-MM-dd") + "#";
				SmartOfficePayroll_ExecuteNonQuery(paramSQL, "");
				paramSQL = "INSERT INTO PRoll_EmployeeAdditionalEarnings (EmployeeId, AdditionalEarningId, PayMonth, Amount)  values( " + objEmployeeAdditionalEarnings.EmployeeId.ToString() + ", " + objEmployeeAdditionalEarnings.AdditionalEarningId.ToString() + ", '" + objEmployeeAdditionalEarnings.PayMonth.ToString("yyyy-MM-dd") + "', " + objEmployeeAdditionalEarnings.Amount.ToString() + ")";
				SmartOfficePayroll_ExecuteNonQuery(paramSQL, "");

				// The actual-earnings table keys the month as SalaryMonthYear. It is cleared and
				// refilled in the same delete-then-insert order, so the two tables hold matching
				// amounts after an import.
				paramSQL = " delete from PRoll_ActualEmployeeAdditionalEarning where EmployeeId=" + objEmployeeAdditionalEarnings.EmployeeId.ToString() + " and AdditionalEarningId=" + objEmployeeAdditionalEarnings.AdditionalEarningId.ToString() + " and SalaryMonthYear=#" + objEmployeeAdditionalEarnings.PayMonth.ToString("yyyy-MM-dd") + "#";
				SmartOfficePayroll_ExecuteNonQuery(paramSQL, "");
				paramSQL = "INSERT INTO PRoll_ActualEmployeeAdditionalEarning (EmployeeId, AdditionalEarningId, SalaryMonthYear, Amount)  values( " + objEmployeeAdditionalEarnings.EmployeeId.ToString() + ", " + objEmployeeAdditionalEarnings.AdditionalEarningId.ToString() + ", '" + objEmployeeAdditionalEarnings.PayMonth.ToString("yyyy-MM-dd") + "', " + objEmployeeAdditionalEarnings.Amount.ToString() + ")";
				SmartOfficePayroll_ExecuteNonQuery(paramSQL, "");

				EmployeeManagement objEmployeeManagement = new EmployeeManagement();
				// The employee record is read only after both tables are written, to build the
				// mail text. A failure here happens after the data is already stored.
				Employee objEmployee = objEmployeeManagement.GetEmployeeDetails(Convert.ToInt32(objEmployeeAdditionalEarnings.EmployeeId));
				objEmployeeManagement.SendMail(objEmployeeAdditionalEarnings.EmployeeId.ToString(), objEmployeeAdditionalEarnings.PayMonth.ToString("yyyy-MM-dd"), "Additional Earning Window", "Employee Code-->" + objEmployee.EmployeeCode + ",EmployeeName-->" + objEmployee.EmployeeName + " Additional Earning Window Changes");

				AdditionalEarningManagement objAdditionalEarningManagement = new AdditionalEarningManagement();
				string AdditionalEarningName = objAdditionalEarningManagement.GetAdditionalEarningNameById(objEmployeeAdditionalEarnings.AdditionalEarningId);
				string stringAuditReportText = string.Format("AdditionalEarningName {0} Amount - {1} and EffectiveFrom {2} from ImportEmployeeAdditionalEarnings Screen", AdditionalEarningName, objEmployeeAdditionalEarnings.Amount, objEmployeeAdditionalEarnings.PayMonth.ToString("yyyy-MM-dd"));
				// This audit entry marks the change as coming from the import screen.
				objAuditLogManagement.AddAuditLogEntryWithEmployee(objEmployeeAdditionalEarnings.EmployeeId, stringAuditReportText);
			}
			finally
			{
				CloseConnection();
			}
		}

		/// <summary>
		/// Overwrites every column of the row whose EmployeeAdditionalEarningId matches, so the
		/// caller must pass complete values. Fields left at their defaults are written as they are.
		/// The employee, the earning and the month can all be changed through this method.
		/// </summary>
		public void UpdateEmployeeAdditionalEarnings(EmployeeAdditionalEarning objEmployeeAdditionalEarnings)
		{
			try
			{
				OpenConnection();
				GetEmployeeAdditionalEarningsDetails(objEmployeeAdditionalEarnings.AdditionalEarningId);

				// FromMonth and ToMonth are written even when FormulaId is 0.
				// GetEmployeeAdditionalEarningsDetails fills them with PayMonth in that case, so
				// an object read there and passed back keeps a one-month range.
				string paramSQL = " UPDATE PRoll_EmployeeAdditionalEarnings SET    EmployeeId ="
										+ objEmployeeAdditionalEarnings.EmployeeId.ToString() + ", AdditionalEarningId ="
										+ objEmployeeAdditionalEarnings.AdditionalEarningId.ToString() + ", PayMonth ='"
						+ objEmployeeAdditionalEarnings.PayMonth.ToString("yyyy-MM-dd") + "', Amount =" + objEmployeeAdditionalEarnings.Amount.ToString() + " ,FormulaId= "
						+ objEmployeeAdditionalEarnings.FormulaId.ToString() + " ,FromMonth= '" + objEmployeeAdditionalEarnings.FromMonth.ToString("yyyy-MM-dd") + "' ,ToMonth= '" + objEmployeeAdditionalEarnings.ToMonth.ToString("yyyy-MM-dd")
						 + "' WHERE  EmployeeAdditionalEarningId ="
						+ objEmployeeAdditionalEarnings.EmployeeAdditionalEarningId.ToString();
				SmartOfficePayroll_ExecuteNonQuery(paramSQL, "");

				AdditionalEarningManagement objAdditionalEarningManagement = new AdditionalEarningManagement();
				string AdditionalEarningName = objAdditionalEarningManagement.GetAdditionalEarningNameById(objEmployeeAdditionalEarnings.AdditionalEarningId);
				string stringAuditReportText = string.Format("AdditionalEarningName {0} Amount - {1} and EffectiveFrom {2} from ImportEmployeeAdditionalEarnings Screen", AdditionalEarningName, objEmployeeAdditionalEarnings.Amount, objEmployeeAdditionalEarnings.PayMonth.ToString("yyyy-MM-dd"));
				objAuditLogManagement.AddAuditLogEntryWithEmployee(objEmployeeAdditionalEarnings.EmployeeId, stringAuditReportText);
			}
			finally
			{
				CloseConnection();
			}
		}

		/// <summary>
		/// Reads a single record by its key. When no row matches, it returns an object whose
		/// EmployeeAdditionalEarningId is 0 and whose other fields are defaults, and callers can
		/// test that key instead of checking for null.
		/// </summary>
		public EmployeeAdditionalEarning GetEmployeeAdditionalEarningsDetails(int EmployeeAdditionalEarningsId)
		{
			DataSet dt = new DataSet();
			EmployeeAdditionalEarning objEmployeeAdditionalEarnings = new EmployeeAdditionalEarning { EmployeeAdditionalEarningId = 0 };
			try
			{
				OpenConnection();

				string paramSQL = " SELECT * FROM   PRoll_EmployeeAdditionalEarnings  WHERE  EmployeeAdditionalEarningId ="
										+ EmployeeAdditionalEarningsId.ToString();
				SmartOfficePayroll_FillDataset(paramSQL, "", dt, "");

				// Only the first row is read, since the key selects at most one record.
				if (dt.Tables[0].Rows.Count > 0)
				{
					objEmployeeAdditionalEarnings.EmployeeAdditionalEarningId =
						Convert.ToInt32(dt.Tables[0].Rows[0]["EmployeeAdditionalEarningId"]);
					objEmployeeAdditionalEarnings.EmployeeId = Convert.ToInt32(dt.Tables[0].Rows[0]["EmployeeId"]);

					objEmployeeAdditionalEarnings.AdditionalEarningId =
						Convert.ToInt16(dt.Tables[0].Rows[0]["AdditionalEarningId"]);
					objEmployeeAdditionalEarnings.PayMonth = Convert.ToDateTime(dt.Tables[0].Rows[0]["PayMonth"]);
					// A NULL FormulaId is read as 0, which selects the no-formula branch below.
					objEmployeeAdditionalEarnings.FormulaId = (dt.Tables[0].Rows[0]["FormulaId"] == DBNull.Value) ? 0 : Convert.ToInt16(dt.Tables[0].Rows[0]["FormulaId"]);
					objEmployeeAdditionalEarnings.Amount = Convert.ToDecimal(dt.Tables[0].Rows[0]["Amount"]);

					objEmployeeAdditionalEarnings.FormattedPayMonth = Convert.ToDateTime(dt.Tables[0].Rows[0]["PayMonth"]).ToString("MMM-yyyy");
					// A positive FormulaId means the earning spans the stored FromMonth to ToMonth
					// range. Otherwise the range collapses to PayMonth, so a record with FormulaId
					// 0 reports the same month as its from, to and pay month, in both the DateTime
					// and the MMM-yyyy text fields.
					if (objEmployeeAdditionalEarnings.FormulaId > 0)
					{
						objEmployeeAdditionalEarnings.FormattedFromMonth = Convert.ToDateTime(dt.Tables[0].Rows[0]["FromMonth"]).ToString("MMM-yyyy");
						objEmployeeAdditionalEarnings.FormattedToMonth = Convert.ToDateTime(dt.Tables[0].Rows[0]["ToMonth"]).ToString("MMM-yyyy");
						objEmployeeAdditionalEarnings.FromMonth = Convert.ToDateTime(dt.Tables[0].Rows[0]["FromMonth"]);
						objEmployeeAdditionalEarnings.ToMonth = Convert.ToDateTime(dt.Tables[0].Rows[0]["ToMonth"]);
					}
					else
					{
						objEmployeeAdditionalEarnings.FormattedFromMonth = objEmployeeAdditionalEarnings.FormattedPayMonth;
						objEmployeeAdditionalEarnings.FormattedToMonth = objEmployeeAdditionalEarnings.FormattedPayMonth;
						objEmployeeAdditionalEarnings.FromMonth = Convert.ToDateTime(dt.Tables[0].Rows[0]["PayMonth"]);
						objEmployeeAdditionalEarnings.ToMonth = Convert.ToDateTime(dt.Tables[0].Rows[0]["PayMonth"]);
					}
				}
			}
			finally
			{
				// The values are copied into the model before the finally block runs, so disposing
				// the DataSet here does not affect the returned object.
				dt.Dispose();
				CloseConnection();
			}
			return objEmployeeAdditionalEarnings;
		}

		/// <summary>
		/// Lists a month's earnings for active employees (RecordStatus=1), joined with company,
		/// department and earning details. The result is narrowed by the current user's access
		/// filter when that filter is not empty.
		/// </summary>
		public List<EmployeeAdditionalEarning> GetEmployeeAdditionalEarnings(DateTime PayMonth)
		{
			DataSet dtsource = new DataSet();
			List<EmployeeAdditionalEarning> objEmployeeAdditionalEarnings = new List<EmployeeAdditionalEarning>();
			try
			{
				OpenConnection();
				string paramSQL = "SELECT     PRoll_EmployeeAdditionalEarnings.EmployeeAdditionalEarningId, PRoll_EmployeeAdditionalEarnings.EmployeeId, PRoll_EmployeeAdditionalEarnings.PayMonth, PRoll_AdditionalEarning.IsTaxable, "
										+ "PRoll_EmployeeAdditionalEarnings.Amount, Employees.EmployeeName,Employees.CompanyId, Employees.EmployeeCode, Companies.CompanySName, Departments.DepartmentFName, Departments.DepartmentSName,PRoll_AdditionalEarning.AdditionalEarningName "
										+ "FROM         PRoll_EmployeeAdditionalEarnings INNER JOIN  Employees ON PRoll_EmployeeAdditionalEarnings.EmployeeId = Employees.EmployeeId INNER JOIN "
										+ " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN   Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN "
										+ " PRoll_AdditionalEarning ON PRoll_EmployeeAdditionalEarnings.AdditionalEarningId = PRoll_AdditionalEarning.AdditionalEarningId   "
										+ "where  Employees.RecordStatus=1 and  PayMonth='"
										+ PayMonth.ToString("yyyy-MM-dd") + "'";
				EmployeeManagement objEmployeeManagement = new EmployeeManagement();
				// The filter is appended after the PayMonth condition with AND, so it can only
				// narrow the result. An empty or whitespace filter leaves the query unchanged.
				string AccessWiseFilterExpression = objEmployeeManagement.GetEmployeeAccessWiseFilterExpression("", "");

				if (!string.IsNullOrWhiteSpace(AccessWiseFilterExpression))
				{
					paramSQL += " and " + AccessWiseFilterExpression;
				}

				SmartOfficePayroll_FillDataset(paramSQL, "", dtsource, "");

				// The first result table is converted into the model list, replacing the empty
				// list created above. With no matching rows the method returns an empty list.
				objEmployeeAdditionalEarnings = CommonFunction.ConvertDataTable<EmployeeAdditionalEarning>(dtsource.Tables[0]);
			}
			finally
			{
				dtsource.Dispose();
				CloseConnection();
			}
			return objEmployeeAdditionalEarnings;
		}

		/// <summary>
		/// Runs the same month query as GetEmployeeAdditionalEarnings and returns the raw table. It
		/// uses parenthesised joins and a #...# date literal, omits DepartmentSName, and applies no
		/// access filter.
		/// </summary>
		public DataTable GetEmployeeAdditionalEarningsDataTable(DateTime PayMonth)
		{
			DataSet dtsource = new DataSet();
			List<EmployeeAdditionalEarning> objEmployeeAdditionalEarnings = new List<EmployeeAdditionalEarning>();
			try
			{
				OpenConnection();
				string paramSQL = "SELECT     PRoll_EmployeeAdditionalEarnings.EmployeeAdditionalEarningId, PRoll_EmployeeAdditionalEarnings.EmployeeId, PRoll_EmployeeAdditionalEarnings.PayMonth, PRoll_AdditionalEarning.IsTaxable, "
										+ "PRoll_EmployeeAdditionalEarnings.Amount, Employees.EmployeeName,Employees.CompanyId, Employees.EmployeeCode, Companies.CompanySName, Departments.DepartmentFName,PRoll_AdditionalEarning.AdditionalEarningName "
										+ "FROM   (((      PRoll_EmployeeAdditionalEarnings INNER JOIN  Employees ON PRoll_EmployeeAdditionalEarnings.EmployeeId = Employees.EmployeeId) INNER JOIN "
										+ " Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN   Departments ON Employees.DepartmentId = Departments.DepartmentId) INNER JOIN "
										+ " PRoll_AdditionalEarning ON "
										+ "PRoll_EmployeeAdditionalEarnings.AdditionalEarningId = PRoll_AdditionalEarning.AdditionalEarningId"
										+ " where  Employees.RecordStatus=1 and  PayMonth=#"
										+ PayMonth.ToString("yyyy-MM-dd") + "#";
				SmartOfficePayroll_FillDataset(paramSQL, "", dtsource, "");
			}
			finally
			{
				dtsource.Dispose();
				CloseConnection();
			}
			return dtsource.Tables[0];
		}

		/// <summary>
		/// Deletes one record unless its month is locked in payroll. The month is checked first,
		/// and a locked month throws before anything is removed.
		/// </summary>
		public void DeleteEmployeeAdditionalEarnings(int EmployeeAdditionalEarningsId)
		{
			try
			{
				OpenConnection();

				string paramSQL = "select PayMonth from PRoll_EmployeeAdditionalEarnings WHERE  EmployeeAdditionalEarningId ="
										+ EmployeeAdditionalEarningsId.ToString();
				DateTime payMonth = Convert.ToDateTime(SmartOfficePayroll_ExecuteScalar(paramSQL, ""));

				AssignSalaryHeadsManagement objAssignSalaryHeadsManagement = new AssignSalaryHeadsManagement();
				// udf_IsAnyMonthIsLocked decides whether the record's month is closed. In that
				// case the exception stops the delete, and the finally block still closes the
				// connection.
				if (objAssignSalaryHeadsManagement.udf_IsAnyMonthIsLocked(payMonth))
				{
					throw new Exception("payroll has been locked for this Month., 18, 0");
				}


				// The earning id, employee, amount and month are read before the delete, because
				// the audit entry needs them and the row is gone afterwards.
				paramSQL = "Select AdditionalEarningId,EmployeeId,Amount,PayMonth from PRoll_EmployeeAdditionalEarnings WHERE  EmployeeAdditionalEarningId ="
										+ EmployeeAdditionalEarningsId.ToString();
				DataTable dt = SmartOfficePayroll_FillDataTable(paramSQL, "");

				int AdditionalEarningId = Convert.ToInt32(dt.Rows[0]["AdditionalEarningId"]);
				int EmployeeId = Convert.ToInt32(dt.Rows[0]["EmployeeId"]);
				decimal Amount = Convert.ToDecimal(dt.Rows[0]["Amount"]);
				DateTime PayMonth = Convert.ToDateTime(dt.Rows[0]["PayMonth"]);

				paramSQL = "Delete from PRoll_EmployeeAdditionalEarnings WHERE  EmployeeAdditionalEarningId ="
										+ EmployeeAdditionalEarningsId.ToString();
				// The row is removed only from PRoll_EmployeeAdditionalEarnings. Any matching row
				// written by the import into PRoll_ActualEmployeeAdditionalEarning is not touched
				// here.
				SmartOfficePayroll_ExecuteNonQuery(paramSQL, "");


				AdditionalEarningManagement objAdditionalEarningManagement = new AdditionalEarningManagement();
				string AdditionalEarningName = objAdditionalEarningManagement.GetAdditionalEarningNameById(AdditionalEarningId);
				string stringAuditReportText = string.Format("AdditionalEarningName {0} Amount - {1} and EffectiveFrom {2} from DeleteEmployeeAdditionalEarnings Screen", AdditionalEarningName, Amount, PayMonth.ToString("yyyy-MM-dd"));
				// The audit entry is filed under the employee read from the deleted row, not under
				// any value passed in.
				objAuditLogManagement.AddAuditLogEntryWithEmployee(EmployeeId, stringAuditReportText);
			}
			finally
			{
				CloseConnection();
			}
		}

	}
}
