/*
 * Keeps payroll tax challan data in the database: challan header rows, the employees allotted to
 * each challan for a payroll month with their deducted tax and gross salary, one settings row for
 * the deductor and responsible person, and a log of filed returns. Callers pass model objects or
 * ids, the methods build SQL text (quoting strings through EscapeSql and integer ids through
 * IdLiteral) and hand it to helpers inherited from DatabaseGlobal. Reader methods map DataRow
 * columns back onto models. A challan header must exist first, because its id is what links
 * employee rows, and the listing methods use those employee rows to decide which employees are
 * already covered.
 */
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

namespace TorroTec.DataAccessLayer
{

    /// <summary>
    /// Uses the connection inherited from DatabaseGlobal through OpenConnection and
    /// CloseConnection, plus the SmartOfficePayroll_* helpers, which run SQL text and fill tables
    /// or return scalars. Most public methods open the connection, run their statements and close
    /// it in a finally block. GetAllotedEmployee, the min and max tender date readers and
    /// GetLastReturnFiledTokenNo call a scalar helper directly and never open or close the
    /// connection themselves.
    /// </summary>
    public class Form24QChallanDetailsManagement : DatabaseGlobal
    {

        /// <summary>
        /// Makes text usable inside a single-quoted SQL literal by doubling each apostrophe, so
        /// it's becomes it''s. Because the callers concatenate the result between quotes, a null
        /// input stays null and ends up as an empty literal ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Turns a caller-supplied id string into canonical integer digits before it is placed in
        /// SQL. NumberStyles.Integer allows surrounding whitespace and a leading sign, so " 42 "
        /// gives "42" and "+7" gives "7". Anything that is not a whole number in Int32 range
        /// throws, which stops the query from being built at all.
        /// </summary>
        private static string IdLiteral(string value)
        {
            return int.Parse(value, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Appends one challan header row. The database assigns Form24QChallanDetailsId, because
        /// that column is left out of the column list. Every column of the model except that id and
        /// the computed TotalTaxDeducted and PayrollMonthStr is written.
        /// </summary>
        public void AddForm24QChallanDetails(TorroTec.Models.Form24QChallanDetails objForm24QChallanDetails)
        {
            try
            {

                OpenConnection();

                string Qry = "";

                // Column order and value order must stay matched one to one. Dates are sent as
                // #yyyy-MM-dd# literals with no time of day, free-text fields go through EscapeSql
                // inside quotes, and the last amount is written unquoted.
                Qry = "INSERT INTO Proll_Form24QChallanDetails " +
                    " (PayrollMonth" +
                    ",AmountDeposited" +
                    ",BranchCode" +
                    ",TDS" +
                    ",EducationCess" +
                    ",Others" +
                    ",ACKNo" +
                    ",VoucherNo" +
                    ",VoucherDate" +
                    ",BankDetails" +
                    ",Surcharge" +
                    ",Interest " +
                    ",ChequeOrDDNo " +
                    ",DeductionDate  " +
                    ",MinorHeadCode" +
                    ",LatePayFee" +
                    ",PaymentDate" +
                    ",BSRCode" +
                    ",AmtwithInterestPenaltityOther)" +

                    " VALUES " +
                    " (#" + objForm24QChallanDetails.PayrollMonth.ToString("yyyy-MM-dd") + "# " +

                    ",'" + objForm24QChallanDetails.AmountDeposited.ToString() + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.BranchCode) + "'" +
                    ",'" + objForm24QChallanDetails.TDS.ToString() + "' " +
                    ",'" + objForm24QChallanDetails.EducationCess.ToString() + "'" +
                    ",'" + objForm24QChallanDetails.Others.ToString() + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.ACKNo) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.VoucherNo) + "'" +
                    ",#" + objForm24QChallanDetails.VoucherDate.ToString("yyyy-MM-dd") + "# " +
                    ",'" + EscapeSql(objForm24QChallanDetails.BankDetails) + "'" +
                    ",'" + objForm24QChallanDetails.Surcharge.ToString() + "'" +
                    ",'" + objForm24QChallanDetails.Interest.ToString() + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.ChequeOrDDNo) + "' " +
                    ",#" + objForm24QChallanDetails.DeductionDate.ToString("yyyy-MM-dd") + "#" +
                    ",'" + EscapeSql(objForm24QChallanDetails.MinorHeadCode) + "'" +
                    ",'" + objForm24QChallanDetails.LatePayFee.ToString() + "' " +
                    ", #" + objForm24QChallanDetails.PaymentDate.ToString("yyyy-MM-dd") + "#" +
                    ",'" + EscapeSql(objForm24QChallanDetails.BSRCode) + "'" +
                    "," + (objForm24QChallanDetails.AmtwithInterestPenaltityOther).ToString() + ")";


                // The empty second argument is passed to every helper call in this class.
                SmartOfficePayroll_ExecuteNonQuery(Qry, "");
            }
            finally
            {
                // Runs whether or not the insert throws, so a failed statement still releases the
                // connection. The exception itself still reaches the caller.
                CloseConnection();
            }
        }

        /// <summary>
        /// Overwrites every stored column of the challan whose Form24QChallanDetailsId matches the
        /// model's id, using the same value formatting as AddForm24QChallanDetails. If that id is 0
        /// or unknown, the WHERE clause matches no row and nothing changes.
        /// </summary>
        public void UpdateForm24QChallanDetails(TorroTec.Models.Form24QChallanDetails objForm24QChallanDetails)
        {
            try
            {

                OpenConnection();

                string Qry = "";

                // The WHERE clause is the only thing that limits the update to one challan. Keep
                // it last when adding columns, so that a new SET entry is never placed after it.
                Qry = "UPDATE Proll_Form24QChallanDetails   " +
                 "SET PayrollMonth = #" + objForm24QChallanDetails.PayrollMonth.ToString("yyyy-MM-dd") + "# " +
                    "     ,AmountDeposited = '" + objForm24QChallanDetails.AmountDeposited.ToString() + "'" +
                    "      ,BranchCode = '" + EscapeSql(objForm24QChallanDetails.BranchCode) + "'" +
                    "      ,TDS = '" + objForm24QChallanDetails.TDS.ToString() + "'" +
                    "      ,EducationCess = '" + objForm24QChallanDetails.EducationCess.ToString() + "'" +
                    "      ,Others = '" + objForm24QChallanDetails.Others.ToString() + "'" +
                    "      ,ACKNo = '" + EscapeSql(objForm24QChallanDetails.ACKNo) + "'" +
                    "      ,VoucherNo = '" + EscapeSql(objForm24QChallanDetails.VoucherNo) + "'" +
                    "      ,VoucherDate = #" + objForm24QChallanDetails.VoucherDate.ToString("yyyy-MM-dd") + "#" +
                    "      ,BankDetails = '" + EscapeSql(objForm24QChallanDetails.BankDetails) + "'" +
                    "     ,Surcharge ='" + objForm24QChallanDetails.Surcharge.ToString() + "'" +
                    "     ,Interest = '" + objForm24QChallanDetails.Interest.ToString() + "'" +
                    "     ,ChequeOrDDNo = '" + EscapeSql(objForm24QChallanDetails.ChequeOrDDNo) + "'" +
                    "     ,DeductionDate = #" + objForm24QChallanDetails.DeductionDate.ToString("yyyy-MM-dd") + "#" +
                    "      ,MinorHeadCode = '" + EscapeSql(objForm24QChallanDetails.MinorHeadCode) + "'" +
                    "     ,LatePayFee ='" + objForm24QChallanDetails.LatePayFee.ToString() + "' , PaymentDate= #" + objForm24QChallanDetails.PaymentDate.ToString("yyyy-MM-dd") + "#," +
                    "BSRCode='" + EscapeSql(objForm24QChallanDetails.BSRCode) + "',AmtwithInterestPenaltityOther=" + (objForm24QChallanDetails.AmtwithInterestPenaltityOther).ToString() + "   " +
                    " WHERE Form24QChallanDetailsId=" + objForm24QChallanDetails.Form24QChallanDetailsId.ToString();

                SmartOfficePayroll_ExecuteNonQuery(Qry, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Upserts the single settings row. It probes the table first and then either updates the
        /// existing row or inserts a new one, so repeated saves keep one row rather than adding
        /// more.
        /// </summary>
        public void UpdateForm24QChallanDetailSettings(TorroTec.Models.Form24QChallanSettings objForm24QChallanDetails)
        {
            try
            {
                OpenConnection();

                // The probe only asks whether any row exists. It does not check which id that row
                // has.
                string Qry = "Select 1 from Proll_Form24QChallanSettings";
                // A positive scalar is read as "a settings row is already present".
                if (SmartOfficePayroll_ExecuteScalarInt(Qry, "") > 0)
                {
                    // The update is keyed on Form24QChallanSettingId from the model, so the caller
                    // should pass the object it loaded through GetForm24QChallanDetailSettings.
                    // FinancialYear goes into the FinancialYearList column unquoted, and each
                    // boolean is stored as its ToString text, True or False, inside quotes.
                    Qry = "UPDATE Proll_Form24QChallanSettings   " +
                     "SET FinancialYearList = " + (objForm24QChallanDetails.FinancialYear).ToString() + " " +
                    "     ,Deductor = '" + EscapeSql(objForm24QChallanDetails.Deductor) + "'" +
                    "      ,SectionCode = '" + EscapeSql(objForm24QChallanDetails.SectionCode) + "'" +
                    "      ,LastReturn = '" + EscapeSql(objForm24QChallanDetails.LastReturn) + "'" +
                    "      ,Division = '" + EscapeSql(objForm24QChallanDetails.Division) + "'" +
                    "      ,FlatNo = '" + EscapeSql(objForm24QChallanDetails.FlatNo) + "'" +
                    "      ,Building = '" + EscapeSql(objForm24QChallanDetails.Building) + "'" +
                    "      ,Location = '" + EscapeSql(objForm24QChallanDetails.Location) + "'" +
                    "      ,City = '" + EscapeSql(objForm24QChallanDetails.City) + "'" +
                    "      ,Street = '" + EscapeSql(objForm24QChallanDetails.Street) + "'" +
                    "     ,State ='" + EscapeSql(objForm24QChallanDetails.State) + "'" +
                    "     ,PINCode = '" + EscapeSql(objForm24QChallanDetails.PINCode) + "'" +
                    "     ,Email = '" + EscapeSql(objForm24QChallanDetails.Email) + "'" +
                    "     ,STDCode = '" + EscapeSql(objForm24QChallanDetails.STDCode) + "'" +
                    "      ,TelephoneNo = '" + EscapeSql(objForm24QChallanDetails.TelephoneNo) + "'" +
                    "     ,Name ='" + EscapeSql(objForm24QChallanDetails.Name) + "'" +
                    "     ,PersonLocation ='" + EscapeSql(objForm24QChallanDetails.PersonLocation) + "'" +
                    "     ,PersonDesignation ='" + EscapeSql(objForm24QChallanDetails.PersonDesignation) + "'" +
                    "     ,PersonCity = '" + EscapeSql(objForm24QChallanDetails.PersonCity) + "'" +
                    "     ,PersonFlatNo = '" + EscapeSql(objForm24QChallanDetails.PersonFlatNo) + "'" +
                    "      ,PersonState = '" + EscapeSql(objForm24QChallanDetails.PersonState) + "'" +
                    "      ,PersonBuilding = '" + EscapeSql(objForm24QChallanDetails.PersonBuilding) + "'" +
                    "     ,PersonPINCode ='" + EscapeSql(objForm24QChallanDetails.PersonPINCode) + "'" +
                    "     ,PersonStreet ='" + EscapeSql(objForm24QChallanDetails.PersonStreet) + "'" +
                    "     ,PersonEmail ='" + EscapeSql(objForm24QChallanDetails.PersonEmail) + "'" +
                    "     ,PersonSTDCode ='" + EscapeSql(objForm24QChallanDetails.PersonSTDCode) + "'" +
                    "      ,PersonTelephoneNo = '" + EscapeSql(objForm24QChallanDetails.PersonTelephoneNo) + "'" +
                    "      ,PersonMobileNo = '" + EscapeSql(objForm24QChallanDetails.PersonMobileNo) + "'" +
                    "     ,PersonPANNo ='" + EscapeSql(objForm24QChallanDetails.PersonPANNo) + "'" +
                    "     ,PersonLastReturn ='" + EscapeSql(objForm24QChallanDetails.PersonLastReturn) + "'" +
                    "      ,IsForm24Q ='" + (objForm24QChallanDetails.IsForm24Q).ToString() + "'" +
                    "      ,IsSuppressZeroGrossIncome = '" + (objForm24QChallanDetails.IsSuppressZeroGrossIncome).ToString() + "'" +
                    "      ,IsForm24QAnnexure1 = '" + (objForm24QChallanDetails.IsForm24QAnnexure1).ToString() + "'" +
                    "      ,IsSuppressZeroITinAnnexureI = '" + (objForm24QChallanDetails.IsSuppressZeroITinAnnexureI).ToString() + "'" +
                    "     ,IsForm24QAnnexure2 = '" + (objForm24QChallanDetails.IsForm24QAnnexure2).ToString() + "'" +
                    "     ,IsSuppressAddressinAnnexureII = '" + (objForm24QChallanDetails.IsSuppressAddressinAnnexureII).ToString() + "'" +
                    "     ,IsSuppressZeroITinAnnexureII = '" + (objForm24QChallanDetails.IsSuppressZeroITinAnnexureII).ToString() + "'" +
                    "     ,IsIncludeZeroITineTds = '" + (objForm24QChallanDetails.IsIncludeZeroITineTds).ToString() + "'" +
                    "     ,IsExcludeEmployeesWithoutPANandZeroITineTds = '" + (objForm24QChallanDetails.IsExcludeEmployeesWithoutPANandZeroITineTds).ToString() + "'" +
                    "     ,IsForm27A ='" + (objForm24QChallanDetails.IsForm27A).ToString() + "',DeductorName='" + EscapeSql(objForm24QChallanDetails.DeductorName) + "' " +
                " WHERE Form24QChallanSettingId=" + objForm24QChallanDetails.Form24QChallanSettingId.ToString();

                    SmartOfficePayroll_ExecuteNonQuery(Qry, "");
                }
                else
                {
                    // Runs when the probe found no row. The key column is left out, so the
                    // database assigns it, and the column list must line up one to one with the
                    // VALUES list below, ending with IsForm27A and DeductorName.
                    Qry = "INSERT INTO Proll_Form24QChallanSettings " +
                    " (FinancialYearList" +
                       "           ,Deductor" +
                       "           ,SectionCode" +
                       "           ,LastReturn" +
                       "           ,Division" +
                       "           ,FlatNo" +
                       "           ,Building" +
                       "           ,Location" +
                       "           ,City" +
                       "           ,Street" +
                       "           ,State" +
                       "           ,PINCode" +
                       "           ,Email" +
                       "           ,STDCode" +
                       "           ,TelephoneNo" +
                       "           ,Name" +
                       "           ,PersonLocation" +
                       "           ,PersonDesignation" +
                       "           ,PersonCity" +
                       "           ,PersonFlatNo" +
                       "           ,PersonState" +
                       "           ,PersonBuilding" +
                       "           ,PersonPINCode" +
                       "           ,PersonStreet" +
                       "           ,PersonEmail" +
                       "           ,PersonSTDCode" +
                       "           ,PersonTelephoneNo" +
                       "           ,PersonMobileNo" +
                       "           ,PersonPANNo" +
                       "           ,PersonLastReturn" +
                       "           ,IsForm24Q" +
                       "           ,IsSuppressZeroGrossIncome" +
                       "           ,IsForm24QAnnexure1" +
                       "           ,IsSuppressZeroITinAnnexureI" +
                       "           ,IsForm24QAnnexure2" +
                       "           ,IsSuppressAddressinAnnexureII" +
                       "           ,IsSuppressZeroITinAnnexureII" +
                       "           ,IsIncludeZeroITineTds" +
                       "           ,IsExcludeEmployeesWithoutPANandZeroITineTds" +
                       "           ,IsForm27A,DeductorName)" +


                    " VALUES " +
                    " (" + objForm24QChallanDetails.FinancialYear.ToString() + " " +
                    ",'" + EscapeSql(objForm24QChallanDetails.Deductor) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.SectionCode) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.LastReturn) + "' " +
                    ",'" + EscapeSql(objForm24QChallanDetails.Division) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.FlatNo) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.Building) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.Location) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.City) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.Street) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.State) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.PINCode) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.Email) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.STDCode) + "' " +
                    ",'" + EscapeSql(objForm24QChallanDetails.TelephoneNo) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.Name) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.PersonLocation) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.PersonDesignation) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.PersonCity) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.PersonFlatNo) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.PersonState) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.PersonBuilding) + "' " +
                    ",'" + EscapeSql(objForm24QChallanDetails.PersonPINCode) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.PersonStreet) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.PersonEmail) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.PersonSTDCode) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.PersonTelephoneNo) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.PersonMobileNo) + "' " +
                    ",'" + EscapeSql(objForm24QChallanDetails.PersonPANNo) + "'" +
                    ",'" + EscapeSql(objForm24QChallanDetails.PersonLastReturn) + "'" +
                    ",'" + objForm24QChallanDetails.IsForm24Q.ToString() + "'" +
                    ",'" + objForm24QChallanDetails.IsSuppressZeroGrossIncome.ToString() + "'" +
                    ",'" + objForm24QChallanDetails.IsForm24QAnnexure1.ToString() + "'" +
                    ",'" + objForm24QChallanDetails.IsSuppressZeroITinAnnexureI.ToString() + "'" +
                    ",'" + objForm24QChallanDetails.IsForm24QAnnexure2.ToString() + "'" +
                    ",'" + objForm24QChallanDetails.IsSuppressAddressinAnnexureII.ToString() + "' " +
                    ",'" + objForm24QChallanDetails.IsSuppressZeroITinAnnexureII.ToString() + "'" +
                    ",'" + objForm24QChallanDetails.IsIncludeZeroITineTds.ToString() + "'" +
                    ",'" + objForm24QChallanDetails.IsExcludeEmployeesWithoutPANandZeroITineTds.ToString() + "'" +
                    ",'" + objForm24QChallanDetails.IsForm27A.ToString() + "','" + EscapeSql(objForm24QChallanDetails.DeductorName) + "')";


                    SmartOfficePayroll_ExecuteNonQuery(Qry, "");
                }
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Loads the settings row into a new model. If the table is empty, or if any step throws,
        /// the caller still gets a model, but its fields keep their constructor defaults or hold
        /// only the values assigned before the failure.
        /// </summary>
        public TorroTec.Models.Form24QChallanSettings GetForm24QChallanDetailSettings()
        {
            DataSet odsObjectDataset = new DataSet();
            TorroTec.Models.Form24QChallanSettings objForm24QChallanDetails = new TorroTec.Models.Form24QChallanSettings();
            try
            {
                OpenConnection();

                string Qry = " SELECT *" +
                   " FROM Proll_Form24QChallanSettings";

                SmartOfficePayroll_FillDataset(Qry, "", odsObjectDataset, "");

                // Only Rows[0] is read. If the table holds several rows, whichever comes first in
                // the unordered SELECT wins.
                if (odsObjectDataset.Tables[0].Rows.Count > 0) //  Table Value exists    
                {
                    // The id and the year are narrowed with Convert.ToInt16, so stored values
                    // above 32767 throw here. That exception is then swallowed by the catch below.
                    objForm24QChallanDetails.Form24QChallanSettingId = Convert.ToInt16(odsObjectDataset.Tables[0].Rows[0]["Form24QChallanSettingId"]);
                    objForm24QChallanDetails.FinancialYear = Convert.ToInt16(odsObjectDataset.Tables[0].Rows[0]["FinancialYearList"]);
                    objForm24QChallanDetails.Deductor = odsObjectDataset.Tables[0].Rows[0]["Deductor"].ToString();
                    objForm24QChallanDetails.SectionCode = odsObjectDataset.Tables[0].Rows[0]["SectionCode"].ToString();
                    objForm24QChallanDetails.LastReturn = odsObjectDataset.Tables[0].Rows[0]["LastReturn"].ToString();
                    objForm24QChallanDetails.Division = odsObjectDataset.Tables[0].Rows[0]["Division"].ToString();
                    // DeductorName is one of the fields that checks for DBNull and maps it to an
                    // empty string. Several columns above use a bare ToString, which also yields
                    // an empty string for DBNull.
                    objForm24QChallanDetails.DeductorName = (odsObjectDataset.Tables[0].Rows[0]["DeductorName"] == DBNull.Value ? "" : odsObjectDataset.Tables[0].Rows[0]["DeductorName"].ToString());
                    objForm24QChallanDetails.FlatNo = odsObjectDataset.Tables[0].Rows[0]["FlatNo"].ToString();
                    objForm24QChallanDetails.Building = odsObjectDataset.Tables[0].Rows[0]["Building"].ToString();
                    objForm24QChallanDetails.Location = odsObjectDataset.Tables[0].Rows[0]["Location"].ToString();
                    objForm24QChallanDetails.City = odsObjectDataset.Tables[0].Rows[0]["City"].ToString();
                    objForm24QChallanDetails.Street = odsObjectDataset.Tables[0].Rows[0]["Street"].ToString();
                    objForm24QChallanDetails.State = odsObjectDataset.Tables[0].Rows[0]["State"].ToString();
                    objForm24QChallanDetails.PINCode = odsObjectDataset.Tables[0].Rows[0]["PINCode"].ToString();
                    objForm24QChallanDetails.Email = odsObjectDataset.Tables[0].Rows[0]["Email"].ToString();
                    objForm24QChallanDetails.STDCode = odsObjectDataset.Tables[0].Rows[0]["STDCode"].ToString();
                    objForm24QChallanDetails.TelephoneNo = odsObjectDataset.Tables[0].Rows[0]["TelephoneNo"].ToString();
                    objForm24QChallanDetails.Name = odsObjectDataset.Tables[0].Rows[0]["Name"].ToString();
                    objForm24QChallanDetails.PersonDesignation = odsObjectDataset.Tables[0].Rows[0]["PersonDesignation"].ToString();
                    objForm24QChallanDetails.PersonFlatNo = odsObjectDataset.Tables[0].Rows[0]["PersonFlatNo"].ToString();
                    objForm24QChallanDetails.PersonBuilding = odsObjectDataset.Tables[0].Rows[0]["PersonBuilding"].ToString();
                    objForm24QChallanDetails.PersonStreet = odsObjectDataset.Tables[0].Rows[0]["PersonStreet"].ToString();
                    objForm24QChallanDetails.PersonLocation = odsObjectDataset.Tables[0].Rows[0]["PersonLocation"].ToString();
                    objForm24QChallanDetails.PersonCity = odsObjectDataset.Tables[0].Rows[0]["PersonCity"].ToString();
                    objForm24QChallanDetails.PersonState = odsObjectDataset.Tables[0].Rows[0]["PersonState"].ToString();
                    objForm24QChallanDetails.PersonPINCode = odsObjectDataset.Tables[0].Rows[0]["PersonPINCode"].ToString();
                    // GstNumber is read from the row, but neither the insert nor the update in
                    // UpdateForm24QChallanDetailSettings writes it.
                    objForm24QChallanDetails.GstNumber = (odsObjectDataset.Tables[0].Rows[0]["GstNumber"] == DBNull.Value ? "" : odsObjectDataset.Tables[0].Rows[0]["GstNumber"].ToString());
                    objForm24QChallanDetails.PersonEmail = odsObjectDataset.Tables[0].Rows[0]["PersonEmail"].ToString();
                    objForm24QChallanDetails.PersonSTDCode = odsObjectDataset.Tables[0].Rows[0]["PersonSTDCode"].ToString();
                    objForm24QChallanDetails.PersonTelephoneNo = (odsObjectDataset.Tables[0].Rows[0]["PersonTelephoneNo"] == DBNull.Value ? "" : Convert.ToString(odsObjectDataset.Tables[0].Rows[0]["PersonTelephoneNo"]));
                    objForm24QChallanDetails.PersonMobileNo = (odsObjectDataset.Tables[0].Rows[0]["PersonMobileNo"] == DBNull.Value ? "" : Convert.ToString(odsObjectDataset.Tables[0].Rows[0]["PersonMobileNo"]));
                    objForm24QChallanDetails.PersonPANNo = (odsObjectDataset.Tables[0].Rows[0]["PersonPANNo"] == DBNull.Value ? "" : Convert.ToString(odsObjectDataset.Tables[0].Rows[0]["PersonPANNo"]));
                    objForm24QChallanDetails.PersonLastReturn = (odsObjectDataset.Tables[0].Rows[0]["PersonLastReturn"] == DBNull.Value ? "" : Convert.ToString(odsObjectDataset.Tables[0].Rows[0]["PersonLastReturn"]));
                    // Each flag defaults to true when its column is null. A settings row saved
                    // before these columns held values therefore loads with every option switched
                    // on.
                    objForm24QChallanDetails.IsForm24Q = (odsObjectDataset.Tables[0].Rows[0]["IsForm24Q"] == DBNull.Value ? true : Convert.ToBoolean(odsObjectDataset.Tables[0].Rows[0]["IsForm24Q"]));
                    objForm24QChallanDetails.IsSuppressZeroGrossIncome = (odsObjectDataset.Tables[0].Rows[0]["IsSuppressZeroGrossIncome"] == DBNull.Value ? true : Convert.ToBoolean(odsObjectDataset.Tables[0].Rows[0]["IsSuppressZeroGrossIncome"]));
                    objForm24QChallanDetails.IsForm24QAnnexure1 = (odsObjectDataset.Tables[0].Rows[0]["IsForm24QAnnexure1"] == DBNull.Value ? true : Convert.ToBoolean(odsObjectDataset.Tables[0].Rows[0]["IsForm24QAnnexure1"]));
                    objForm24QChallanDetails.IsSuppressZeroITinAnnexureI = (odsObjectDataset.Tables[0].Rows[0]["IsSuppressZeroITinAnnexureI"] == DBNull.Value ? true : Convert.ToBoolean(odsObjectDataset.Tables[0].Rows[0]["IsSuppressZeroITinAnnexureI"]));
                    objForm24QChallanDetails.IsForm24QAnnexure2 = (odsObjectDataset.Tables[0].Rows[0]["IsForm24QAnnexure2"] == DBNull.Value ? true : Convert.ToBoolean(odsObjectDataset.Tables[0].Rows[0]["IsForm24QAnnexure2"]));
                    objForm24QChallanDetails.IsSuppressAddressinAnnexureII = (odsObjectDataset.Tables[0].Rows[0]["IsSuppressAddressinAnnexureII"] == DBNull.Value ? true : Convert.ToBoolean(odsObjectDataset.Tables[0].Rows[0]["IsSuppressAddressinAnnexureII"]));
                    objForm24QChallanDetails.IsSuppressZeroITinAnnexureII = (odsObjectDataset.Tables[0].Rows[0]["IsSuppressZeroITinAnnexureII"] == DBNull.Value ? true : Convert.ToBoolean(odsObjectDataset.Tables[0].Rows[0]["IsSuppressZeroITinAnnexureII"]));
                    objForm24QChallanDetails.IsIncludeZeroITineTds = (odsObjectDataset.Tables[0].Rows[0]["IsIncludeZeroITineTds"] == DBNull.Value ? true : Convert.ToBoolean(odsObjectDataset.Tables[0].Rows[0]["IsIncludeZeroITineTds"]));
                    objForm24QChallanDetails.IsExcludeEmployeesWithoutPANandZeroITineTds = (odsObjectDataset.Tables[0].Rows[0]["IsExcludeEmployeesWithoutPANandZeroITineTds"] == DBNull.Value ? true : Convert.ToBoolean(odsObjectDataset.Tables[0].Rows[0]["IsExcludeEmployeesWithoutPANandZeroITineTds"]));
                    objForm24QChallanDetails.IsForm27A = (odsObjectDataset.Tables[0].Rows[0]["IsForm27A"] == DBNull.Value ? true : Convert.ToBoolean(odsObjectDataset.Tables[0].Rows[0]["IsForm27A"]));

                }
            }
            catch (Exception)
            {
                // Trap Error if any

            }
            finally
            {
                // Disposing the DataSet is safe here, because every value has already been copied
                // into the model.
                odsObjectDataset.Dispose();
                CloseConnection();
            }
            return objForm24QChallanDetails;
        }

        /// <summary>
        /// Adds up TotalTaxDeductedChallan over the employee rows allotted to one challan and
        /// payroll month. Null amounts count as 0, so rows of 1200, null and 300 give 1500. The
        /// three other amounts in the result are never changed after their initial 0. PayrollMonth
        /// is compared as a quoted string, while other methods in this class use a #-delimited date
        /// literal.
        /// </summary>
        public TorroTec.Models.Form24QChallanFiling GetForm24QChallanFiling(string PayrollMonth, string Form24QChallanDetailsId)
        {

            DataTable TableChallanEmployeeTDS = new DataTable();
            decimal TotalTaxDeducted = 0;
            decimal CurrentMonthSurcharge = 0;
            decimal CurentMonthEducationCess = 0;
            decimal CurentMonthRawTax = 0;
            try
            {

                OpenConnection();

                // IdLiteral throws on a non-numeric id before any query runs. PayrollMonth is
                // escaped and quoted exactly as the caller formatted it.
                var Qry = "select * from Proll_Form24QChallanEmployees where Form24QChallanDetailsId=" + IdLiteral(Form24QChallanDetailsId) + " and PayrollMonth='" + EscapeSql(PayrollMonth) + "'";

                SmartOfficePayroll_FillDataTable(Qry, "", TableChallanEmployeeTDS, "");

                // The connection is released as soon as the table is filled, because the summing
                // loop below needs only the in-memory rows. The finally block calls
                // CloseConnection again.
                CloseConnection();

                foreach (DataRow dr in TableChallanEmployeeTDS.Rows)
                {
                    TotalTaxDeducted += (dr["TotalTaxDeductedChallan"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["TotalTaxDeductedChallan"]));
                }


            }
            finally
            {
                TableChallanEmployeeTDS.Dispose();
                CloseConnection();
            }
            // The model is built after the finally block, from local totals that survive disposing
            // the table.
            return new Models.Form24QChallanFiling()
            {
                TotalTaxDeducted = TotalTaxDeducted,
                CurrentMonthSurcharge = CurrentMonthSurcharge,
                CurentMonthEducationCess = CurentMonthEducationCess,
                CurentMonthRawTax = CurentMonthRawTax
            };


        }

        /// <summary>
        /// Loads one challan header by id. When no row matches, the returned model still has
        /// Form24QChallanDetailsId set to 0, which callers can test for "not found".
        /// </summary>
        public TorroTec.Models.Form24QChallanDetails GetForm24QChallanDetailsDetails(int Form24QChallanDetailsId)
        {

            DataSet odsObjectDataset = new DataSet();

            TorroTec.Models.Form24QChallanDetails objForm24QChallanDetails = new TorroTec.Models.Form24QChallanDetails();
            // Explicitly zeroing the id gives the not-found result a known value, whatever the
            // model's constructor does.
            objForm24QChallanDetails.Form24QChallanDetailsId = 0;
            try
            {

                OpenConnection();

                var Qry = "SELECT * FROM Proll_Form24QChallanDetails " +
                            " WHERE Form24QChallanDetailsId = " + Form24QChallanDetailsId.ToString() + " ";

                SmartOfficePayroll_FillDataset(Qry, "", odsObjectDataset, "");

                CloseConnection();

                // Non-nullable columns are converted directly, so a null in PayrollMonth, the
                // amounts or the dates would throw here. Only BSRCode and
                // AmtwithInterestPenaltityOther have null fallbacks.
                if (odsObjectDataset.Tables[0].Rows.Count > 0) //  Table Value exists    
                {

                    // Convert.ToInt16 limits the ids this method can load to 32767.
                    objForm24QChallanDetails.Form24QChallanDetailsId = Convert.ToInt16(odsObjectDataset.Tables[0].Rows[0]["Form24QChallanDetailsId"]);
                    objForm24QChallanDetails.PayrollMonth = Convert.ToDateTime(odsObjectDataset.Tables[0].Rows[0]["PayrollMonth"]);
                    objForm24QChallanDetails.AmountDeposited = Convert.ToDecimal(odsObjectDataset.Tables[0].Rows[0]["AmountDeposited"]);
                    objForm24QChallanDetails.BranchCode = Convert.ToString(odsObjectDataset.Tables[0].Rows[0]["BranchCode"]);
                    objForm24QChallanDetails.TDS = Convert.ToDecimal(odsObjectDataset.Tables[0].Rows[0]["TDS"]);
                    objForm24QChallanDetails.EducationCess = Convert.ToDecimal(odsObjectDataset.Tables[0].Rows[0]["EducationCess"]);
                    objForm24QChallanDetails.Others = Convert.ToDecimal(odsObjectDataset.Tables[0].Rows[0]["Others"]);
                    objForm24QChallanDetails.PaymentDate = Convert.ToDateTime(odsObjectDataset.Tables[0].Rows[0]["PaymentDate"]);
                    objForm24QChallanDetails.ACKNo = Convert.ToString(odsObjectDataset.Tables[0].Rows[0]["ACKNo"]);
                    objForm24QChallanDetails.VoucherNo = Convert.ToString(odsObjectDataset.Tables[0].Rows[0]["VoucherNo"]);
                    objForm24QChallanDetails.VoucherDate = Convert.ToDateTime(odsObjectDataset.Tables[0].Rows[0]["VoucherDate"]);
                    objForm24QChallanDetails.BankDetails = Convert.ToString(odsObjectDataset.Tables[0].Rows[0]["BankDetails"]);
                    objForm24QChallanDetails.Surcharge = Convert.ToDecimal(odsObjectDataset.Tables[0].Rows[0]["Surcharge"]);
                    // The total is derived rather than stored: TDS plus EducationCess plus
                    // Surcharge. For example, 1000 + 40 + 0 gives 1040. Others, Interest and
                    // LatePayFee are not part of it.
                    objForm24QChallanDetails.TotalTaxDeducted = objForm24QChallanDetails.TDS + objForm24QChallanDetails.EducationCess + objForm24QChallanDetails.Surcharge;
                    objForm24QChallanDetails.Interest = Convert.ToDecimal(odsObjectDataset.Tables[0].Rows[0]["Interest"]);
                    objForm24QChallanDetails.ChequeOrDDNo = Convert.ToString(odsObjectDataset.Tables[0].Rows[0]["ChequeOrDDNo"]);
                    objForm24QChallanDetails.DeductionDate = Convert.ToDateTime(odsObjectDataset.Tables[0].Rows[0]["DeductionDate"]);
                    objForm24QChallanDetails.MinorHeadCode = Convert.ToString(odsObjectDataset.Tables[0].Rows[0]["MinorHeadCode"]);
                    objForm24QChallanDetails.LatePayFee = Convert.ToDecimal(odsObjectDataset.Tables[0].Rows[0]["LatePayFee"]);
                    // An empty BSRCode and a zero combined amount stand for null, so a model
                    // loaded here and then saved back writes '' and 0 instead of null.
                    objForm24QChallanDetails.BSRCode = (odsObjectDataset.Tables[0].Rows[0]["BSRCode"] == DBNull.Value ? "" : Convert.ToString(odsObjectDataset.Tables[0].Rows[0]["BSRCode"]));
                    objForm24QChallanDetails.AmtwithInterestPenaltityOther = (odsObjectDataset.Tables[0].Rows[0]["AmtwithInterestPenaltityOther"] == DBNull.Value ? 0 : Convert.ToDecimal(odsObjectDataset.Tables[0].Rows[0]["AmtwithInterestPenaltityOther"]));
                    // Display text formed from the current culture's abbreviated month name, a
                    // hyphen and the four-digit year.
                    objForm24QChallanDetails.PayrollMonthStr = objForm24QChallanDetails.PayrollMonth.ToString("MMM-yyyy");

                }


            }
            finally
            {
                odsObjectDataset.Dispose();
                CloseConnection();
            }
            return objForm24QChallanDetails;
        }

        /// <summary>
        /// Returns every challan header, each with its allotted employees attached. With no filter
        /// the headers are newest PayrollMonth first. With a filter, the caller's text is used
        /// verbatim as the whole WHERE condition and no ORDER BY is applied.
        /// </summary>
        public List<TorroTec.Models.Form24QChallanDetails> GetForm24QChallanDetailss
            (string FilterExpression = "")
        {

            DataSet odsObjectDataset = new DataSet();

            List<TorroTec.Models.Form24QChallanDetails> lstForm24QChallanDetails = new List<TorroTec.Models.Form24QChallanDetails>();
            try
            {

                OpenConnection();

                // The default query and the filtered query differ in ordering as well as in
                // filtering.
                var Qry = "SELECT * FROM Proll_Form24QChallanDetails order by PayrollMonth desc";
                // Whitespace-only text counts as no filter.
                if (!string.IsNullOrWhiteSpace(FilterExpression))
                {
                    Qry = "SELECT * FROM Proll_Form24QChallanDetails where " + FilterExpression;
                }
                SmartOfficePayroll_FillDataset(Qry, "", odsObjectDataset, "");

                // Column names in the result set must match the model's property names for
                // CommonFunction.ConvertDataTable to fill them.
                lstForm24QChallanDetails = CommonFunction.ConvertDataTable<TorroTec.Models.Form24QChallanDetails>(odsObjectDataset.Tables[0]);
                // Runs one employee query per challan. Each of those calls opens and closes the
                // connection itself, so this loop adds a round trip for every header.
                foreach (TorroTec.Models.Form24QChallanDetails PropObj in lstForm24QChallanDetails)
                {
                    // Uses the challan's own PayrollMonth and id, so only employees allotted to
                    // that exact challan and month are attached.
                    List<TorroTec.Models.Form24QChallanIncludedEmployeeDetails> controlList =
                      (from DataRow dr in GetForm24QEmployeeChallanDetailssIncludedEmployeesDataTable(PropObj.PayrollMonth, PropObj.Form24QChallanDetailsId.ToString()).Rows
                       select new TorroTec.Models.Form24QChallanIncludedEmployeeDetails
                       {
                           // EmployeeId, EmployeeCode and EmployeeName are converted without null
                           // checks. PanNo, PanStatus and the money columns fall back to "" or 0
                           // when null.
                           EmployeeId = Convert.ToInt32(dr["EmployeeId"]),
                           EmployeeCode = Convert.ToString(dr["EmployeeCode"]),
                           EmployeeName = Convert.ToString(dr["EmployeeName"]),
                           PanNo = dr["PanNo"] == DBNull.Value ? "" : Convert.ToString(dr["PanNo"]),
                           PanStatus = dr["PanStatus"] == DBNull.Value ? "" : Convert.ToString(dr["PanStatus"]),
                           TotalTaxDeducted = dr["TotalTaxDeductedChallan"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["TotalTaxDeductedChallan"]),
                           CurrentMonthSurcharge = Convert.ToDecimal(Convert.ToInt64(0).ToString("0.00")),
                           CurentMonthEducationCess = Convert.ToDecimal(Convert.ToInt64(0).ToString("0.00")),
                           CurentMonthRawTax = dr["TotalTaxDeductedChallan"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["TotalTaxDeductedChallan"]),
                           GrossSalaryChallan = dr["GrossSalaryChallan"] == DBNull.Value ? 0 : Convert.ToDecimal(dr["GrossSalaryChallan"])
                       }).ToList();

                    // Replaces whatever list the converted model held with the freshly built
                    // employee list.
                    PropObj.objForm24QChallanIncludedEmployeeDetailsList = controlList;

                }


            }
            finally
            {
                odsObjectDataset.Dispose();
                CloseConnection();
            }

            return lstForm24QChallanDetails;
        }


        /// <summary>
        /// Returns the raw header table with no ordering and no employee details, for callers that
        /// want a DataTable instead of models.
        /// </summary>
        public DataTable GetForm24QChallanDetailssDataTable()
        {

            DataSet ods = new DataSet();

            List<TorroTec.Models.Form24QChallanDetails> olstForm24QChallanDetails = new List<TorroTec.Models.Form24QChallanDetails>();

            try
            {

                OpenConnection();


                string Qry = "SELECT * FROM Proll_Form24QChallanDetails";
                SmartOfficePayroll_FillDataset(Qry, "", ods, "");

            }
            finally
            {
                ods.Dispose();
                CloseConnection();

            }

            return ods.Tables[0];
        }

        /// <summary>
        /// Lists the employee rows allotted to one challan and payroll month, each joined to
        /// Employees for the name and code. Employee rows without a matching Employees record are
        /// dropped by the inner join.
        /// </summary>
        public DataTable GetForm24QEmployeesChallanDetailssDataTable(DateTime PayrollMonth, string Form24QChallanDetailsId)
        {

            DataSet ods = new DataSet();
            List<TorroTec.Models.Form24QChallanDetails> olstForm24QChallanDetails = new List<TorroTec.Models.Form24QChallanDetails>();

            try
            {
                OpenConnection();

                // The date is matched with a #-delimited literal and the id goes through
                // IdLiteral, so a non-numeric id throws before the query runs.
                string Qry = "SELECT     Employees.EmployeeName, Employees.EmployeeCode, Proll_Form24QChallanEmployees.* " +
                                        " FROM         Proll_Form24QChallanEmployees INNER JOIN Employees ON Proll_Form24QChallanEmployees.EmployeeId = Employees.EmployeeId " +
                                        " where PayrollMonth=#" + PayrollMonth.ToString("yyyy-MM-dd") + "# and Form24QChallanDetailsId=" + IdLiteral(Form24QChallanDetailsId);

                SmartOfficePayroll_FillDataset(Qry, "", ods, "");
            }
            finally
            {
                ods.Dispose();
                CloseConnection();
            }

            return ods.Tables[0];
        }

        /// <summary>
        /// Runs the same employee query as GetForm24QEmployeesChallanDetailssDataTable but with an
        /// int id, and maps the joined rows onto Form24QChallanDetails models.
        /// </summary>
        public List<TorroTec.Models.Form24QChallanDetails> GetForm24QChallanDetails(int Form24QChallanDetailsId, DateTime PayrollMonth)
        {

            DataSet odsObjectDataset = new DataSet();

            List<TorroTec.Models.Form24QChallanDetails> lstForm24QChallanDetails = new List<TorroTec.Models.Form24QChallanDetails>();
            try
            {

                OpenConnection();

                // The result mixes Employees columns with Proll_Form24QChallanEmployees columns.
                // Only the columns whose names match model properties survive the conversion
                // below.
                var Qry = "SELECT     Employees.EmployeeName, Employees.EmployeeCode, Proll_Form24QChallanEmployees.* " +
                                        " FROM         Proll_Form24QChallanEmployees INNER JOIN Employees ON Proll_Form24QChallanEmployees.EmployeeId = Employees.EmployeeId " +
                                        " where PayrollMonth=#" + PayrollMonth.ToString("yyyy-MM-dd") + "# and Form24QChallanDetailsId=" + Form24QChallanDetailsId.ToString();

                SmartOfficePayroll_FillDataset(Qry, "", odsObjectDataset, "");
                // Converted before the finally block disposes the DataSet, so the list keeps its
                // values afterwards.
                lstForm24QChallanDetails = CommonFunction.ConvertDataTable<TorroTec.Models.Form24QChallanDetails>(odsObjectDataset.Tables[0]);

            }
            finally
            {
                odsObjectDataset.Dispose();
                CloseConnection();
            }

            return lstForm24QChallanDetails;
        }

        /// <summary>
        /// Finds the employees whose deduction rows for a salary month are not yet allotted to any
        /// challan for that month. It first collects every employee already allotted in that month,
        /// then adds a NOT IN condition to the caller's filter. FilterExpression is inserted after
        /// "and", so it must be a non-empty SQL condition.
        /// </summary>
        public DataTable GetForm24QEmployeeChallanDetailssDataTable(DateTime SalaryMonthYear, string FilterExpression)
        {

            DataSet odsObjectDataset = new DataSet();

            DataTable TableAlreadyAllotedEmployee = new DataTable();
            List<TorroTec.Models.Form24QChallanDetails> lstForm24QChallanDetails = new List<TorroTec.Models.Form24QChallanDetails>();

            try
            {
                OpenConnection();

                string emp = "";

                // This lookup is not limited to one challan, so an employee allotted to any
                // challan in the month is left out of the result.
                string Qry1 = "Select EmployeeId from Proll_Form24QChallanEmployees where PayrollMonth=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "# ";

                SmartOfficePayroll_FillDataTable(Qry1, "", TableAlreadyAllotedEmployee, "");

                // Builds a comma list of ids. Rows with ids 5 and 9 produce "5,9," at this point.
                foreach (DataRow TableRow in TableAlreadyAllotedEmployee.Rows)
                {
                    emp = emp + TableRow["EmployeeId"]?.ToString() + ",";
                }

                // Drops the trailing comma, so "5,9," becomes "5,9".
                if (emp != "" && emp.EndsWith(","))
                {
                    emp = emp.Remove(emp.LastIndexOf(","));
                }

                // Adds the condition only when at least one id was found, because an empty NOT IN
                // () list would not be valid SQL.
                if (!string.IsNullOrWhiteSpace(emp))
                {
                    FilterExpression = FilterExpression + "and Employees.EmployeeId not in (" + emp + ")";
                }

                // Inner joins keep only employees that have a deduction row for the month and
                // matching company, department and category rows. Only active records
                // (RecordStatus=1) are returned, sorted by NumericCode and then StringCode.
                var Qry = "SELECT     Companies.CompanySName, Departments.DepartmentSName, PRoll_ActualEmployeePF_ESI_PT_Deductions.TotalTaxDeducted, " +
                        " PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear,PRoll_ActualEmployeePF_ESI_PT_Deductions.CurrentMonthSurcharge,PRoll_ActualEmployeePF_ESI_PT_Deductions.CurentMonthEducationCess,PRoll_ActualEmployeePF_ESI_PT_Deductions.CurentMonthRawTax,PRoll_ActualEmployeePF_ESI_PT_Deductions.GrossSalaryChallan," +
                        " Categories.CategorySName, Employees.* " +
                        " FROM         (((Employees INNER JOIN PRoll_ActualEmployeePF_ESI_PT_Deductions ON Employees.EmployeeId = PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId) " +
                        " INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) " +
                        " INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId  " +
                        " where SalaryMonthYear=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "# and  " + FilterExpression + " and Employees.RecordStatus=1 " +
                        " order by NumericCode,StringCode ";

                SmartOfficePayroll_FillDataset(Qry, "", odsObjectDataset, "");


            }
            finally
            {
                odsObjectDataset.Dispose();
                CloseConnection();
            }

            return odsObjectDataset.Tables[0];
        }

        /// <summary>
        /// Returns the employees allotted to one challan and salary month, with company, department
        /// and category names and the stored challan tax and gross salary. It first reads the
        /// allotted ids and then restricts the joined query to them.
        /// </summary>
        public DataTable GetForm24QEmployeeChallanDetailssIncludedEmployeesDataTable(DateTime SalaryMonthYear, string Form24QChallanDetailsId)
        {

            DataSet odsObjectDataset = new DataSet();

            DataTable TableAlreadyAllotedEmployee = new DataTable();
            List<TorroTec.Models.Form24QChallanDetails> lstForm24QChallanDetails = new List<TorroTec.Models.Form24QChallanDetails>();

            try
            {
                OpenConnection();

                string emp = "";

                // The id passes through IdLiteral in both queries, so a bad id fails before any
                // SQL runs.
                string Qry1 = "Select EmployeeId from Proll_Form24QChallanEmployees where Form24QChallanDetailsId=" + IdLiteral(Form24QChallanDetailsId) + " and PayrollMonth=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "# ";

                SmartOfficePayroll_FillDataTable(Qry1, "", TableAlreadyAllotedEmployee, "");

                // Uses the same comma-list building and trailing-comma trimming as
                // GetForm24QEmployeeChallanDetailssDataTable, for example "3,8," becomes "3,8".
                foreach (DataRow TableRow in TableAlreadyAllotedEmployee.Rows)
                {
                    emp = emp + TableRow["EmployeeId"]?.ToString() + ",";
                }

                if (emp != "" && emp.EndsWith(","))
                {
                    emp = emp.Remove(emp.LastIndexOf(","));
                }

                // Turns the list into an IN condition, for example "Employees.EmployeeId in
                // (3,8)".
                if (!string.IsNullOrWhiteSpace(emp))
                {
                    emp = "Employees.EmployeeId  in (" + emp + ")";
                }

                // When nothing is allotted, IN (0) is used, which keeps the WHERE clause complete
                // and valid instead of leaving a dangling "and".
                if (string.IsNullOrWhiteSpace(emp))
                {
                    emp = "Employees.EmployeeId  in (0)";
                }
                // Filters on the challan id and month directly as well as on the IN list.
                // Employees that are not active (RecordStatus other than 1), or that lack a
                // company, department or category row, are dropped even if they are allotted.
                var Qry = "SELECT     Companies.CompanySName, Departments.DepartmentSName, Proll_Form24QChallanEmployees.TotalTaxDeductedChallan,Proll_Form24QChallanEmployees.PayrollMonth,Proll_Form24QChallanEmployees.GrossSalaryChallan, " +
                        " Categories.CategorySName, Employees.EmployeeId,Employees.EmployeeCode,Employees.EmployeeName,Employees.PanNo,Employees.PanStatus " +
                        " FROM         (((Employees INNER JOIN Proll_Form24QChallanEmployees ON Employees.EmployeeId = Proll_Form24QChallanEmployees.EmployeeId) " +
                        " INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) " +
                        " INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId  " +
                        " where Form24QChallanDetailsId=" + IdLiteral(Form24QChallanDetailsId) + " and PayrollMonth=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "# and  " + emp + " and Employees.RecordStatus=1";


                // Returns from inside the try, and the finally block still runs to close the
                // connection.
                return SmartOfficePayroll_ReturnDataTable(Qry, "");

            }
            finally
            {
                odsObjectDataset.Dispose();
                CloseConnection();
            }


        }

        /// <summary>
        /// Counts the employee rows allotted to one challan and salary month. The id goes through
        /// IdLiteral, and no connection handling is done here.
        /// </summary>
        public int GetAllotedEmployee(DateTime SalaryMonthYear, string Form24QChallanDetailsId)
        {
            var Qry = "Select Count(*) from Proll_Form24QChallanEmployees where Form24QChallanDetailsId=" + IdLiteral(Form24QChallanDetailsId) + " and PayrollMonth=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "# ";
            return SmartOfficePayroll_ExecuteScalarInt(Qry, "");
        }

        /// <summary>
        /// Returns the earliest VoucherDate among the challan headers matching the caller's
        /// condition. FilterExpression is placed right after WHERE, so it must be a complete,
        /// non-empty condition.
        /// </summary>
        public DateTime GetChallanFilingMinTenderDate(string FilterExpression)
        {

            string Qry = "Select min(VoucherDate) from proll_Form24Qchallandetails where " + FilterExpression;

            return SmartOfficePayroll_ExecuteScalarDateTime(Qry, "");

        }

        /// <summary>
        /// Same as GetChallanFilingMinTenderDate, but returns the latest VoucherDate.
        /// </summary>
        public DateTime GetChallanFilingMaxTenderDate(string FilterExpression)
        {

            string Qry = "Select max(VoucherDate) from proll_Form24Qchallandetails where " + FilterExpression;

            return SmartOfficePayroll_ExecuteScalarDateTime(Qry, "");

        }

        /// <summary>
        /// Reads the ReceiptNo of the return with the most recent SubmittedDate. TOP 1 keeps one
        /// value even when several returns exist.
        /// </summary>
        public string GetLastReturnFiledTokenNo()
        {

            string Qry = "select top 1 ReceiptNo from proll_Form24Qreturns order by SubmittedDate desc";

            return SmartOfficePayroll_ExecuteScalarString(Qry, "");

        }


        /// <summary>
        /// Lists employees with a deduction for the month who may be shown for this challan.
        /// Employees not yet on the challan are kept. Employees already on it are kept only while
        /// their stored challan tax still equals the current TotalTaxDeducted. For example, stored
        /// 500 against current 500 keeps the employee, while stored 500 against current 650
        /// excludes them. When IsShowZeroTDS is false, only positive deductions are returned.
        /// </summary>
        public List<TorroTec.Models.Form24QChallanDetails> GetForm24QEmployeeChallanList(DateTime SalaryMonthYear,
                                                                                string FilterExpression, string Form24QChallanDetailsId, bool IsShowZeroTDS=true)
        {

            DataSet odsObjectDataset = new DataSet();

            DataTable TableAlreadyAllotedEmployee = new DataTable();
            List<TorroTec.Models.Form24QChallanDetails> lstForm24QChallanDetails = new List<TorroTec.Models.Form24QChallanDetails>();

            try
            {
                OpenConnection();

                string emp = "";

               // Reads the tax stored for each employee when they were allotted to this challan
               // and month. A null amount is treated as 0 in the comparison below.
               string Qry1 = "Select EmployeeId,TotalTaxDeductedChallan from Proll_Form24QChallanEmployees where Form24QChallanDetailsId=" + IdLiteral(Form24QChallanDetailsId) + " and PayrollMonth=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "# ";

                SmartOfficePayroll_FillDataTable(Qry1, "", TableAlreadyAllotedEmployee, "");

                // Issues one scalar query per allotted employee to fetch the current deduction for
                // the same month.
                foreach (DataRow TableRow in TableAlreadyAllotedEmployee.Rows)
                {
                    var EmployeeId = TableRow["EmployeeId"].ToString();
                    var TotalTaxDeductedChallan = TableRow["TotalTaxDeductedChallan"]== DBNull.Value ? 0 : Convert.ToDecimal(TableRow["TotalTaxDeductedChallan"]);

                    // EmployeeId comes straight from the database row. The month is sent as a
                    // quoted yyyy-MM-dd string rather than as a #-delimited literal.
                    string Qry2 = "select TotalTaxDeducted from PRoll_ActualEmployeePF_ESI_PT_Deductions where EmployeeId=" +EmployeeId + " and SalaryMonthYear='" + SalaryMonthYear.ToString("yyyy-MM-dd")+"'";

                    var TotalTaxDeductedValue = SmartOfficePayroll_ExecuteScalarDecimal(Qry2, "");
                    // Only a mismatch adds the id to the exclusion list. Equal amounts leave the
                    // employee in the result.
                    if (TotalTaxDeductedValue != TotalTaxDeductedChallan)
                    {
                        emp = emp + TableRow["EmployeeId"]?.ToString() + ",";
                    }
                }

                if (emp != "" && emp.EndsWith(","))
                {
                    emp = emp.Remove(emp.LastIndexOf(","));
                }

                // The excluded ids are added to the caller's condition with a leading space and
                // "and".
                if (!string.IsNullOrWhiteSpace(emp))
                {
                    FilterExpression = FilterExpression + " and Employees.EmployeeId not in (" + emp + ")";
                }

                // The join to PRoll_EmployeeNetEarnings on employee and month supplies GrossTotal.
                // Employees without a net earnings row for that month are dropped by the inner
                // join.
                var Qry = "SELECT     Employees.Status,Companies.CompanySName, Departments.DepartmentSName, PRoll_ActualEmployeePF_ESI_PT_Deductions.TotalTaxDeducted, " +
                       " PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear, Categories.CategorySName, " +
                       " Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode,PRoll_EmployeeNetEarnings.GrossTotal " +
                       " FROM    Employees INNER JOIN " +
                       " PRoll_ActualEmployeePF_ESI_PT_Deductions ON Employees.EmployeeId = PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId INNER JOIN " +
                       " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN " +
                       " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN " +
                       " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN " +
                       " PRoll_EmployeeNetEarnings ON Employees.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId AND PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId AND " +
                       " PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear = PRoll_EmployeeNetEarnings.PayrollMonth  " +
                       " where PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "# and  " + FilterExpression + " and Employees.RecordStatus=1 " +
                       " order by NumericCode,StringCode ";

                // Identical query with TotalTaxDeducted>0 added, so zero-deduction employees
                // disappear when IsShowZeroTDS is false.
                if (IsShowZeroTDS == false)
                {
                    Qry = "SELECT     Employees.Status,Companies.CompanySName, Departments.DepartmentSName, PRoll_ActualEmployeePF_ESI_PT_Deductions.TotalTaxDeducted, " +
                       " PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear, Categories.CategorySName, " +
                       " Employees.EmployeeId, Employees.EmployeeName, Employees.EmployeeCode,PRoll_EmployeeNetEarnings.GrossTotal " +
                       " FROM    Employees INNER JOIN " +
                       " PRoll_ActualEmployeePF_ESI_PT_Deductions ON Employees.EmployeeId = PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId INNER JOIN " +
                       " Companies ON Employees.CompanyId = Companies.CompanyId INNER JOIN " +
                       " Departments ON Employees.DepartmentId = Departments.DepartmentId INNER JOIN " +
                       " Categories ON Employees.CategoryId = Categories.CategoryId INNER JOIN " +
                       " PRoll_EmployeeNetEarnings ON Employees.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId AND PRoll_ActualEmployeePF_ESI_PT_Deductions.EmployeeId = PRoll_EmployeeNetEarnings.EmployeeId AND " +
                       " PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear = PRoll_EmployeeNetEarnings.PayrollMonth  " +
                       " where PRoll_ActualEmployeePF_ESI_PT_Deductions.SalaryMonthYear=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "# and  " + FilterExpression + " and Employees.RecordStatus=1 and TotalTaxDeducted>0" +
                       " order by NumericCode,StringCode ";
                }
                SmartOfficePayroll_FillDataset(Qry, "", odsObjectDataset, "");
                // GrossTotal and the other selected columns reach the models only where a property
                // of the same name exists.
                lstForm24QChallanDetails = CommonFunction.ConvertDataTable<TorroTec.Models.Form24QChallanDetails>(odsObjectDataset.Tables[0]);

            }
            finally
            {
                odsObjectDataset.Dispose();
                CloseConnection();
            }

            return lstForm24QChallanDetails;
        }

        /// <summary>
        /// Saves one employee's allotment to a challan for a payroll month, storing the tax and
        /// gross salary to be reported.
        /// </summary>
        public void AddForm24QEmployeeChallanDetails(TorroTec.Models.Form24QEmployeeChallan objForm24QEmployeeChallan)
        {
            try
            {

                OpenConnection();

                string Qry = "";

                // Deletes any existing row for the same challan, employee and month first, so
                // saving the same employee again replaces the row instead of adding a duplicate.
                Qry = "Delete from Proll_Form24QChallanEmployees where Form24QChallanDetailsId=" + objForm24QEmployeeChallan.Form24QChallanDetailsId.ToString() +
                    " and EmployeeId=" + objForm24QEmployeeChallan.EmployeeId.ToString() +
                    " and PayrollMonth=#" + objForm24QEmployeeChallan.PayrollMonth.ToString("yyyy-MM-dd") + "#";


                SmartOfficePayroll_ExecuteNonQuery(Qry, "");

                // Numeric ids and amounts are written unquoted, and PayrollMonth as a #-delimited
                // date.
                Qry = "Insert Into Proll_Form24QChallanEmployees " +
                    " ( PayrollMonth , EmployeeId,Form24QChallanDetailsId,TotalTaxDeductedChallan,GrossSalaryChallan) Values " +
                    " (#" + objForm24QEmployeeChallan.PayrollMonth.ToString("yyyy-MM-dd") + "# , " + objForm24QEmployeeChallan.EmployeeId.ToString() +
                    "," + objForm24QEmployeeChallan.Form24QChallanDetailsId.ToString() + "," + objForm24QEmployeeChallan.TotalTaxDeductedChallan.ToString() + "," + objForm24QEmployeeChallan.GrossSalaryChallan.ToString()  + ")";



                SmartOfficePayroll_ExecuteNonQuery(Qry, "");




            }
            finally
            {
                CloseConnection();

            }
        }

        /// <summary>
        /// Removes a challan header by id. The statement only touches Proll_Form24QChallanDetails.
        /// </summary>
        public void DeleteForm24QChallanDetails(int Form24QChallanDetailsId)
        {
            try
            {
                OpenConnection();
                var Qry = "DELETE FROM  Proll_Form24QChallanDetails WHERE  Form24QChallanDetailsId = " + Form24QChallanDetailsId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(Qry, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Removes one employee allotment by its own row id, leaving the challan header and the
        /// other allotments unchanged.
        /// </summary>
        public void DeleteForm24QEmployeesChallanDetails(int Form24QChallanEmployeeId)
        {
            try
            {
                OpenConnection();
                var Qry = "DELETE FROM  Proll_Form24QChallanEmployees WHERE  Form24QChallanEmployeeId = " + Form24QChallanEmployeeId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(Qry, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Records a filed return. The database assigns Form24QReturnId. FinancialYear and Quarter
        /// are written as unquoted numbers, and SubmittedDate as a quoted yyyy-MM-dd string.
        /// </summary>
        public void AddForm24QReturn(TorroTec.Models.Form24QReturn objForm24QReturn)
        {
            try
            {

                OpenConnection();

                string qry = "";

                // Column order must match the VALUES order below.
                qry = "INSERT INTO proll_Form24QReturns " +
                    " (FinancialYear" +
                    ",Quarter" +
                    ",AckNo" +
                    ",ReceiptNo" +
                    ",SubmittedDate)" +
                    " VALUES " +
                    " (" + objForm24QReturn.FinancialYear.ToString() + "" +
                    "," + objForm24QReturn.Quarter.ToString() + "" +
                    ",'" + EscapeSql(objForm24QReturn.AckNo) + "'" +
                    ",'" + EscapeSql(objForm24QReturn.ReceiptNo) + "'" +
                    ",'" + objForm24QReturn.SubmittedDate.ToString("yyyy-MM-dd") + "')";

                SmartOfficePayroll_ExecuteNonQuery(qry, "");


            }
            finally
            {

                CloseConnection();
            }
        }

        /// <summary>
        /// Despite its name, this overload updates a filed-return row keyed by Form24QReturnId. C#
        /// picks it over the challan update by the Form24QReturn parameter type. Here SubmittedDate
        /// is written as a #-delimited literal.
        /// </summary>
        public void UpdateForm24QChallanDetails(TorroTec.Models.Form24QReturn objForm24QReturn)
        {
            try
            {

                OpenConnection();

                string Qry = "";

                Qry = "UPDATE proll_Form24QReturns   " +
                 "SET FinancialYear = " + (objForm24QReturn.FinancialYear).ToString() + " " +
                    "     ,Quarter = " + (objForm24QReturn.Quarter).ToString() + "" +
                    "      ,AckNo = '" + EscapeSql(objForm24QReturn.AckNo) + "'" +
                    "      ,ReceiptNo = '" + EscapeSql(objForm24QReturn.ReceiptNo) + "'," +
                    "SubmittedDate=#" + objForm24QReturn.SubmittedDate.ToString("yyyy-MM-dd") + "#" +
                    "    WHERE Form24QReturnId=" + objForm24QReturn.Form24QReturnId.ToString();

                SmartOfficePayroll_ExecuteNonQuery(Qry, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Deletes one filed-return row by id.
        /// </summary>
        public void DeleteForm24QReturns(int Form24QReturnId)
        {
            try
            {
                OpenConnection();
                var Qry = "Delete from  proll_Form24QReturns where Form24QReturnId=" + Form24QReturnId.ToString();
                SmartOfficePayroll_ExecuteNonQuery(Qry, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Returns the filed returns for one financial year, or for all years when FinancialYear is
        /// 0.
        /// </summary>
        public DataTable GetForm24QReturns(int FinancialYear)
        {

            DataTable table = new DataTable();
            try
            {
                OpenConnection();

                string Qry = "Select * from  proll_Form24QReturns where FinancialYear=" + FinancialYear.ToString();

                // 0 is the "all years" case, and those rows are ordered by FinancialYear. A
                // specific year returns its rows without ordering.
                if (FinancialYear == 0)
                {
                    Qry = "Select * from  proll_Form24QReturns order by FinancialYear";
                }

                SmartOfficePayroll_FillDataTable(Qry, "", table, "");


            }
            finally
            {
                CloseConnection();

            }

            return table;
        }

        /// <summary>
        /// Loads one filed return by id. When no row matches, the model comes back with
        /// Form24QReturnId set to 0.
        /// </summary>
        public TorroTec.Models.Form24QReturn GetForm24QReturn(int Form24QReturnId)
        {
            DataSet odsObjectDataset = new DataSet();

            TorroTec.Models.Form24QReturn objForm24QReturn = new TorroTec.Models.Form24QReturn();
            // Presets 0 so callers can tell "not found" from a loaded record.
            objForm24QReturn.Form24QReturnId = 0;
            try
            {

                OpenConnection();

                string Qry = "SELECT * FROM proll_Form24QReturns " +
                           " WHERE Form24QReturnId = " + Form24QReturnId.ToString() + " ";


                SmartOfficePayroll_FillDataset(Qry, "", odsObjectDataset, "");

                CloseConnection();

                if (odsObjectDataset.Tables[0].Rows.Count > 0) //  Table Value exists    
                {


                    objForm24QReturn.Form24QReturnId = Convert.ToInt16(odsObjectDataset.Tables[0].Rows[0]["Form24QReturnId"]);
                    objForm24QReturn.FinancialYear = Convert.ToInt16(odsObjectDataset.Tables[0].Rows[0]["FinancialYear"]);
                    objForm24QReturn.Quarter = Convert.ToInt16(odsObjectDataset.Tables[0].Rows[0]["Quarter"]);
                    objForm24QReturn.AckNo = Convert.ToString(odsObjectDataset.Tables[0].Rows[0]["AckNo"]);
                    objForm24QReturn.ReceiptNo = Convert.ToString(odsObjectDataset.Tables[0].Rows[0]["ReceiptNo"]);
                    // A null SubmittedDate is replaced by the fixed sentinel date parsed from the
                    // literal, so callers always receive a DateTime. The narrowing to Int16 above
                    // limits the id, year and quarter values this method can read.
                    objForm24QReturn.SubmittedDate = (odsObjectDataset.Tables[0].Rows[0]["SubmittedDate"] == DBNull.Value ? Convert.ToDateTime("1900-01-01") : Convert.ToDateTime(odsObjectDataset.Tables[0].Rows[0]["SubmittedDate"]));

                }


            }
            finally
            {
                odsObjectDataset.Dispose();
                CloseConnection();
            }
            return objForm24QReturn;
        }
    }
}
