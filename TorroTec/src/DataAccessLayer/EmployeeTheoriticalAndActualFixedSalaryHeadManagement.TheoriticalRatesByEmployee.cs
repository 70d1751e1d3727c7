/*
 * Loads one employee's theoretical fixed salary rates for a month and lays them out as a flat
 * record of numbered earning and deduction slots with totals. It also looks up a single deduction
 * amount for one head. The first method gets the employee's salary structure and its heads, then
 * fills an earning rate table and a deduction rate table with queries. It walks the structure
 * heads in their returned order and places each head's earning or deduction into the slot matching
 * its position. Both methods call OpenConnection inside a try block and CloseConnection in its
 * finally block, so each call pairs one open with one close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using TorroTec.Models;
using System.Data.OleDb;
namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeTheoriticalAndActualFixedSalaryHeadManagement : DatabaseGlobal
    {
        #region Method
        #region Get Method
        /// <summary>
        /// Builds one record for an employee and salary month. It holds employee details, up to
        /// fifteen earning slots and fifteen deduction slots with amounts and lump-sum flags, and
        /// the totals. When no earning rates exist for the month, the record comes back unfilled.
        /// </summary>
        public EmployeeTheoriticalFixedSalaryRateDetails GetEmployeeTheoriticalFixedSalaryRateDetailsByEmployeeId(int EmployeeId, DateTime SalaryMonthYear)
        {
            // The DataSet only groups the three tables so they can be reached by index. It is
            // disposed in the finally block, but only once the try block has been entered; an
            // exception before the try leaves it undisposed.
            DataSet objDataSet = new DataSet();
            // Starts empty and is replaced inside the try block by the second structure-head
            // fetch. Only that replacing table is added to the DataSet.
            DataTable objSalaryStructureHeadDataTable = new DataTable();
            // Filled in place by the earning query, so this same instance later becomes table 1 of
            // the DataSet.
            DataTable objEmployeeTheoriticalEarningFixedSalaryHeadDataTable = new DataTable();
            // Filled in place by the deduction query and added as table 2. Its rows are never
            // converted to objects; they are searched per head with DataTable.Select.
            DataTable objEmployeeTheoriticalDeductionFixedSalaryHeadDataTable = new DataTable();
            // Holds one object per earning row after conversion. An empty list is what triggers
            // the early return.
            List<EmployeeTheoriticalEarningSalaryRates> ListEarningSalaryRate = new List<EmployeeTheoriticalEarningSalaryRates>();
            // Filled before the try block and then replaced wholesale by the list converted from
            // table 0. The slot loop reads whichever list this variable holds when the loop
            // starts.
            List<SalaryStructureHead> ListSalaryStructureHead = new List<SalaryStructureHead>();
            List<EmployeeTheoriticalFixedSalaryRateDetails> ListEmployeeTheoriticalFixedSalaryRateDetails = new List<EmployeeTheoriticalFixedSalaryRateDetails>();
            DataTable objDataTable;
            // Created before any query so that the early return and the normal path hand back the
            // same instance. Any slot that no head reaches keeps its type default.
            EmployeeTheoriticalFixedSalaryRateDetails objEmployeeTheoriticalFixedSalaryRateDetails = new EmployeeTheoriticalFixedSalaryRateDetails();
            // Stays 0 only until the lookup below assigns the employee's structure id. That id
            // scopes both structure-head fetches.
            int SalaryStructureId = 0;
            // Supplies the structure id and both structure-head tables. The heads are fetched
            // twice through it, once here before the try block and once inside it.
            EmployeeManagement objEmployeeManagement = new EmployeeManagement();
            // The salary structure is looked up from the employee first. Both the head list and
            // the slot order come from this structure.
            SalaryStructureId = objEmployeeManagement.GetSalaryStructureIdByEmployeeId(EmployeeId);
            // Runs before the try block. An exception here, such as Convert.ToInt32 or
            // Convert.ToDecimal meeting a DBNull value, leaves the method before OpenConnection
            // and before any finally block can run. The month is passed as year-month-day text.
            foreach (DataRow dr in objEmployeeManagement.GetSalaryStructureHeadsDataTable(SalaryStructureId, SalaryMonthYear.ToString("yyyy-MM-dd"), true).Rows)
            {
                // Only the head id and the LumpSum value are copied. These are the two structure
                // values the slot loop reads.
                SalaryStructureHead objSalaryStructureHead = new SalaryStructureHead
                {
                    SalaryHeadId = Convert.ToInt32(dr["SalaryHeadId"]),
                    LumpSum = Convert.ToDecimal(dr["LumpSum"])
                };
                ListSalaryStructureHead.Add(objSalaryStructureHead);
            }
            try
            {
                // The connection is opened inside the try block, so the finally block closes it on
                // every exit. That includes the early return and any exception from the queries or
                // the conversions.
                OpenConnection();
                // One string variable is reused for both queries. Each query is fully built before
                // the fill call that uses it.
                string StrSqlQuery;
                // Inner joins tie each earning rate row to its employee, category, company,
                // department and salary head. A rate row lacking any of those partners is dropped,
                // so it never reaches a slot. The employee id is appended as an integer and the
                // month as a #yyyy-MM-dd# date literal, which carries no time part. Only rows
                // stored with exactly that date match.
                StrSqlQuery = "SELECT EmployeeFixedEarningSalaryRateDetailsId, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId, Employees.CompanyId, Employees.DepartmentId, Employees.CategoryId, DOJ, CategoryName, CategorySName, CompanySName, DepartmentSName, PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryMonthYear, SalaryHeadAmount, PRoll_SalaryHeads.SalaryHeadId, SalaryHeadName " +
                                         " FROM PRoll_SalaryHeads INNER JOIN ((((PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails INNER JOIN Employees ON PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) ON PRoll_SalaryHeads.SalaryHeadId = PRoll_EmployeeTheoriticalFixedEarningSalaryRateDetails.SalaryHeadId " +
                                         " Where Employees.EmployeeId=" + EmployeeId.ToString() + " and SalaryMonthYear=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "#";
                // The earning table must be filled before the DataSet is assembled below. The
                // conversion that follows reads it by position.
                SmartOfficePayroll_FillDataTable(StrSqlQuery, "", objEmployeeTheoriticalEarningFixedSalaryHeadDataTable, "");

                // Same join shape as the earning query, but over the deduction rate table. The
                // slot loop reads this result by the column names SalaryHeadId, SalaryHeadName,
                // SalaryHeadAmount and EmployeeId, so renaming or aliasing those selected columns
                // breaks the lookups.
                StrSqlQuery = "SELECT EmployeeFixedDeductionRateId, PRoll_EmployeeTheoriticalFixedDeductionRates.EmployeeId, Employees.CompanyId, Employees.DepartmentId, Employees.CategoryId, DOJ, CategoryName, CategorySName, CompanySName, DepartmentSName, PRoll_EmployeeTheoriticalFixedDeductionRates.SalaryMonthYear, SalaryHeadAmount, PRoll_SalaryHeads.SalaryHeadId, PRoll_SalaryHeads.SalaryHeadName" +
                            " FROM PRoll_SalaryHeads INNER JOIN ((((PRoll_EmployeeTheoriticalFixedDeductionRates INNER JOIN Employees ON PRoll_EmployeeTheoriticalFixedDeductionRates.EmployeeId = Employees.EmployeeId) INNER JOIN Categories ON Employees.CategoryId = Categories.CategoryId) INNER JOIN Companies ON Employees.CompanyId = Companies.CompanyId) INNER JOIN Departments ON Employees.DepartmentId = Departments.DepartmentId) ON PRoll_SalaryHeads.SalaryHeadId = PRoll_EmployeeTheoriticalFixedDeductionRates.SalaryHeadId" +
                            " Where Employees.EmployeeId=" + EmployeeId.ToString() + " and SalaryMonthYear=#" + SalaryMonthYear.ToString("yyyy-MM-dd") + "#";
                // Filled while the connection opened at the top of the try block is still open.
                // This table is only filtered per head, never converted.
                SmartOfficePayroll_FillDataTable(StrSqlQuery, "", objEmployeeTheoriticalDeductionFixedSalaryHeadDataTable, "");

                // The heads are fetched again so that a DataTable is available to become table 0.
                // Its rows, in their returned order, set the slot positions.
                objSalaryStructureHeadDataTable = objEmployeeManagement.GetSalaryStructureHeadsDataTable(SalaryStructureId, SalaryMonthYear.ToString("yyyy-MM-d"), true);
                // The order in which tables are added fixes their indexes. The structure heads are
                // table 0, the earning rates table 1 and the deduction rates table 2. The
                // conversions and the Select below depend on this order.
                objDataSet.Tables.Add(objSalaryStructureHeadDataTable);
                objDataSet.Tables.Add(objEmployeeTheoriticalEarningFixedSalaryHeadDataTable);
                objDataSet.Tables.Add(objEmployeeTheoriticalDeductionFixedSalaryHeadDataTable);

                // This replaces the head list built before the try block. The slots are assigned
                // using this converted list, in the row order of table 0.
                ListSalaryStructureHead = CommonFunction.ConvertDataTable<SalaryStructureHead>(objDataSet.Tables[0]);
                // Each earning row becomes one object. Its length decides the early return below,
                // and it is searched by SalaryHeadId inside the loop.
                ListEarningSalaryRate = CommonFunction.ConvertDataTable<EmployeeTheoriticalEarningSalaryRates>(objDataSet.Tables[1]);
                // With no earning rates for this employee and month, the empty record is returned.
                // All ids, names and amounts keep their defaults. The finally block still runs, so
                // the connection is closed on this path too.
                if (ListEarningSalaryRate.Count == 0)
                {
                    return objEmployeeTheoriticalFixedSalaryRateDetails;
                }
                // From here on the deduction rows are read straight from this table by column
                // name.
                objDataTable = objDataSet.Tables[2];
                // Keeps the earning rows whose EmployeeId equals the argument. Every earning
                // branch searches only this filtered list.
                var ObjExistingRecord = ListEarningSalaryRate.FindAll(obj => obj.EmployeeId == EmployeeId);
                // Both queries filter on this employee, so every earning row carries the same
                // employee, company and department details. The first row is enough to fill them.
                // ObjExistingRecord is non-empty here because of the count check above.
                objEmployeeTheoriticalFixedSalaryRateDetails.CompanyId = ObjExistingRecord[0].CompanyId;
                objEmployeeTheoriticalFixedSalaryRateDetails.DepartmentId = ObjExistingRecord[0].DepartmentId;
                // This equals the argument, because the FindAll filter above kept only rows with
                // this EmployeeId.
                objEmployeeTheoriticalFixedSalaryRateDetails.EmployeeId = ObjExistingRecord[0].EmployeeId;
                objEmployeeTheoriticalFixedSalaryRateDetails.EmployeeCode = ObjExistingRecord[0].EmployeeCode;
                objEmployeeTheoriticalFixedSalaryRateDetails.EmployeeName = ObjExistingRecord[0].EmployeeName;
                objEmployeeTheoriticalFixedSalaryRateDetails.CompanySName = ObjExistingRecord[0].CompanySName;
                objEmployeeTheoriticalFixedSalaryRateDetails.DepartmentSName = ObjExistingRecord[0].DepartmentSName;
                objEmployeeTheoriticalFixedSalaryRateDetails.DOJ = ObjExistingRecord[0].DOJ;
                // Starts at 1 so it can be compared directly with the slot numbers in the branch
                // conditions.
                int SlotNo = 1;
                // Each structure head takes the slot number equal to its position in the structure
                // list, counting from 1. The position is counted whether or not the head matched
                // anything. For example, if the third head has no earning or deduction rate, slot
                // 3 stays empty and the fourth head still goes to slot 4. Reordering the structure
                // rows therefore moves heads between slots.
                foreach (SalaryStructureHead objSalaryStructureHead in ListSalaryStructureHead)
                {
                    // This is a DataTable filter expression built from two integers. It picks the
                    // deduction rows for this head and this employee. When several rows match,
                    // only the first is used.
                    DataRow[] dr = objDataTable.Select("SalaryHeadId=" + objSalaryStructureHead.SalaryHeadId.ToString() + " and EmployeeId=" + EmployeeId.ToString());
                    // FirstOrDefault yields null when no deduction row matched, which makes every
                    // deduction branch false for this head. Example: with structure heads A, B and
                    // C in that order, earning rates for A and C and a deduction row for B, A
                    // fills earning slot 1, B fills deduction slot 2 and C fills earning slot 3.
                    // Earning slot 2 and deduction slots 1 and 3 keep their defaults.
                    DataRow dr1 = dr.FirstOrDefault();
                    // The earning branches are tested before the deduction branches. So when a
                    // head has both an earning rate and a deduction row, only the earning slot is
                    // filled for that position. The deduction slot with the same number stays
                    // empty.
                    if (SlotNo == 1 && ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId) != null)
                    {
                        // Find is called again for each field. It returns the first earning row
                        // whose SalaryHeadId matches, and the branch condition has already shown
                        // that such a row exists. If the earning rows hold the same head twice,
                        // only the first row's id, name and amount are used.
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId1 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadId;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName1 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadName;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId1Amount = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadAmount;
                        // A head counts as lump sum when the structure's LumpSum value is greater
                        // than zero. Zero or a negative value marks it as not lump sum.
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadId1LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 2 && ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId) != null)
                    {
                        // Slot 2 follows the slot 1 pattern. Id, name and amount come from the
                        // head's earning row; only the lump-sum flag comes from the structure
                        // head.
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId2 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadId;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName2 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadName;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId2Amount = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadAmount;
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadId2LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 3 && ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId) != null)
                    {
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId3 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadId;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName3 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadName;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId3Amount = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadAmount;
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadId3LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 4 && ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId) != null)
                    {
                        // The test is on an earning row existing, not on its amount. So a head
                        // whose earning amount is 0 still claims its slot, and the deduction
                        // branch for the same slot number is skipped.
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId4 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadId;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName4 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadName;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId4Amount = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadAmount;
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadId4LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 5 && ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId) != null)
                    {
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId5 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadId;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName5 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadName;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId5Amount = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadAmount;
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadId5LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 6 && ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId) != null)
                    {
                        // The lump-sum flag depends only on the structure head's LumpSum value. A
                        // head with LumpSum 0 reports false here even when its earning amount is
                        // large.
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId6 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadId;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName6 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadName;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId6Amount = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadAmount;
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadId6LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 7 && ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId) != null)
                    {
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId7 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadId;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName7 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadName;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId7Amount = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadAmount;
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadId7LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 8 && ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId) != null)
                    {
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId8 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadId;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName8 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadName;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId8Amount = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadAmount;
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadId8LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 9 && ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId) != null)
                    {
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId9 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadId;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName9 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadName;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId9Amount = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadAmount;
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadId9LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 10 && ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId) != null)
                    {
                        // Slot 10 is reached only by the tenth structure head. A structure with
                        // fewer than ten heads leaves slots 10 to 15 at their defaults.
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId10 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadId;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName10 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadName;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId10Amount = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadAmount;
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadId10LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 11 && ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId) != null)
                    {
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId11 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadId;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName11 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadName;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId11Amount = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadAmount;
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadId11LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 12 && ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId) != null)
                    {
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId12 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadId;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName12 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadName;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId12Amount = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadAmount;
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadId12LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 13 && ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId) != null)
                    {
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId13 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadId;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName13 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadName;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId13Amount = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadAmount;
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadId13LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 14 && ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId) != null)
                    {
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId14 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadId;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName14 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadName;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId14Amount = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadAmount;
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadId14LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 15 && ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId) != null)
                    {
                        // The fifteenth head reaches the deduction branches only when it has no
                        // earning row.
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId15 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadId;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadName15 = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadName;
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId15Amount = ObjExistingRecord.Find(p => p.SalaryHeadId == objSalaryStructureHead.SalaryHeadId).SalaryHeadAmount;
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadId15LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 1 && dr1 != null)
                    {
                        // Deduction values are converted straight from the DataRow. A DBNull in
                        // SalaryHeadId or SalaryHeadAmount makes Convert throw
                        // InvalidCastException, which leaves the method through the finally block
                        // with the connection closed and no record returned.
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId1 = Convert.ToInt32(dr1["SalaryHeadId"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionName1 = Convert.ToString(dr1["SalaryHeadName"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId1Amount = Convert.ToDecimal(dr1["SalaryHeadAmount"]);
                        // The lump-sum flag for a deduction comes from the structure head, not
                        // from the deduction row. The rule is the same as for earnings: greater
                        // than zero means lump sum.
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadDeductionIdId1LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 2 && dr1 != null)
                    {
                        // The slot number is the head's position in the structure, not a count of
                        // deductions. So the first deduction lands in slot 2 when the first
                        // structure head holds an earning.
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId2 = Convert.ToInt32(dr1["SalaryHeadId"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionName2 = Convert.ToString(dr1["SalaryHeadName"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId2Amount = Convert.ToDecimal(dr1["SalaryHeadAmount"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadDeductionIdId2LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 3 && dr1 != null)
                    {
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId3 = Convert.ToInt32(dr1["SalaryHeadId"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionName3 = Convert.ToString(dr1["SalaryHeadName"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId3Amount = Convert.ToDecimal(dr1["SalaryHeadAmount"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadDeductionIdId3LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 4 && dr1 != null)
                    {
                        // When a head has several deduction rows, dr1 is only the first row Select
                        // returned. The other rows' amounts do not reach any slot or the deduction
                        // total.
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId4 = Convert.ToInt32(dr1["SalaryHeadId"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionName4 = Convert.ToString(dr1["SalaryHeadName"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId4Amount = Convert.ToDecimal(dr1["SalaryHeadAmount"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadDeductionIdId4LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 5 && dr1 != null)
                    {
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId5 = Convert.ToInt32(dr1["SalaryHeadId"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionName5 = Convert.ToString(dr1["SalaryHeadName"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId5Amount = Convert.ToDecimal(dr1["SalaryHeadAmount"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadDeductionIdId5LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 6 && dr1 != null)
                    {
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId6 = Convert.ToInt32(dr1["SalaryHeadId"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionName6 = Convert.ToString(dr1["SalaryHeadName"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId6Amount = Convert.ToDecimal(dr1["SalaryHeadAmount"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadDeductionIdId6LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 7 && dr1 != null)
                    {
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId7 = Convert.ToInt32(dr1["SalaryHeadId"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionName7 = Convert.ToString(dr1["SalaryHeadName"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId7Amount = Convert.ToDecimal(dr1["SalaryHeadAmount"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadDeductionIdId7LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 8 && dr1 != null)
                    {
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId8 = Convert.ToInt32(dr1["SalaryHeadId"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionName8 = Convert.ToString(dr1["SalaryHeadName"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId8Amount = Convert.ToDecimal(dr1["SalaryHeadAmount"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadDeductionIdId8LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 9 && dr1 != null)
                    {
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId9 = Convert.ToInt32(dr1["SalaryHeadId"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionName9 = Convert.ToString(dr1["SalaryHeadName"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId9Amount = Convert.ToDecimal(dr1["SalaryHeadAmount"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadDeductionIdId9LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 10 && dr1 != null)
                    {
                        // Each slot number is visited by exactly one structure head, and only one
                        // branch runs for that head. So for any slot number, at most one of the
                        // earning slot and the deduction slot is filled.
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId10 = Convert.ToInt32(dr1["SalaryHeadId"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionName10 = Convert.ToString(dr1["SalaryHeadName"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId10Amount = Convert.ToDecimal(dr1["SalaryHeadAmount"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadDeductionIdId10LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 11 && dr1 != null)
                    {
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId11 = Convert.ToInt32(dr1["SalaryHeadId"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionName11 = Convert.ToString(dr1["SalaryHeadName"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId11Amount = Convert.ToDecimal(dr1["SalaryHeadAmount"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadDeductionIdId11LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 12 && dr1 != null)
                    {
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId12 = Convert.ToInt32(dr1["SalaryHeadId"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionName12 = Convert.ToString(dr1["SalaryHeadName"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId12Amount = Convert.ToDecimal(dr1["SalaryHeadAmount"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadDeductionIdId12LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 13 && dr1 != null)
                    {
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId13 = Convert.ToInt32(dr1["SalaryHeadId"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionName13 = Convert.ToString(dr1["SalaryHeadName"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId13Amount = Convert.ToDecimal(dr1["SalaryHeadAmount"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadDeductionIdId13LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 14 && dr1 != null)
                    {
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId14 = Convert.ToInt32(dr1["SalaryHeadId"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionName14 = Convert.ToString(dr1["SalaryHeadName"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId14Amount = Convert.ToDecimal(dr1["SalaryHeadAmount"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadDeductionIdId14LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    else if (SlotNo == 15 && dr1 != null)
                    {
                        // The fifteenth deduction slot is filled only for the fifteenth structure
                        // head, and only when that head has no earning row.
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId15 = Convert.ToInt32(dr1["SalaryHeadId"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionName15 = Convert.ToString(dr1["SalaryHeadName"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId15Amount = Convert.ToDecimal(dr1["SalaryHeadAmount"]);
                        objEmployeeTheoriticalFixedSalaryRateDetails.IsSalaryHeadDeductionIdId15LumpSum = objSalaryStructureHead.LumpSum > 0 ? true : false;
                    }
                    // Only positions 1 to 15 match a branch. Structure heads past the fifteenth
                    // still advance the counter, but they are never written to the record.
                    SlotNo++;
                }
                // The earning total adds the amounts in all fifteen slots. Any slot never filled
                // keeps its default amount and adds nothing.
                objEmployeeTheoriticalFixedSalaryRateDetails.EarningTheoriticalTotal = objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId1Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId10Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId2Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId3Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId4Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId5Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId6Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId7Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId8Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId9Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId11Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId12Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId13Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId14Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadId15Amount;
                // The deduction total follows the same rule: all fifteen deduction slots are
                // added. This keeps it aligned with the earning total above.
                objEmployeeTheoriticalFixedSalaryRateDetails.DeductionTheoriticalTotal = objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId1Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId10Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId2Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId3Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId4Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId5Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId6Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId7Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId8Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId9Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId11Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId12Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId13Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId14Amount + objEmployeeTheoriticalFixedSalaryRateDetails.SalaryHeadDeductionId15Amount;
                // The net amount is earnings minus deductions. For example, earnings of 25000 and
                // deductions of 3200 give 21800. If deductions exceed earnings, the result is
                // negative, and it is not clamped.
                objEmployeeTheoriticalFixedSalaryRateDetails.GrosstTotal = objEmployeeTheoriticalFixedSalaryRateDetails.EarningTheoriticalTotal - objEmployeeTheoriticalFixedSalaryRateDetails.DeductionTheoriticalTotal;
            }
            finally
            {
                // Disposing the DataSet and clearing the lists happens after the record is filled.
                // The returned record holds only copied values, not references to these tables.
                objDataSet.Dispose();
                // Clearing these locals does not affect the record, whose fields were assigned
                // before this point.
                ListEarningSalaryRate = null;
                ListSalaryStructureHead = null;
                objDataTable = null;
                // Paired with the OpenConnection at the top of the try block. If CloseConnection
                // itself throws, that exception replaces any exception already leaving the try.
                CloseConnection();
            }
            // Reached only when the try block runs to its end. The early return has already handed
            // back this same object with only its defaults.
            return objEmployeeTheoriticalFixedSalaryRateDetails;
        }

        /// <summary>
        /// The employee's theoretical deduction rate of one salary head for the month, 0 when there
        /// is none.
        /// </summary>
        public decimal GetEmployeeTheoriticalDeductionByEmployeeId(int EmployeeId, DateTime SalaryMonthYear, int SalaryHeadId)
        {
            // The try starts before OpenConnection, so the finally block closes the connection
            // even when the query or the conversion throws. The return inside the try still runs
            // the finally first.
            try
            {
                // OpenConnection is the first statement in the try, so CloseConnection is still
                // called if the open itself fails.
                OpenConnection();
                // The three ? placeholders are positional, so the arguments follow the order of
                // the conditions: employee, month, head. SalaryMonthYear.Date passes the month
                // with its time set to midnight.
                DataTable dt = SmartOfficePayroll_ReturnDataTableWithParameters("select SalaryHeadAmount from PRoll_EmployeeTheoriticalFixedDeductionRates where EmployeeId=? and SalaryMonthYear=? and SalaryHeadId=?", EmployeeId, SalaryMonthYear.Date, SalaryHeadId);
                // Returns 0 both when no row matches and when the amount is null, so a caller
                // cannot tell the two apart. When several rows match, only the first row's first
                // column is used. For example, a single row holding 1500 returns 1500.
                return dt.Rows.Count == 0 || dt.Rows[0][0] == DBNull.Value ? 0 : Convert.ToDecimal(dt.Rows[0][0]);
            }
            finally
            {
                CloseConnection();
            }
        }

        #endregion Get Method

        #endregion Method
    }
}
