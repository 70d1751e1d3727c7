/*
 * Reads and writes rows of the proll_CompanyDepartmentDailyWage table. Each row holds a wage
 * amount for one company, department and salary head, plus the date from which that amount
 * applies. Every method opens the inherited connection, builds a SQL string from its arguments and
 * runs it through SmartOfficePayroll_ExecuteNonQuery or SmartOfficePayroll_FillDataTable. The
 * connection is closed in a finally block, so it is released even when the query throws. Saving
 * picks insert or update from the id, and the month lookup reduces the rows to the latest amount
 * in force for each salary head.
 */
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using TorroTec.Models;

namespace TorroTec.DataAccessLayer
{
    public class CompanyDepartmentDailyWageDAL : DatabaseGlobal
    {
        /// <summary>
        /// Removes every '#' from the text before it is placed between the '#' date delimiters of
        /// the month query, so a '#' in the input cannot close the literal early; for example "a#b"
        /// becomes "ab". Null passes through as null.
        /// </summary>
        private static string SqlDateText(string value)
        {
            return value == null ? null : value.Replace("#", "");
        }

        /// <summary>
        /// An id of zero or below means a new row, so an INSERT is built; any positive id builds an
        /// UPDATE of that row. An UPDATE whose id matches no row affects nothing.
        /// </summary>
        public void AddEditCompanyDepartmentDailyWage(CompanyDepartmentDailyWage objCompanyDepartmentDailyWage)
        {
            try
            {
                OpenConnection();
                string strSQL = "";

                int CompanyDepartmentDailyWageId = objCompanyDepartmentDailyWage.CompanyDepartmentDailyWageId;
                int CompanyId = objCompanyDepartmentDailyWage.CompanyId;
                int DepartmentId = objCompanyDepartmentDailyWage.DepartmentId;
                int SalaryHeadId = objCompanyDepartmentDailyWage.SalaryHeadId;
                int IsFixWage = objCompanyDepartmentDailyWage.IsFixWage;
                double Amount = objCompanyDepartmentDailyWage.Amount;
                System.DateTime EffectiveFrom = objCompanyDepartmentDailyWage.EffectiveFrom;

                if (CompanyDepartmentDailyWageId > 0)
                {
                    // Amount is formatted with the invariant culture, so the decimal separator is
                    // always a dot: 12.5 becomes "12.5", never "12,5" under a comma-decimal
                    // culture. EffectiveFrom uses a fixed year-month-day pattern for the same
                    // reason, whatever the regional settings.
                    strSQL = "UPDATE proll_CompanyDepartmentDailyWage SET CompanyId = '" + CompanyId.ToString() + "', DepartmentId = '" + DepartmentId.ToString() + "', SalaryHeadId = '" + SalaryHeadId.ToString() + "',IsFixWage = '" + IsFixWage.ToString() + "', Amount = '" + Amount.ToString(CultureInfo.InvariantCulture) + "', EffectiveFrom = '" + EffectiveFrom.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "' WHERE CompanyDepartmentDailyWageId=" + CompanyDepartmentDailyWageId.ToString();
                }
                else
                {
                    // The generated id is not read back, so after an insert the passed object
                    // still carries its id of zero or below.
                    strSQL = "INSERT INTO dbo.proll_CompanyDepartmentDailyWage (CompanyId, DepartmentId, SalaryHeadId, IsFixWage, Amount, EffectiveFrom) Values ( '" + CompanyId.ToString() + "', '" + DepartmentId.ToString() + "', '" + SalaryHeadId.ToString() + "', '" + IsFixWage.ToString() + "', '" + Amount.ToString(CultureInfo.InvariantCulture) + "', '" + EffectiveFrom.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "')";
                }

                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
            }
            finally
            {
                this.CloseConnection();
            }
        }


        /// <summary>
        /// Returns every wage row together with the company short name, department short name and
        /// salary head name. The inner joins drop any wage row whose company, department or salary
        /// head has no matching record. CommonFunction.ConvertDataTable maps the filled table onto
        /// the model list.
        /// </summary>
        public List<CompanyDepartmentDailyWage> GetCompanyDepartmentDailyWage()
        {
            System.Data.DataTable  objDataTable = new System.Data.DataTable ();
            List<CompanyDepartmentDailyWage> objCompanyDepartmentDailyWage = new List<CompanyDepartmentDailyWage>();
            try
            {
                OpenConnection();
                string strSql = "SELECT proll_CompanyDepartmentDailyWage.*, Companies.CompanySName, Departments.DepartmentSName, PRoll_SalaryHeads.SalaryHeadName FROM ((proll_CompanyDepartmentDailyWage INNER JOIN Companies ON proll_CompanyDepartmentDailyWage.CompanyId = Companies.CompanyId) INNER JOIN Departments ON proll_CompanyDepartmentDailyWage.DepartmentId = Departments.DepartmentId) INNER JOIN PRoll_SalaryHeads ON proll_CompanyDepartmentDailyWage.SalaryHeadId = PRoll_SalaryHeads.SalaryHeadId;";
                SmartOfficePayroll_FillDataTable(strSql, "", objDataTable, "");
                objCompanyDepartmentDailyWage = CommonFunction.ConvertDataTable<CompanyDepartmentDailyWage>(objDataTable);
            }
            finally
            {
                this.CloseConnection();
            }
            return objCompanyDepartmentDailyWage;
        }

        /// <summary>
        /// Loads the row with the given id into a new object. When no row matches, every field
        /// except the id keeps its default value.
        /// </summary>
        public CompanyDepartmentDailyWage GetCompanyDepartmentDailyWageDetails(int CompanyDepartmentDailyWageId)
        {
            System.Data.DataTable objDT = new System.Data.DataTable();
            CompanyDepartmentDailyWage objCompanyDepartmentDailyWage = new CompanyDepartmentDailyWage() { CompanyDepartmentDailyWageId = 0 };
            try
            {
                OpenConnection();
                string strSQL = "SELECT * FROM Proll_CompanyDepartmentDailyWage WHERE CompanyDepartmentDailyWageId = " + CompanyDepartmentDailyWageId.ToString() + " ";
                SmartOfficePayroll_FillDataTable(strSQL, "", objDT, "");
                this.CloseConnection();
                if (objDT.Rows.Count > 0)
                {
                    // Convert.ToInt16 accepts values only up to 32767; a larger stored id throws
                    // OverflowException here.
                    objCompanyDepartmentDailyWage.CompanyId = System.Convert.ToInt16(objDT.Rows[0]["CompanyId"]);
                    objCompanyDepartmentDailyWage.DepartmentId = System.Convert.ToInt16(objDT.Rows[0]["DepartmentId"]);
                    objCompanyDepartmentDailyWage.SalaryHeadId = System.Convert.ToInt16(objDT.Rows[0]["SalaryHeadId"]);
                    // IsFixWage, Amount and EffectiveFrom tolerate database nulls: they become 0,
                    // 0 and a fixed early default date respectively.
                    objCompanyDepartmentDailyWage.IsFixWage = objDT.Rows[0]["IsFixWage"] != System.DBNull.Value ?  System.Convert.ToInt16(objDT.Rows[0]["IsFixWage"]): 0;                   
                    objCompanyDepartmentDailyWage.Amount = (objDT.Rows[0]["Amount"] == System.DBNull.Value ? 0 : System.Convert.ToDouble(objDT.Rows[0]["Amount"]));
                    objCompanyDepartmentDailyWage.EffectiveFrom = objDT.Rows[0]["EffectiveFrom"] == System.DBNull.Value ? System.DateTime.Parse("1900-01-01") : System.Convert.ToDateTime(objDT.Rows[0]["EffectiveFrom"]);
                }
            }
            finally
            {
                objDT.Dispose();
                this.CloseConnection();
            }
            return objCompanyDepartmentDailyWage;
        }

        /// <summary>
        /// This overload returns every rate row for one company and department pair, with its
        /// salary head name. It includes all effective dates, in no set order.
        /// </summary>
        public DataTable  GetCompanyDepartmentDailyWageDetails(int CompanyId,int DepartmentId)
        {
            System.Data.DataTable objDT = new System.Data.DataTable();
            try
            {
                OpenConnection();
                string strSQL = "SELECT  Proll_CompanyDepartmentDailyWage.*,SalaryHeadName from Proll_CompanyDepartmentDailyWage inner join proll_Salaryheads on Proll_CompanyDepartmentDailyWage.SalaryHeadId=proll_Salaryheads.SalaryHeadId WHERE CompanyId = " + CompanyId.ToString() + " and DepartmentId=" + DepartmentId.ToString();
                SmartOfficePayroll_FillDataTable(strSQL, "", objDT, "");
                this.CloseConnection();
                
            }
            finally
            {
                objDT.Dispose();
                this.CloseConnection();
            }
            return objDT;
        }

        /// <summary>
        /// Lists each salary head name once if at least one wage row uses it.
        /// </summary>
        public DataTable GetCompanyDepartmentDailyWageDetailsSalaryHeadName()
        {
            DataTable dt = new DataTable();
            try
            {
                OpenConnection();
                string sqlStr = "SELECT  distinct SalaryHeadName from Proll_CompanyDepartmentDailyWage inner join proll_Salaryheads on Proll_CompanyDepartmentDailyWage.SalaryHeadId=proll_Salaryheads.SalaryHeadId";

                SmartOfficePayroll_FillDataTable(sqlStr, "", dt, "");
                CloseConnection();
            }
            finally
            {
                dt.Dispose();
                CloseConnection();
            }

            return dt;
        }

        /// <summary>
        /// Builds the amounts in force for a month. Rows dated on or before SalaryMonthYear come
        /// back newest first, and the loop keeps only the first row met for each salary head. For
        /// example, head 3 might have 100 from an earlier date and 120 from a later one. The 120
        /// row sorts first and is added, and the 100 row is then skipped. The result has only the
        /// SalaryHeadId, SalaryHeadName and Amount columns.
        /// </summary>
        public DataTable  GetCompanyDepartmentDailyWageDetailsWithEffectiveFromDate(int CompanyId, int DepartmentId,string SalaryMonthYear)
        {
            System.Data.DataTable objDT = new System.Data.DataTable();

            DataTable objDT1 = new DataTable();
            objDT1.Columns.Add ("SalaryHeadId",typeof(int));
            objDT1.Columns.Add ("SalaryHeadName", typeof(string));
            objDT1.Columns.Add ("Amount", typeof(decimal));

            try
            {
                OpenConnection();
                // SalaryMonthYear goes inside '#' delimiters as a date literal, so it must be text
                // the database parses as a date.
                string strSQL = "SELECT  Proll_CompanyDepartmentDailyWage.*,SalaryHeadName from Proll_CompanyDepartmentDailyWage inner join proll_Salaryheads on Proll_CompanyDepartmentDailyWage.SalaryHeadId=proll_Salaryheads.SalaryHeadId WHERE CompanyId = " + CompanyId.ToString() + " and DepartmentId=" + DepartmentId.ToString()+" and EffectiveFrom<=#"+SqlDateText(SalaryMonthYear)+"# order by EffectiveFrom desc";
                SmartOfficePayroll_FillDataTable(strSQL, "", objDT, "");
                this.CloseConnection();

            }
            finally
            {
                objDT.Dispose();
                this.CloseConnection();
            }

            foreach (DataRow objDR in objDT.Rows)
            {
                int SalaryHeadId = System.Convert.ToInt16(objDR["SalaryHeadId"]);
                string SalaryHeadName = objDR["SalaryHeadName"].ToString();
                // Convert.ToDecimal throws on a null Amount, whereas the single-row read maps a
                // null Amount to 0.
                decimal Amount = System.Convert.ToDecimal( objDR["Amount"]);

                // A filter expression on the result table; an empty match means this salary head
                // has not been added yet, so only its newest row is kept.
                if (objDT1.Select("SalaryHeadId=" + SalaryHeadId.ToString()).Length==0)                                
                {
                    objDT1.Rows.Add(SalaryHeadId, SalaryHeadName, Amount);                     
                }
            }
            
            return objDT1;
        }

        /// <summary>
        /// Removes the row with this id; an id that matches no row deletes nothing.
        /// </summary>
        public void DeleteCompanyDepartmentDailyWage(int CompanyDepartmentDailyWageId)
        {
            try
            {
                OpenConnection();
                string strSQL = "DELETE  FROM Proll_CompanyDepartmentDailyWage  WHERE  CompanyDepartmentDailyWageId =" + CompanyDepartmentDailyWageId.ToString() + " ";
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
            }
            finally
            {
                this.CloseConnection();
            }
        }
    }
}
