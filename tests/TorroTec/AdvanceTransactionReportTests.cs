using System;
using System.Collections.Generic;
using System.Data;
using TorroTec.DataAccessLayer;
using Xunit;

namespace Tests.TorroTec
{
    public class AdvanceTransactionReportTests
    {
        /// <summary>
        /// An employee with two advances: each recovery row of the report shows the issue date,
        /// principal and rate of its own advance.
        /// </summary>
        [Fact]
        public void EachRecoveryShowsItsOwnAdvance()
        {
            DataTable dtRecoveries = new DataTable();
            foreach (string Column in new[] { "EmployeeId", "EmployeeAdvanceId", "AdvanceId", "EmployeeCode", "EmployeeName", "DepartmentSName", "Grade", "Team", "Location", "CategorySName", "EmployementType", "Designation", "AdjusteddAmountToRecover", "AdvanceName", "RecoverMontYear", "AmountToRecover", "LastModifiedDate", "IsRecoveredInFullSettlement" })
            {
                dtRecoveries.Columns.Add(Column);
            }
            dtRecoveries.Rows.Add("7", "1", "1", "E001", "Asha Patil", "ACC", "", "", "", "GEN", "", "", null, "Salary Advance", "2024-05-01", "1000", null, null);
            dtRecoveries.Rows.Add("7", "2", "2", "E001", "Asha Patil", "ACC", "", "", "", "GEN", "", "", null, "Festival Advance", "2024-11-01", "500", null, null);
            DataTable dtAdvances = new DataTable();
            dtAdvances.Columns.Add("EmployeeAdvanceId", typeof(int));
            dtAdvances.Columns.Add("IssueDate", typeof(DateTime));
            dtAdvances.Columns.Add("PrincipalAmount", typeof(decimal));
            dtAdvances.Columns.Add("RateOfInterest", typeof(decimal));
            dtAdvances.Rows.Add(1, new DateTime(2024, 4, 10), 12000m, 0m);
            dtAdvances.Rows.Add(2, new DateTime(2024, 10, 15), 3000m, 5m);
            DataSet ds = new DataSet();
            ds.Tables.Add(dtRecoveries);
            ds.Tables.Add(dtAdvances);

            List<DataTable> report = new ReportControllerManagement().AdvanceTransactionReport_Click(ds);

            DataRow[] rows = report[0].Select("", "RecoverMontYear");
            Assert.Equal(2, rows.Length);
            Assert.Equal("10-Apr-2024", rows[0]["IssueDate"]);
            Assert.Equal("12000", rows[0]["PrincipalAmount"]);
            Assert.Equal("15-Oct-2024", rows[1]["IssueDate"]);
            Assert.Equal("3000", rows[1]["PrincipalAmount"]);
            Assert.Equal("5", rows[1]["RateOfInterest"]);
        }
    }
}
