/*
 * Totals one employee's canteen use. The timings, joined to their items, are read once; then each
 * monthly DeviceLogs table in the range is read for the employee, and every punch is tested
 * against every timing. The Taken set of "yyyyMMdd:CanteenTimingId" keys lets each timing count
 * once per day, however many punches fall inside it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using pelteLin;

namespace pelteLin_Library.Data_Access_Layler
{
    public class CanteenDAL : DatabaseGlobal
    {
        /// <summary>
        /// The canteen consumption of an employee between the dates: each punch inside a canteen
        /// timing is one meal of that timing's item, at most one a timing a day. Item1 and Item2
        /// sum the employee's and the employer's contributions; Item3 gives "ItemCode:meals" per
        /// item, comma separated.
        /// </summary>
        public Tuple<decimal, decimal, string> GetCanteenEmployee_EmployerContr(string EmployeeId, string EmployeeCodeInDevice, DateTime FromDate, DateTime ToDate)
        {
            DataTable objTimings = eTime_FillDataTable("select CanteenTimingId,BeginTime,EndTime,CanteenItemCode,EmployeeContribution,EmployerContribution from CanteenTimings inner join CanteenItems on CanteenTimings.CanteenItemId=CanteenItems.CanteenItemId");
            decimal EmployeeContribution = 0, EmployerContribution = 0;
            Dictionary<string, int> Meals = new Dictionary<string, int>();
            HashSet<string> Taken = new HashSet<string>();
            // Reads each month from FromDate's month up to ToDate; a missing month table raises
            // OleDbException.
            for (DateTime Month = new DateTime(FromDate.Year, FromDate.Month, 1); Month <= ToDate; Month = Month.AddMonths(1))
            {
                DataTable objPunches;
                try
                {
                    // The upper bound is 23:59:59 on ToDate, so the whole last day counts.
                    objPunches = eTime_FillDataTable("select LogDate from DeviceLogs_" + Month.Month + "_" + Month.Year + " where UserId=? and LogDate between ? and ?", EmployeeCodeInDevice, FromDate.Date, ToDate.Date.AddDays(1).AddSeconds(-1));
                }
                catch (OleDbException)
                {
                    continue; // no punches were kept for that month
                }
                foreach (DataRow objPunch in objPunches.Rows)
                {
                    DateTime LogDate = Convert.ToDateTime(objPunch["LogDate"]);
                    foreach (DataRow objTiming in objTimings.Rows)
                    {
                        // Both bounds are inclusive and only times of day are compared, so a
                        // timing whose end is earlier than its begin matches no punch. Add runs
                        // only after the time test passes: punches at 13:05 and 13:20 in a 13:00
                        // to 14:00 timing give one meal.
                        if (LogDate.TimeOfDay >= Convert.ToDateTime(objTiming["BeginTime"]).TimeOfDay && LogDate.TimeOfDay <= Convert.ToDateTime(objTiming["EndTime"]).TimeOfDay
                            && Taken.Add(LogDate.Date.ToString("yyyyMMdd") + ":" + objTiming["CanteenTimingId"]))
                        {
                            // Null contributions count as 0.
                            EmployeeContribution += Convert.ToDecimal(objTiming["EmployeeContribution"] == DBNull.Value ? 0 : objTiming["EmployeeContribution"]);
                            EmployerContribution += Convert.ToDecimal(objTiming["EmployerContribution"] == DBNull.Value ? 0 : objTiming["EmployerContribution"]);
                            string ItemCode = objTiming["CanteenItemCode"].ToString();
                            Meals[ItemCode] = (Meals.ContainsKey(ItemCode) ? Meals[ItemCode] : 0) + 1;
                        }
                    }
                }
            }
            // Item3 looks like "A:3,B:5", with one entry per item code, so two timings serving the
            // same item add to one count. It is empty when nothing matched.
            return Tuple.Create(EmployeeContribution, EmployerContribution, string.Join(",", Meals.Select(Meal => Meal.Key + ":" + Meal.Value)));
        }
    }
}
