using System;
using System.Globalization;
using TorroTec.DataAccessLayer;
using TorroTec.Models;
using Xunit;

namespace Tests.TorroTec
{
    /// <summary>
    /// Records kept by the payroll library (an employee's family members, expense claims and salary
    /// stops, the bonuses), saved and read back on the payroll test database.
    /// </summary>
    [Collection("Database")]
    public class EmployeeRecordsTests
    {
        /// <summary>Runs the action with the thread's culture set to the named one.</summary>
        private static void InCulture(string Name, Action action)
        {
            CultureInfo objCulture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo(Name);
            try
            {
                action();
            }
            finally
            {
                CultureInfo.CurrentCulture = objCulture;
            }
        }

        /// <summary>
        /// A family member born on 5 December 1990, added on a machine with a day-first culture
        /// (en-GB), reads back born on 5 December 1990; updated there to 3 November 1991, reads
        /// back born on 3 November 1991.
        /// </summary>
        [Fact]
        public void FamilyMemberBirthDateKeepsItsDayAndMonth()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            FamilyManagement objFamily = new FamilyManagement();
            EmployeeFamily objMember = new EmployeeFamily { EmployeeId = db.EmployeeId, Name = "Ravi Patil", DateOfBirth = new DateTime(1990, 12, 5) };

            InCulture("en-GB", () => objFamily.AddEmployeeFamilyMember(objMember));
            objMember.EmployeeFamilyMemberId = db.SmartOfficePayroll_ExecuteScalarInt("select max(EmployeeFamilyMemberId) from EmployeeFamilyMember");

            Assert.Equal(new DateTime(1990, 12, 5), objFamily.GetEmployeeFamilyMemberDetailsById(objMember.EmployeeFamilyMemberId, db.EmployeeId).DateOfBirth);

            objMember.DateOfBirth = new DateTime(1991, 11, 3);
            InCulture("en-GB", () => objFamily.UpdateEmployeeFamilyMember(objMember));

            Assert.Equal(new DateTime(1991, 11, 3), objFamily.GetEmployeeFamilyMemberDetailsById(objMember.EmployeeFamilyMemberId, db.EmployeeId).DateOfBirth);
        }

        /// <summary>An expense claim of employee 40000 loads with its employee.</summary>
        [Fact]
        public void ExpenseClaimOfAnEmployeeAbove32767Loads()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            ExpenseClaimManagement objClaims = new ExpenseClaimManagement();
            objClaims.AddExpenseClaim(new ExpenseClaim { EmployeeID = 40000, PayrollMonth = new DateTime(2024, 4, 1), InvoiceDate = new DateTime(2024, 4, 15), ApprovedOn = new DateTime(2024, 4, 20), InvoiceNumber = "INV-1", Amount = 1200 });
            int ClaimId = db.SmartOfficePayroll_ExecuteScalarInt("select max(EmployeeExpenseClaimId) from PRoll_EmployeeExpenseClaim");

            Assert.Equal(40000, objClaims.GetExpenseClaimDetails(ClaimId).EmployeeID);
        }

        /// <summary>
        /// A salary stop from April 2024, edited to stop from February 2025: April's net earnings
        /// are no longer on stop and February's are.
        /// </summary>
        [Fact]
        public void SalaryStopMovedToALaterMonthReleasesTheEarlierOne()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            foreach (string Month in new[] { "2024-04-01", "2025-02-01" })
            {
                db.SmartOfficePayroll_ExecuteNonQuery("insert into PRoll_EmployeeNetEarnings (EmployeeId, PayrollMonth, NetEarning, IsSalaryOnStop) values (" + db.EmployeeId + ", #" + Month + "#, 28000, 0)");
            }
            StopEmployeeSalaryManagement objStops = new StopEmployeeSalaryManagement();
            objStops.AddStopEmployeeSalary(new StopEmployeeSalary { EmployeeIds = db.EmployeeId.ToString(), PayrollMonth = new DateTime(2024, 4, 1), LastModifiedBy = "smart" });
            int StopId = db.SmartOfficePayroll_ExecuteScalarInt("select max(StopEmployeeSalaryId) from PRoll_StopEmployeeSalary");

            objStops.UpdateStopEmployeeSalary(new StopEmployeeSalary { StopEmployeeSalaryId = StopId, EmployeeId = db.EmployeeId, PayrollMonth = new DateTime(2025, 2, 1), LastModifiedBy = "smart" });

            Assert.False(Convert.ToBoolean(db.Rows("select IsSalaryOnStop from PRoll_EmployeeNetEarnings where PayrollMonth=#2024-04-01#").Rows[0][0]));
            Assert.True(Convert.ToBoolean(db.Rows("select IsSalaryOnStop from PRoll_EmployeeNetEarnings where PayrollMonth=#2025-02-01#").Rows[0][0]));
        }

        /// <summary>
        /// A bonus capped at 1250.5 with a minimum of 12.5 working days, added on a machine with a
        /// comma-decimal culture (de-DE), reads back there capped at 1250.5 with 12.5 days; updated
        /// there to a cap of 2500.75, reads back capped at 2500.75.
        /// </summary>
        [Fact]
        public void BonusFractionsSavedUnderACommaCultureReadBackTheSame()
        {
            PayrollDatabase db = PayrollDatabase.Create();
            BonusManagement objBonuses = new BonusManagement();
            Bonus objBonus = new Bonus { BonusName = "Diwali", CalculateFromDate = new DateTime(2024, 4, 1), CalculateToDate = new DateTime(2025, 3, 1), PayMonthYear = new DateTime(2025, 2, 1), MinWorkingDay = 12.5f, MaxBonus = 1250.5f, SalaryHeadIds = db.BasicId.ToString() };
            Bonus objRead = null;

            InCulture("de-DE", () => objBonuses.AddBonus(objBonus));
            objBonus.BonusId = db.SmartOfficePayroll_ExecuteScalarInt("select max(BonusId) from PRoll_Bonus");
            InCulture("de-DE", () => objRead = objBonuses.GetBonusDetails(objBonus.BonusId));

            Assert.Equal(1250.5f, objRead.MaxBonus);
            Assert.Equal(12.5f, objRead.MinWorkingDay);

            objBonus.MaxBonus = 2500.75f;
            InCulture("de-DE", () => objBonuses.UpdateBonus(objBonus));
            InCulture("de-DE", () => objRead = objBonuses.GetBonusDetails(objBonus.BonusId));

            Assert.Equal(2500.75f, objRead.MaxBonus);
        }
    }
}
