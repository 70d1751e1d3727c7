using System;
using Xunit;

namespace Tests.TorroTec
{
    public class FinancialYearTests
    {
        /// <summary>
        /// The financial year of a payroll month (April to March) ends on 31 March of the month's
        /// own year, or of the next year from April on, whatever today's date is.
        /// </summary>
        [Fact]
        public void FinancialYearEndFollowsThePayrollMonthsYear()
        {
            Assert.Equal(new DateTime(2019, 3, 31), global::TorroTec.CommonFunction.GetFinancialYearEndDateByMonth_DateTime("2019-02-01"));
            Assert.Equal(new DateTime(2020, 3, 31), global::TorroTec.CommonFunction.GetFinancialYearEndDateByMonth_DateTime("2019-05-01"));
            Assert.Equal("2020-03-31", global::TorroTec.CommonFunction.GetFinancialYearEndDate("2019-05-01"));
        }
    }
}
