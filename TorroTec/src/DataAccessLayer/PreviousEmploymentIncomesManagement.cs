/*
 * Keeps the income and tax figures an employee earned with earlier employers in
 * PRoll_PreviousEmploymentIncomes. UpdatePreviousEmploymentIncomes and
 * GetPreviousEmploymentIncomesDetails address a row by the pair of EmployeeId and FinancialYear.
 * AddPreviousEmploymentIncomes inserts unconditionally, while UpdatePreviousEmploymentIncomes
 * works as an upsert: it probes for the pair, then either updates that row or inserts a new one.
 * Deletion works by the row's own PreviousEmploymentIncomeId. Each method opens the inherited
 * connection and closes it in finally.
 */
using System;
using TorroTec.Models;

namespace TorroTec.DataAccessLayer
{
    public class PreviousEmploymentIncomesManagement : DatabaseGlobal
    {
        public void AddPreviousEmploymentIncomes(PreviousEmploymentIncomes objPreviousEmploymentIncomes)
        {
            try
            {
                OpenConnection();
              
                String strQuery;
                

                    // Inserts with no check for an existing row for the same employee and year,
                    // and leaves IncomeTax out of the column list. The model's Cess value fills
                    // the EducationCess column, and every value is sent quoted.
                    strQuery = " INSERT INTO PRoll_PreviousEmploymentIncomes " +
                             "(FinancialYear,EmployeeId, IncomeAfterExemption, ProfessionalTax, ProvidentFund, RawTax, SurCharge, EducationCess) " +
                             "values (" +
                             "'" + objPreviousEmploymentIncomes.FinancialYear.ToString() + "'" + "," +
                            "'" + objPreviousEmploymentIncomes.EmployeeId.ToString() + "'" + ", " +
                            "'" + objPreviousEmploymentIncomes.IncomeAfterExemption.ToString() + "'" + ",  " +
                            "'" + objPreviousEmploymentIncomes.ProfessionalTax.ToString() + "'" + ", " +
                            "'" + objPreviousEmploymentIncomes.ProvidentFund.ToString() + "'" + ", " +
                            "'" + objPreviousEmploymentIncomes.RawTax.ToString() + "'" + ", " +
                            "'" + objPreviousEmploymentIncomes.SurCharge.ToString() + "'" + ", " +
                           "'" + objPreviousEmploymentIncomes.Cess.ToString() + "'" + ")";

                    this.SmartOfficePayroll_ExecuteNonQuery(strQuery);
                

            }
            finally
            {
                this.CloseConnection();
            }
        }

        public void UpdatePreviousEmploymentIncomes(PreviousEmploymentIncomes objPreviousEmploymentIncomes)
        {

            try
            {
                OpenConnection();
                string strQuery;

                // The pair of EmployeeId and FinancialYear identifies the row. A result above zero
                // selects the UPDATE branch; otherwise a new row is inserted with the same values.
                strQuery = "Select 1 fROM PRoll_PreviousEmploymentIncomes WHERE  EmployeeId=" + objPreviousEmploymentIncomes.EmployeeId.ToString()+" and FinancialYear="+objPreviousEmploymentIncomes.FinancialYear.ToString();

                if (SmartOfficePayroll_ExecuteScalarInt(strQuery) > 0)
                {
                    // Values are appended unquoted as numbers. FinancialYear is set to the same
                    // value it was matched on, and IncomeTax is written here even though
                    // AddPreviousEmploymentIncomes leaves it out.
                    strQuery = "UPDATE PRoll_PreviousEmploymentIncomes " +
                            "SET    " +
                              "FinancialYear = " + objPreviousEmploymentIncomes.FinancialYear.ToString() + ", " +
                            "IncomeAfterExemption = " + objPreviousEmploymentIncomes.IncomeAfterExemption.ToString() + ", " +
                            "ProfessionalTax = " + objPreviousEmploymentIncomes.ProfessionalTax.ToString() + "," +
                            "ProvidentFund = " + objPreviousEmploymentIncomes.ProvidentFund.ToString() + ", " +
                            "RawTax = " + objPreviousEmploymentIncomes.RawTax.ToString() + ", " +
                            "SurCharge = " + objPreviousEmploymentIncomes.SurCharge.ToString() + ", " +
                            "EducationCess = " + objPreviousEmploymentIncomes.Cess.ToString() + "" +
                            ",IncomeTax=" + objPreviousEmploymentIncomes.IncomeTax.ToString() + "" +
                            " WHERE  EmployeeId=" + objPreviousEmploymentIncomes.EmployeeId.ToString() + " and FinancialYear=" + objPreviousEmploymentIncomes.FinancialYear.ToString();

                    this.SmartOfficePayroll_ExecuteNonQuery(strQuery);
                }
                else
                {
                    // This is the insert branch for a pair not yet stored. It includes IncomeTax,
                    // so both branches of this method leave IncomeTax set.
                    strQuery = "insert into PRoll_PreviousEmploymentIncomes(FinancialYear, EmployeeId, IncomeAfterExemption, ProfessionalTax, ProvidentFund, RawTax, SurCharge, EducationCess,IncomeTax) " +
                               "Values ( " + objPreviousEmploymentIncomes.FinancialYear.ToString() + ", " +
                               "" + objPreviousEmploymentIncomes.EmployeeId.ToString() + ", " +
                               "" + objPreviousEmploymentIncomes.IncomeAfterExemption.ToString() + ", " +
                               "" + objPreviousEmploymentIncomes.ProfessionalTax.ToString() + ", " +
                               "" + objPreviousEmploymentIncomes.ProvidentFund.ToString() + ", " +
                               "" + objPreviousEmploymentIncomes.RawTax.ToString() + ", " +
                               "" + objPreviousEmploymentIncomes.SurCharge.ToString() + ", " +
                               "" + objPreviousEmploymentIncomes.Cess.ToString() + ","+objPreviousEmploymentIncomes.IncomeTax.ToString()+" )";
                    this.SmartOfficePayroll_ExecuteNonQuery(strQuery);
                }

            }
            finally
            {
                this.CloseConnection();
            }
        }

        public PreviousEmploymentIncomes GetPreviousEmploymentIncomesDetails(int EmployeeId, int FinancialYear)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            PreviousEmploymentIncomes objPreviousEmployment = new PreviousEmploymentIncomes();

            // PreviousEmploymentIncomeId stays 0 when no row matches the pair, which marks the
            // record as not found.
            objPreviousEmployment.PreviousEmploymentIncomeId = 0;

            try
            {
                OpenConnection();
                String strQuery;

                strQuery = "SELECT * FROM   PRoll_PreviousEmploymentIncomes  " +
                             "WHERE EmployeeId=" + EmployeeId.ToString() + " and FinancialYear=" + FinancialYear.ToString();


                this.SmartOfficePayroll_FillDataset(strQuery, "", ds, "");
                // The connection is closed as soon as the DataSet is filled, because the mapping
                // below reads only in-memory data. The finally block calls CloseConnection a
                // second time.
                CloseConnection();

                if (ds.Tables[0].Rows.Count > 0)
                {
                    objPreviousEmployment.PreviousEmploymentIncomeId = Convert.ToInt32(ds.Tables[0].Rows[0]["PreviousEmploymentIncomeId"]);
                    // FinancialYear goes through Convert.ToInt16, so a value above 32767 throws
                    // OverflowException. The Convert calls here throw InvalidCastException if a
                    // column is DBNull.
                    objPreviousEmployment.FinancialYear = Convert.ToInt16(ds.Tables[0].Rows[0]["FinancialYear"]);
                    objPreviousEmployment.EmployeeId = Convert.ToInt32(ds.Tables[0].Rows[0]["EmployeeId"]);
                    objPreviousEmployment.IncomeAfterExemption =  Convert.ToDecimal(ds.Tables[0].Rows[0]["IncomeAfterExemption"]);
                    objPreviousEmployment.ProfessionalTax =  Convert.ToDecimal(ds.Tables[0].Rows[0]["ProfessionalTax"]);
                    objPreviousEmployment.ProvidentFund =  Convert.ToDecimal(ds.Tables[0].Rows[0]["ProvidentFund"]);
                    objPreviousEmployment.RawTax = Convert.ToDecimal(ds.Tables[0].Rows[0]["RawTax"]);
                    objPreviousEmployment.SurCharge = Convert.ToDecimal(ds.Tables[0].Rows[0]["SurCharge"]);
                    objPreviousEmployment.Cess = Convert.ToDecimal(ds.Tables[0].Rows[0]["EducationCess"]);
                    // IncomeTax alone is checked for DBNull. Rows inserted by
                    // AddPreviousEmploymentIncomes do not set it, so a DBNull there maps to 0
                    // instead of throwing.
                    objPreviousEmployment.IncomeTax = ds.Tables[0].Rows[0]["IncomeTax"] == System.DBNull.Value ? 0 : Convert.ToDecimal(ds.Tables[0].Rows[0]["IncomeTax"]);
                }



            }
            finally
            {
                ds.Dispose();
                this.CloseConnection();
            }
            return objPreviousEmployment;

        }

      
        public void DeletePreviousEmploymentIncomes(int PreviousEmploymentIncomesId)
        {
            try
            {
                OpenConnection();

                String strQuery;

                // Deletes by the row's own id, passed as quoted text; the employee and year are
                // not consulted.
                strQuery = "DELETE  FROM   PRoll_PreviousEmploymentIncomes " +
                      "WHERE  PreviousEmploymentIncomeId = '" + PreviousEmploymentIncomesId.ToString() + "'";


                this.SmartOfficePayroll_ExecuteNonQuery(strQuery);
            }
            finally
            {
                this.CloseConnection();
            }

        }

    }
}
