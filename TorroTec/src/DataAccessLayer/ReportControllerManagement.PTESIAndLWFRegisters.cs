/*
 * Turns a stored-procedure result set into typed payroll report tables for three registers, with
 * each method reading its DataSet tables by position. Every method takes table 0 as a header row
 * holding the master company name and address, and stamps those values onto each employee row it
 * builds. It walks the employee table, joins company rows by CompanyId and pay-day rows by
 * EmployeeId through DataTable.Select, and calls EmployeeDAL once per employee so that transfer
 * details can overwrite some fields. The methods share no state: each builds fresh tables and
 * returns them in a list whose order is fixed.
 */
using System;
using pelteLin_Library.ClassObj;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Mail;
using pelteLin_Library.Data_Access_Layler;

using pelteLin_Library;





namespace TorroTec.DataAccessLayer
{
    public partial class ReportControllerManagement : DatabaseGlobal
    {
        /// <summary>
        /// Expects at least four tables: 0 is the header, 1 holds one row per employee, 2 holds the
        /// companies keyed by CompanyId, and 3 holds per-employee slab calculation rows. Returns
        /// three tables: the header, the monthly rows and the slab summary.
        /// </summary>
        public List<DataTable> PTRegister_Click(DataSet objDataSet, string SalaryMonth)
        {

            List<DataTable> FinalDT_List = new List<DataTable>();

            Payroll.CompanyPTInformationDataTable CompanyLicencelist = new Payroll.CompanyPTInformationDataTable();

            string MasterCompanyName = "";
            string MasterCompanyAddress = "";
            // When table 0 is empty, the header table stays empty and every monthly row gets ""
            // for the master company name and address.
            if (objDataSet.Tables[0].Rows.Count > 0)
            {
                DataRow TelangnaCompanyDetails = objDataSet.Tables[0].Rows[0];
                Payroll.CompanyPTInformationRow newCompanyPTInformationRow;

                newCompanyPTInformationRow = CompanyLicencelist.NewCompanyPTInformationRow();
                newCompanyPTInformationRow.ResponsiblePerosnName = TelangnaCompanyDetails["ResponsiblePerosnName"].ToString();
                newCompanyPTInformationRow.EstablishmentAddress = TelangnaCompanyDetails["MasterCompanyAddress"].ToString();
                newCompanyPTInformationRow.EstablishmentName = TelangnaCompanyDetails["MasterCompanyName"].ToString();
                MasterCompanyName = TelangnaCompanyDetails["MasterCompanyName"].ToString();
                MasterCompanyAddress = TelangnaCompanyDetails["MasterCompanyAddress"].ToString();
                CompanyLicencelist.AddCompanyPTInformationRow(newCompanyPTInformationRow);
            }

            TorroTec.Payroll.MonthlyPTReportDataTable MonthlyPTReportlist = new TorroTec.Payroll.MonthlyPTReportDataTable();

            DataTable dt_EmployeesPTTelangana = objDataSet.Tables[1];
            DataTable dt_Companies_Telangana = objDataSet.Tables[2];
            DataTable dt_PTGroupCalculation = objDataSet.Tables[3];

            // ToTable with distinct set to true keeps one row per PTGroupRateId, in the order each
            // id first appears, so the summary gets one row per slab group.
            DataTable distinctPTGroups = dt_PTGroupCalculation.DefaultView.ToTable(true, new[] { "PTGroupRateId" });
            Payroll.EmployeePTSummaryDataTable dtEmployeePTSummary = new Payroll.EmployeePTSummaryDataTable();

            // Counts the rows with a positive PTAmount across all groups, not per group, so every
            // summary row carries the same overall figure.
            int ActualPTCount = dt_PTGroupCalculation.Select("PTAmount>0").Length;

            foreach (DataRow dtrow in distinctPTGroups.Rows)
            {
                // Convert.ToInt16 throws OverflowException for ids outside -32768..32767; the int
                // is then spliced into the Select filter text.
                int PTGroupRateId = Convert.ToInt16(dtrow["PTGroupRateId"]);
                Payroll.EmployeePTSummaryRow dr = dtEmployeePTSummary.NewEmployeePTSummaryRow();

                DataRow[] PTEmployees = dt_PTGroupCalculation.Select("PTGroupRateId=" + PTGroupRateId);
                if (PTEmployees.Length > 0)
                {
                    // Slab text, rate and gender come from the group's first row only; MiniumSlab
                    // 15000 and MaxiumSlab 20000 give "Salary> 15000 and <=20000".
                    dr.PTSlab = Convert.ToString("Salary> " + PTEmployees[0]["MiniumSlab"] + " and <=" + PTEmployees[0]["MaxiumSlab"]);
                    dr.PTAmount = Convert.ToDecimal(PTEmployees[0]["PTRate"]);
                    dr.Gender = Convert.ToString(PTEmployees[0]["Gender"]);
                    dr.TotalEmployeeCount = PTEmployees.Length;
                    dr.TotalNonZeroPTEmployeeCount = ActualPTCount.ToString();
                    decimal TotalPTGross = 0;
                    decimal TotalPT = 0;
                    // Sums gross and deducted amounts over every calculation row in the group;
                    // with rows of 18000/200 and 19000/200, TotalPTGross is 37000 and TotalPT is
                    // 400.
                    foreach (DataRow dtrowPt in PTEmployees)
                    {
                        TotalPTGross += Convert.ToDecimal(dtrowPt["PTGrossAmount"]);
                        TotalPT += Convert.ToDecimal(dtrowPt["PTAmount"]);
                    }

                    dr.TotalPTGross = TotalPTGross;
                    dr.TotalPT = TotalPT;

                    dtEmployeePTSummary.AddEmployeePTSummaryRow(dr);
                }
            }



            foreach (DataRow dtrow in dt_EmployeesPTTelangana.Rows)
            {
                TorroTec.Payroll.MonthlyPTReportRow dr = MonthlyPTReportlist.NewMonthlyPTReportRow();
                dr.EmployeeCode = dtrow["EmployeeCode"].ToString();
                int CompanyId = Convert.ToInt16(dtrow["CompanyId"]);

                // Only the first matching company is used; with no match, CompanyPTCode and
                // CompanySName stay unset on the row.
                DataRow[] drCompany = dt_Companies_Telangana.Select("CompanyId=" + CompanyId);

                if (drCompany != null && drCompany.Length > 0)
                {
                    dr.CompanyPTCode = drCompany[0]["CertificateNo"].ToString();
                    dr.CompanySName = drCompany[0]["CompanySName"].ToString();
                }

                Payroll.MonthlyPTReportRow objMonthlyPTRow = dr;

                // Hits the database once per employee; a non-blank StaffCode on the result is
                // treated as a transfer and replaces the company short name taken from table 2.
                pelteLin_Library.ClassObj.Staff TransferedStaffDetailsInFuture = new EmployeeDAL().GetTransferedEmployeeByEmployeeCode(objMonthlyPTRow.EmployeeCode, SalaryMonth);

                if (!string.IsNullOrWhiteSpace(TransferedStaffDetailsInFuture.StaffCode))
                {
                    objMonthlyPTRow.CompanySName = TransferedStaffDetailsInFuture.CompanySName;
                }

                dr.EmployeeName = dtrow["EmployeeName"].ToString();
                dr.StatementMonth = Convert.ToString(SalaryMonth);
                dr.SalaryMonth = Convert.ToString(SalaryMonth);
                // A DBNull amount becomes 0 instead of throwing, so employees without calculated
                // figures still appear.
                dr.PTGrossAmount = dtrow["PTGrossAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dtrow["PTGrossAmount"]);
                dr.PTAmount = dtrow["PTAmount"] == DBNull.Value ? 0 : Convert.ToDecimal(dtrow["PTAmount"]);
                dr.MasterCompanyName = MasterCompanyName;
                dr.MasterCompanyAddress = MasterCompanyAddress;


                MonthlyPTReportlist.AddMonthlyPTReportRow(dr);
            }



            // Callers get the tables in this fixed order: header, monthly rows, slab summary.
            FinalDT_List.Add(CompanyLicencelist);
            FinalDT_List.Add(MonthlyPTReportlist);
            FinalDT_List.Add(dtEmployeePTSummary);
            return FinalDT_List;
        }


        /// <summary>
        /// Table layout differs from the first register: 1 holds the employees, 2 holds pay-day
        /// rows keyed by EmployeeId, and 3 holds the companies. Returns the header table and the
        /// monthly table.
        /// </summary>
        public List<DataTable> ESIRegister_Click(DataSet objDataSet, string SalaryMonth)
        {
            List<DataTable> FinalDT_List = new List<DataTable>();

            TorroTec.Payroll.CompanyESIDetailsDataTable CompanyESIlist = new TorroTec.Payroll.CompanyESIDetailsDataTable();
            string MasterCompanyName = "";
            string MasterCompanyAddress = "";
            if (objDataSet.Tables[0].Rows.Count > 0)
            {
                DataRow TelangnaCompanyDetails = objDataSet.Tables[0].Rows[0];
                TorroTec.Payroll.CompanyESIDetailsRow newCompanyESIDetailsRow;

                newCompanyESIDetailsRow = CompanyESIlist.NewCompanyESIDetailsRow();

                newCompanyESIDetailsRow.SalaryMonthYear = Convert.ToString(SalaryMonth);
                newCompanyESIDetailsRow.EstablishmentName = TelangnaCompanyDetails["MasterCompanyName"].ToString();
                MasterCompanyName = TelangnaCompanyDetails["MasterCompanyName"].ToString();
                MasterCompanyAddress = TelangnaCompanyDetails["MasterCompanyAddress"].ToString();
                CompanyESIlist.AddCompanyESIDetailsRow(newCompanyESIDetailsRow);
            }

            TorroTec.Payroll.MonthlyESIReportDataTable MonthlyESIReportlist = new TorroTec.Payroll.MonthlyESIReportDataTable();

            DataTable dt_EmployeesESIKarnataka = objDataSet.Tables[1];
            DataTable dt_PayModesKarnataka = objDataSet.Tables[2];
            DataTable dt_Companies_Karnataka = objDataSet.Tables[3];
            foreach (DataRow dtrow in dt_EmployeesESIKarnataka.Rows)
            {
                TorroTec.Payroll.MonthlyESIReportRow dr = MonthlyESIReportlist.NewMonthlyESIReportRow();
                dr.EmployeeCode = dtrow["EmployeeCode"].ToString();
                dr.EmployeeName = dtrow["EmployeeName"].ToString();

                int CompanyId = Convert.ToInt16(dtrow["CompanyId"]);

                // FirstOrDefault yields null when no company matches, which leaves CompanyESICode
                // unset.
                DataRow drCompany = dt_Companies_Karnataka.Select("CompanyId=" + CompanyId).FirstOrDefault();

                if (drCompany != null)
                {
                    dr.CompanyESICode = Convert.ToString(drCompany["ESINumber"]);
                }
                dr.ESINo = Convert.ToString(dtrow["ESINo"]);

                dr.NameofDispencery = Convert.ToString(dtrow["ESIDispensary"]);
                // Convert.ToInt64 rounds the decimal to a whole number with half-to-even rounding
                // before it is turned back into decimal, so 12345.5 becomes 12346 and 12344.5
                // becomes 12344.
                dr.ESIGrossAmount = Convert.ToDecimal(Convert.ToInt64(Convert.ToDecimal(dtrow["ESIGrossAmount"])));
                dr.EmployeeESIContri = Convert.ToDecimal(Convert.ToInt64(Convert.ToDecimal(dtrow["EmployeeESIAmount"])));
                // The employer share keeps its fractions; only the gross amount and the employee
                // share are rounded to whole numbers.
                dr.EmployerESIContri = Convert.ToDecimal(Convert.ToDecimal(dtrow["EmployerESIAmount"]));
                dr.MasterCompanyName = MasterCompanyName;
                dr.MasterCompanyAddress = MasterCompanyAddress;
                dr.CompanySName = Convert.ToString(dtrow["CompanySName"]);

                // A found transfer overwrites the CompanySName that was just copied from the
                // employee row.
                pelteLin_Library.ClassObj.Staff TransferedStaffDetailsInFuture = new EmployeeDAL().GetTransferedEmployeeByEmployeeCode(dr.EmployeeCode, SalaryMonth);

                if (!string.IsNullOrWhiteSpace(TransferedStaffDetailsInFuture.StaffCode))
                {
                    dr.CompanySName = TransferedStaffDetailsInFuture.CompanySName;
                }

                dr.PayrollMonth = Convert.ToString(SalaryMonth);



                // The filter is built from the row's EmployeeId text; when no pay-day row matches,
                // PayDays and PresentDays stay unset.
                DataRow drPayDays = dt_PayModesKarnataka.Select("EmployeeId=" + dtrow["EmployeeId"]?.ToString()).FirstOrDefault();
                if (drPayDays != null)
                {
                    dr.PayDays = Convert.ToDecimal(drPayDays["PayDays"]);
                    dr.PresentDays = Convert.ToDecimal(drPayDays["PresentCount"]);

                }
                MonthlyESIReportlist.AddMonthlyESIReportRow(dr);


            }
            FinalDT_List.Add(CompanyESIlist);
            FinalDT_List.Add(MonthlyESIReportlist);
            return FinalDT_List;
        }


        /// <summary>
        /// Reads only tables 0 to 2: header, employees and pay-day rows. The returned list holds
        /// the monthly table alone.
        /// </summary>
        public List<DataTable> LWFRegister_Click(DataSet objDataSet, string SalaryMonth)
        {
            List<DataTable> FinalDT_List = new List<DataTable>();

            TorroTec.Payroll.CompanyESIDetailsDataTable CompanyESIlist = new TorroTec.Payroll.CompanyESIDetailsDataTable();
            string MasterCompanyName = "";
            string MasterCompanyAddress = "";
            if (objDataSet.Tables[0].Rows.Count > 0)
            {
                DataRow TelangnaCompanyDetails = objDataSet.Tables[0].Rows[0];
                TorroTec.Payroll.CompanyESIDetailsRow newCompanyESIDetailsRow;

                newCompanyESIDetailsRow = CompanyESIlist.NewCompanyESIDetailsRow();

                newCompanyESIDetailsRow.SalaryMonthYear = Convert.ToString(SalaryMonth);
                newCompanyESIDetailsRow.EstablishmentName = TelangnaCompanyDetails["MasterCompanyName"].ToString();
                MasterCompanyName = TelangnaCompanyDetails["MasterCompanyName"].ToString();
                MasterCompanyAddress = TelangnaCompanyDetails["MasterCompanyAddress"].ToString();
                CompanyESIlist.AddCompanyESIDetailsRow(newCompanyESIDetailsRow);
            }

            TorroTec.Payroll.MonthlyLWFReportDataTable MonthlyLWFReportlist = new TorroTec.Payroll.MonthlyLWFReportDataTable();

            DataTable dt_EmployeesLWFKarnataka = objDataSet.Tables[1];
            DataTable dt_PayModesKarnataka = objDataSet.Tables[2];

            foreach (DataRow dtrow in dt_EmployeesLWFKarnataka.Rows)
            {
                TorroTec.Payroll.MonthlyLWFReportRow dr = MonthlyLWFReportlist.NewMonthlyLWFReportRow();
                dr.EmployeeCode = dtrow["EmployeeCode"].ToString();
                dr.EmployeeName = dtrow["EmployeeName"].ToString();
                dr.Grade = dtrow["Grade"].ToString();
                dr.Team = dtrow["Team"].ToString();
                dr.Designation = dtrow["Designation"].ToString();
                dr.MasterCompanyName = MasterCompanyName;
                dr.MasterCompanyAddress = MasterCompanyAddress;

                pelteLin_Library.ClassObj.Staff TransferedStaffDetailsInFuture = new EmployeeDAL().GetTransferedEmployeeByEmployeeCode(dr.EmployeeCode, SalaryMonth);

                // Here a transfer replaces the Designation rather than the company short name.
                if (!string.IsNullOrWhiteSpace(TransferedStaffDetailsInFuture.StaffCode))
                {
                    dr.Designation = TransferedStaffDetailsInFuture.Designation;
                }
                int CompanyId = Convert.ToInt16(dtrow["CompanyId"]);

                // Unlike the first register's amounts, these contributions go straight to
                // Convert.ToDecimal, which throws InvalidCastException on DBNull.
                dr.EmployeeShare = Convert.ToDecimal(dtrow["LWFEmployeeContri"]);
                dr.EmployerShare = Convert.ToDecimal(dtrow["LWFEmployerContri"]);
                dr.CompanySName = Convert.ToString(dtrow["CompanySName"]);
                dr.PayrollMonth = Convert.ToString(SalaryMonth);
                // Same pay-day lookup as in the second register: the first row with a matching
                // EmployeeId supplies PayDays and PresentCount.
                DataRow drPayDays = dt_PayModesKarnataka.Select("EmployeeId=" + dtrow["EmployeeId"]?.ToString()).FirstOrDefault();
                if (drPayDays != null)
                {
                    dr.PayDays = Convert.ToDecimal(drPayDays["PayDays"]);
                    dr.PresentDays = Convert.ToDecimal(drPayDays["PresentCount"]);

                }
                MonthlyLWFReportlist.AddMonthlyLWFReportRow(dr);
            }
            FinalDT_List.Add(MonthlyLWFReportlist);
            return FinalDT_List;
        }

    }
}
