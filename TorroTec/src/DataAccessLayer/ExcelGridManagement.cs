/*
 * Stores and reads header-cell layouts for customized payroll reports in
 * PayrollCustomizeReport_Header. Saving first deletes the rows keyed by PayrollCustomizeReportId
 * and then inserts one row. Reading maps the first matching row back onto a KendoExcelCell. The
 * list method joins every header row with its report's format name. Each public method calls
 * OpenConnection before its queries and CloseConnection in a finally block, so the connection is
 * released even when a query throws.
 */
using TorroTec.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace TorroTec.DataAccessLayer
{
    public class ExcelGridManagement : DatabaseGlobal
    {

        /// <summary>
        /// Replaces the stored cell for objKendoExcelCell.PayrollCustomizeReportId by running a
        /// delete and then a single insert built from the cell's fields.
        /// </summary>
        public void AddUpdateExcelCell(KendoExcelCell objKendoExcelCell)
        {
            try
            {
                OpenConnection();
                string SqlQuery = "Delete from PayrollCustomizeReport_Header where PayrollCustomizeReportId= " + objKendoExcelCell.PayrollCustomizeReportId;
                SmartOfficePayroll_ExecuteNonQueryWithoutFilter(SqlQuery, "");

                // Text fields go through ToSqlText, so a value of O'Brien is written as
                // 'O''Brien'. Numbers are concatenated as they are and wrapped in quotes.
                // Convert.ToInt16 writes bold and italic as 0 or 1. IsShowBorder is written
                // unquoted: 1 when it equals true, otherwise 0.
                SqlQuery = "INSERT INTO PayrollCustomizeReport_Header " +
                  "(CustomizePayrollReportId, HeaderType, CellNumber, CellValue, CellFontSize, CellMergeColumns,CellTextAlign,CellHeight,bold,italic,color,background,fontName,hAlign,vAlign,IsShowBorder,HeaderTypeTextField) Values " +
                  "( '" + objKendoExcelCell.CustomizePayrollReportId + "', '" + ToSqlText(objKendoExcelCell.HeaderType) + "', '" + objKendoExcelCell.CellNumber + "', '" + ToSqlText(objKendoExcelCell.value) + "', '" + objKendoExcelCell.fontSize + "', " +
                  "'" + objKendoExcelCell.colSpan + "', '" + ToSqlText(objKendoExcelCell.textAlign) + "', '" + objKendoExcelCell.CellHeight + "', " +
                  "'" + Convert.ToInt16(objKendoExcelCell.bold) + "', '" + Convert.ToInt16(objKendoExcelCell.italic) + "', " +
                  "'" + ToSqlText(objKendoExcelCell.color) + "', '" + ToSqlText(objKendoExcelCell.background) + "', '" + ToSqlText(objKendoExcelCell.fontName) + "', '" + ToSqlText(objKendoExcelCell.hAlign) + "','" + ToSqlText(objKendoExcelCell.vAlign) + "'," +
                  "" + (objKendoExcelCell.IsShowBorder == true ? 1 : 0) + ",'" + ToSqlText(objKendoExcelCell.HeaderTypeTextField) + "') ";


                SmartOfficePayroll_ExecuteNonQueryWithoutFilter(SqlQuery, "");
            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// When no row matches, the result keeps PayrollCustomizeReportId 0, and callers can test
        /// that value to detect absence. When several rows match, only the first is read.
        /// </summary>
        public KendoExcelCell GetExcelCell(int PayrollCustomizeReportId)
        {
            KendoExcelCell objKendoExcelCell = new KendoExcelCell();
            objKendoExcelCell.PayrollCustomizeReportId = 0;

            DataSet DS = new DataSet();

            try
            {
                OpenConnection();
                string SqlQuery = "SELECT * " +
                " FROM   PayrollCustomizeReport_Header " +
                " WHERE PayrollCustomizeReportId = " + PayrollCustomizeReportId;

                SmartOfficePayroll_FillDataset(SqlQuery, "", DS, "");

                // With no rows, every field except PayrollCustomizeReportId keeps the default from
                // the KendoExcelCell constructor.
                if (DS.Tables[0].Rows.Count > 0)
                {
                    objKendoExcelCell.PayrollCustomizeReportId = PayrollCustomizeReportId;
                    // Convert.ToInt16 throws on DBNull and on values above 32767. Among these
                    // columns, only IsShowBorder is checked for DBNull before conversion.
                    objKendoExcelCell.CustomizePayrollReportId = Convert.ToInt16(DS.Tables[0].Rows[0]["CustomizePayrollReportId"]);
                    objKendoExcelCell.HeaderType = DS.Tables[0].Rows[0]["HeaderType"].ToString();
                    objKendoExcelCell.CellNumber = Convert.ToInt16(DS.Tables[0].Rows[0]["CellNumber"]);
                    objKendoExcelCell.value = DS.Tables[0].Rows[0]["CellValue"].ToString();
                    objKendoExcelCell.fontSize = Convert.ToInt16(DS.Tables[0].Rows[0]["CellFontSize"]);
                    objKendoExcelCell.colSpan = Convert.ToInt16(DS.Tables[0].Rows[0]["CellMergeColumns"]);
                    objKendoExcelCell.textAlign = Convert.ToString(DS.Tables[0].Rows[0]["CellTextAlign"]);
                    objKendoExcelCell.CellHeight = Convert.ToInt16(DS.Tables[0].Rows[0]["CellHeight"]);
                    objKendoExcelCell.bold = Convert.ToBoolean(DS.Tables[0].Rows[0]["bold"]);
                    objKendoExcelCell.italic = Convert.ToBoolean(DS.Tables[0].Rows[0]["italic"]);
                    objKendoExcelCell.color = Convert.ToString(DS.Tables[0].Rows[0]["color"]);
                    objKendoExcelCell.background = Convert.ToString(DS.Tables[0].Rows[0]["background"]);
                    objKendoExcelCell.fontName = Convert.ToString(DS.Tables[0].Rows[0]["fontName"]);
                    objKendoExcelCell.hAlign = Convert.ToString(DS.Tables[0].Rows[0]["hAlign"]);
                    objKendoExcelCell.vAlign = Convert.ToString(DS.Tables[0].Rows[0]["vAlign"]);
                    // A NULL IsShowBorder column is read as false rather than throwing.
                    objKendoExcelCell.IsShowBorder = DS.Tables[0].Rows[0]["IsShowBorder"] != DBNull.Value ? Convert.ToBoolean(DS.Tables[0].Rows[0]["IsShowBorder"]) : false;

                }
            }
            finally
            {
                // The DataSet is disposed in the same finally block, whether or not the fill
                // succeeded.
                DS.Dispose();
                CloseConnection();
            }

            return objKendoExcelCell;
        }

        public void DeleteKendoExcelCell(int PayrollCustomizeReportId)
        {
            try
            {
                OpenConnection();
                string SqlQuery = "DELETE   FROM   PayrollCustomizeReport_Header WHERE  PayrollCustomizeReportId = " + PayrollCustomizeReportId;

                SmartOfficePayroll_ExecuteNonQuery(SqlQuery, "");

            }
            finally
            {
                CloseConnection();
            }
        }

        /// <summary>
        /// Returns every header cell across all reports, ordered by HeaderType and then CellNumber.
        /// The inner join drops header rows that have no matching PRoll_CustomizePayrollReport row.
        /// </summary>
        public List<KendoExcelCell> GetKendoExcelCell()
        {
            DataSet DS = new DataSet();
            List<KendoExcelCell> objKendoExcelCellList = new List<KendoExcelCell>();
            try
            {
                OpenConnection();
                string SqlQuery = "SELECT PayrollCustomizeReport_Header.*,CustomizeFormatName " +
                " FROM   PayrollCustomizeReport_Header inner join PRoll_CustomizePayrollReport on PayrollCustomizeReport_Header.CustomizePayrollReportId=PRoll_CustomizePayrollReport.CustomizePayrollReportId order by HeaderType,CellNumber";

                SmartOfficePayroll_FillDataset(SqlQuery, "", DS, "");

                // The return sits inside try, so the finally block disposes the DataSet and closes
                // the connection only after ConvertDataTable has built the list.
                return CommonFunction.ConvertDataTable<KendoExcelCell>(DS.Tables[0]);
            }
            finally
            {
                DS.Dispose();
                CloseConnection();
            }

        }

        /// <summary>
        /// Turns null into an empty string and doubles each single quote so the value can sit
        /// inside a quoted SQL literal, for example it's becomes it''s.
        /// </summary>
        private static string ToSqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
