/*
 * Maintains arrear definitions in PRoll_Arrear through concatenated SQL run by the DatabaseGlobal
 * helpers. It covers add, update, lookups by id and by name, a single-record load, the full list
 * and a guarded delete. No name validation runs before add or update, so those methods return
 * nothing and write the values they are given. Every method opens the connection and closes it in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TorroTec.Models;
using System.Windows;
using System.Data.OleDb;
using System.Linq;

namespace TorroTec.DataAccessLayer
{
    public class ArrearManagement:DatabaseGlobal
    {
        /// <summary>
        /// Doubles single quotes so the value stays inside a '...' literal; null becomes empty text
        /// in the query.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Inserts one row with VALUES. Flags are written as "True"/"False" text, and SalaryHeadIds
        /// is stored as a single escaped text value.
        /// </summary>
        public void AddArrear(Arrear objArrear)
        {
            try
            {
                OpenConnection();
                string Query = "INSERT INTO PRoll_Arrear (ArrearName, IsVolPFDependOn, IsPFDependOn, PFPercentage, IsESICDependOn, ESICPercentage, IsPTDependOn, IsOneTimeTaxable, IsTaxable, Description,SalaryHeadIds) Values ( '" + EscapeSql(objArrear.ArrearName) + "', '" + objArrear.IsVolPFDependOn.ToString() + "', '" + objArrear.IsPFDependOn.ToString() + "', '" + objArrear.PFPercentage.ToString() + "', '" + objArrear.IsESICDependOn.ToString() + "', '" + objArrear.ESICPercentage.ToString() + "', '" + objArrear.IsPTDependOn.ToString() + "', '" + objArrear.IsOneTimeTaxable.ToString() + "', '" + objArrear.IsTaxable.ToString() + "', '" + EscapeSql(objArrear.Description) + "','" + EscapeSql(objArrear.SalaryHeadIds) + "')";


                SmartOfficePayroll_ExecuteNonQuery(Query);
            }
            finally
            {
                CloseConnection();
            }
        }



        /// <summary>
        /// Returns the arrear name for the id as given by the string scalar helper.
        /// </summary>
        public string GetArrearNameById(int ArrearId)
        {
            string strArrearName = "";
            try
            {
                OpenConnection();
                string Query = "Select ArrearName From PRoll_Arrear where ArrearId=" + ArrearId + "";


                strArrearName = SmartOfficePayroll_ExecuteScalarString(Query);
            }
            finally
            {

                CloseConnection();
            }
            return strArrearName;
        }

        /// <summary>
        /// Returns the ArrearId of a row whose name matches, as produced by the integer scalar
        /// helper. The return inside the try still runs finally.
        /// </summary>
        public int GetArrearIdByArrearName(string ArrearName)
        {
            try
            {
                OpenConnection();
                string Query = "Select ArrearId From PRoll_Arrear where ArrearName='" + EscapeSql(ArrearName) + "'";


               return  SmartOfficePayroll_ExecuteScalarInt(Query);
            }
            finally
            {

                CloseConnection();
            }
        }
        /// <summary>
        /// Rewrites every column of the row with the given ArrearId. ESICPercentage is written as a
        /// bare number here, while PFPercentage is quoted text. An unknown id updates nothing.
        /// </summary>
        public void UpdateArrear(Arrear objArrear)
        {
            try
            {
                OpenConnection();
                string Query = "UPDATE  PRoll_Arrear  SET ArrearName = '" + EscapeSql(objArrear.ArrearName) + "',  IsVolPFDependOn = '" + objArrear.IsVolPFDependOn.ToString() + "', IsPFDependOn = '" + objArrear.IsPFDependOn.ToString() + "', PFPercentage = '" + objArrear.PFPercentage.ToString() + "', IsESICDependOn = '" + objArrear.IsESICDependOn.ToString() + "', ESICPercentage = " + objArrear.ESICPercentage + ", IsPTDependOn = '" + objArrear.IsPTDependOn.ToString() + "' ,  " +
                        " IsOneTimeTaxable = '" + objArrear.IsOneTimeTaxable.ToString() + "', IsTaxable = '" + objArrear.IsTaxable.ToString() + "', Description = '" + EscapeSql(objArrear.Description) + "',SalaryHeadIds = '" + EscapeSql(objArrear.SalaryHeadIds) + "' WHERE  ArrearId = " + objArrear.ArrearId + "  ";


                SmartOfficePayroll_ExecuteNonQuery(Query);
            }
            finally
            {
                CloseConnection();
            }

        }
        /// <summary>
        /// Returns the first matching row as an Arrear. When nothing matches, it returns defaults
        /// with ArrearId 0 and empty SalaryHeadIds.
        /// </summary>
        public Arrear GetArrearDetails(int ArrearId)
        {
            DataSet ds = new DataSet();
            Arrear objArrear = new Arrear()
            {
                ArrearId = 0,
                SalaryHeadIds = ""
            };
            try
            {
                OpenConnection();
                string Query = "SELECT * FROM PRoll_Arrear  WHERE  (ArrearId = " + ArrearId + " OR " + ArrearId + " IS NULL)  ";
                SmartOfficePayroll_FillDataset(Query, "", ds);
                // The mapping below reads only the in-memory data set, so the connection is closed
                // as soon as the set is filled. Finally calls CloseConnection again.
                CloseConnection();
                if (ds.Tables[0].Rows.Count > 0)
                {
                    objArrear.ArrearId = Convert.ToInt16(ds.Tables[0].Rows[0]["ArrearId"]);
                    objArrear.ArrearName = Convert.ToString(ds.Tables[0].Rows[0]["ArrearName"]);
                    objArrear.IsVolPFDependOn = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsVolPFDependOn"]);
                    objArrear.IsPFDependOn = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsPFDependOn"]);
                    objArrear.IsESICDependOn = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsESICDependOn"]);
                    objArrear.IsPTDependOn = Convert.ToBoolean(ds.Tables[0].Rows[0]["IsPTDependOn"]);
                    // NULL tax flags read as false, while the four dependency flags above have no
                    // DBNull guard.
                    objArrear.IsOneTimeTaxable = ds.Tables[0].Rows[0]["IsOneTimeTaxable"] != DBNull.Value ? Convert.ToBoolean(ds.Tables[0].Rows[0]["IsOneTimeTaxable"]) : false;
                    objArrear.IsTaxable = ds.Tables[0].Rows[0]["IsTaxable"] != DBNull.Value ? Convert.ToBoolean(ds.Tables[0].Rows[0]["IsTaxable"]) : false;
                    // Percentages go through Convert.ToInt16, so a fractional stored value is
                    // rounded to a whole number with halves going to even: 12.5 becomes 12 and
                    // 13.5 becomes 14.
                    objArrear.PFPercentage = Convert.ToInt16(ds.Tables[0].Rows[0]["PFPercentage"]);
                    objArrear.ESICPercentage = Convert.ToInt16(ds.Tables[0].Rows[0]["ESICPercentage"]);
                    objArrear.Description = Convert.ToString(ds.Tables[0].Rows[0]["Description"]);
                    objArrear.SalaryHeadIds = Convert.ToString(ds.Tables[0].Rows[0]["SalaryHeadIds"]);
                }
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return objArrear;
        }
        /// <summary>
        /// Maps all rows onto Arrear objects with CommonFunction.ConvertDataTable.
        /// </summary>
        public List<Arrear> GetArrears()
        {
            DataSet ds = new DataSet();
            List<Arrear> listArrear = new List<Arrear>();
            try
            {
                OpenConnection();

                string Query = "SELECT * FROM PRoll_Arrear ";
                SmartOfficePayroll_FillDataset(Query, "", ds);
                listArrear = CommonFunction.ConvertDataTable<Arrear>(ds.Tables[0]);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return listArrear;
        }

        /// <summary>
        /// Returns the first table of the filled data set, holding every arrear row.
        /// </summary>
        public DataTable GetArrearsDataTable()
        {
            DataSet ds = new DataSet();
            List<Arrear> listArrear = new List<Arrear>();
            try
            {
                OpenConnection();
                string Query = "SELECT * FROM PRoll_Arrear ";
                SmartOfficePayroll_FillDataset(Query, "", ds);
            }
            finally
            {
                ds.Dispose();
                CloseConnection();
            }
            return ds.Tables[0];
        }
        /// <summary>
        /// Throws when any PRoll_EmployeeArrear row references the arrear; otherwise deletes it,
        /// and an unknown id deletes nothing.
        /// </summary>
        public void DeleteArrear(int ArrearId)
        {
            try
            {
                OpenConnection();
                string Query7 = "Select Count(*) from PRoll_EmployeeArrear where ArrearId=" + ArrearId;
                if (SmartOfficePayroll_ExecuteScalarInt(Query7) > 0)
                    throw new Exception("Arrear cannot be deleted; it is already assigned to Employees. , 18, 0");

                string Query = "DELETE FROM PRoll_Arrear WHERE ArrearId = " + ArrearId + "  ";


                SmartOfficePayroll_ExecuteNonQuery(Query);
            }
            finally
            {
                CloseConnection();
            }


        }


    }
}
