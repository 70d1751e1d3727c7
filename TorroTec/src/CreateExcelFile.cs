/*
 * Writes DataTable or DataSet contents to .xlsx workbooks with ClosedXML, and reads a workbook
 * back into a DataSet. Both writers build the employee-documents folder first: under the
 * application base directory, or under the shared account folder plus the session's DBName when
 * the settings report a cloud app. Any cell text containing ".jpg" is treated as a file name in
 * that folder and embedded as a picture instead of text. GetDataType supplies each data cell's
 * type from its column's .NET type before the value is written.
 */
using ClosedXML.Excel;
using System;
using System.Data;
using System.Linq;

namespace TorroTec
{
    public class CreateExcelFile
    {
        /// <summary>
        /// Writes one "EmployeeDetails" sheet with a gray header row, then one row per DataRow,
        /// saves to xlsxFilePath and returns true; errors such as a missing image file propagate as
        /// exceptions.
        /// </summary>
        public static bool CreateExcelDocument(DataTable dt, string xlsxFilePath, string[] strDateColumns = null)
        {
            TorroTec.DataAccessLayer.DatabaseSettingsManagement sdal = new TorroTec.DataAccessLayer.DatabaseSettingsManagement();
            bool b = sdal.GetIsCloudApp();
            string strDocumentPath;
            strDocumentPath = AppDomain.CurrentDomain.BaseDirectory + "\\EmployeesDocuments\\";

            if (b == true)
            {
                // A null DBName contributes an empty segment, because ?. yields null and string
                // concatenation treats null as empty.
                strDocumentPath = sdal.GetRootAllAccountAppFolder() + '\\' + System.Web.HttpContext.Current.Session["DBName"]?.ToString() + "/EmployeesDocuments/";

            }

            string strDateFormat = "dd-MMM-yyyy";

            using (XLWorkbook wb = new XLWorkbook())
            {
                var ws = wb.AddWorksheet("EmployeeDetails");
                int columnIndex = 1;
                // Data starts on row 2 because row 1 holds the headers.
                int rowIndex = 2;
                foreach (DataColumn column in dt.Columns)
                {
                    // Brackets are stripped from header text, so "[Name]" becomes "Name".
                    ws.Cell(1, columnIndex).Value = column.ColumnName.Replace("[", "").Replace("]", "");
                    ws.Cell(1, columnIndex).Style.Fill.SetBackgroundColor(XLColor.Gray);

                    //adjust the column width
                    ws.Column(columnIndex).AdjustToContents();

                    columnIndex++;
                }

                foreach (DataRow dr in dt.Rows)
                {
                    columnIndex = 1;
                    foreach (DataColumn dc in dt.Columns)
                    {
                        ws.Cell(rowIndex, columnIndex).DataType = GetDataType(dc.DataType);
                        string strValue = dr[dc.ColumnName].ToString();
                        // The match is case-sensitive and may occur anywhere in the text, not only
                        // at the end.
                        if (strValue.Contains(".jpg"))
                        {
                            // Pictures sit in a subfolder built from the first six characters, so
                            // "abcdef.jpg" resolves to "abcd-ef\abcdef.jpg" under the documents
                            // folder.
                            string strFilePath = strDocumentPath + strValue.Substring(0, 4) + "-" + strValue.Substring(4, 2) + "\\" + strValue;
                            ws.AddPicture(strFilePath).MoveTo(ws.Cell(rowIndex, columnIndex)).ScaleWidth(0.1).ScaleHeight(0.1);
                            // These sizes apply to the whole column and row, so every cell sharing
                            // them grows too.
                            ws.Column(columnIndex).Width = 200;
                            ws.Row(rowIndex).Height = 200;
                        }
                        else
                            ws.Cell(rowIndex, columnIndex).SetValue(strValue);
                        //Format date columns
                        if (!string.IsNullOrWhiteSpace(strDateFormat))
                        {
                            // Only columns whose names exactly match an entry in strDateColumns
                            // get the date type and the dd-MMM-yyyy display format.
                            if (strDateColumns != null && Array.IndexOf(strDateColumns, dc.ColumnName) >= 0)
                            {
                                ws.Cell(rowIndex, columnIndex).DataType = XLDataType.DateTime;
                                ws.Cell(rowIndex, columnIndex).Style.NumberFormat.Format = strDateFormat;
                            }

                        }
                        columnIndex++;
                    }
                    rowIndex++;
                }
                wb.SaveAs(xlsxFilePath);
            }

            return true;
        }

        /// <summary>
        /// Writes one sheet per table in the set, with the same header and picture handling, and
        /// returns true after saving.
        /// </summary>
        public static bool CreateExcelDocument(DataSet objDataSet, string xlsxFilePath)
        {
            TorroTec.DataAccessLayer.DatabaseSettingsManagement sdal = new TorroTec.DataAccessLayer.DatabaseSettingsManagement();

            bool b=  sdal.GetIsCloudApp();
            string strDocumentPath;
            strDocumentPath = AppDomain.CurrentDomain.BaseDirectory + "\\EmployeesDocuments\\";

            if (b) 
            {
                strDocumentPath = sdal.GetRootAllAccountAppFolder() + '\\' + System.Web.HttpContext.Current.Session["DBName"]?.ToString() + "/EmployeesDocuments/";
            }
            using (XLWorkbook wb = new XLWorkbook())
            {
                int intSheetCount = 0;
                foreach (DataTable dt in objDataSet.Tables)
                {
                    intSheetCount++;

                    // The number counts every table so far, so an unnamed third table becomes
                    // "Sheet_3" even when the first two had names.
                    string strSheetName = "Sheet_" + intSheetCount.ToString();
                    if (!string.IsNullOrWhiteSpace(dt.TableName))
                    {
                        strSheetName = dt.TableName;
                    }
                    var ws = wb.AddWorksheet(strSheetName);
                    int columnIndex = 1;
                    int rowIndex = 2;
                    foreach (DataColumn column in dt.Columns)
                    {
                        ws.Cell(1, columnIndex).Value = column.ColumnName.Replace("[", "").Replace("]", "");
                        ws.Cell(1, columnIndex).Style.Fill.SetBackgroundColor(XLColor.Gray);

                        //adjust the column width
                        ws.Column(columnIndex).AdjustToContents();

                        columnIndex++;
                    }

                    foreach (DataRow dr in dt.Rows)
                    {
                        columnIndex = 1;
                        foreach (DataColumn dc in dt.Columns)
                        {
                            ws.Cell(rowIndex, columnIndex).DataType = GetDataType(dc.DataType);
                            string strValue = dr[dc.ColumnName].ToString();
                            if (strValue.Contains(".jpg"))
                            {
                                // Here the value is appended directly to the documents folder,
                                // without the subfolder used by the single-table writer.
                                string strImgpath = strDocumentPath + strValue;
                                ws.AddPicture(strImgpath)
                                .MoveTo(ws.Cell(rowIndex,  columnIndex))
                                .ScaleWidth(0.5)
                                .ScaleHeight(0.3);
                                
                            }
                            else
                                ws.Cell(rowIndex, columnIndex).SetValue(strValue);
                            columnIndex++;
                        }
                        rowIndex++;
                    }
                    
                }
                
                wb.SaveAs(xlsxFilePath);
            }

            return true;
        }

        /// <summary>
        /// DateTime maps to DateTime; decimal, float, int and long map to Number; every other type,
        /// including double, short and bool, maps to Text.
        /// </summary>
        public static XLDataType GetDataType(Type objDataType)
        {
            if (objDataType == typeof(DateTime))
                return XLDataType.DateTime;

            if (objDataType == typeof(decimal) || objDataType == typeof(float) || objDataType == typeof(int) || objDataType == typeof(long))
                return XLDataType.Number;

            return XLDataType.Text;

        }

        
        /// <summary>
        /// Builds one DataTable per worksheet, named after the sheet, with columns taken from the
        /// first used row and one DataRow for each later used row.
        /// </summary>
        public static DataSet ExcelToDataSet(string filePath)
        {
            DataSet dataSet = new DataSet();
            using (XLWorkbook wb = new XLWorkbook(filePath))
            {

                foreach (var item in wb.Worksheets)
                {
                    DataTable dt = new DataTable(item.Name);
                    // A sheet with no used rows yields no header cells, so its table has no
                    // columns.
                    IXLCell[] headerCells = item.FirstRowUsed()?.CellsUsed().ToArray() ?? new IXLCell[0];
                    // Duplicate header texts make Columns.Add throw, because DataTable column
                    // names must be unique.
                    headerCells.ToList().ForEach(x=>dt.Columns.Add(x.Value.ToString()));
                    foreach (var row in item.RowsUsed().Skip(1))
                    {
                        DataRow dr = dt.NewRow();
                        for (int i = 0; i < dt.Columns.Count; i++)
                        {
                            // Cells are read from the column of their header cell; all values
                            // are stored as strings.
                            dr[i] = row.Cell(headerCells[i].Address.ColumnNumber).Value.ToString();
                        }
                        dt.Rows.Add(dr);
                    }
                    dataSet.Tables.Add(dt);
                }

            }
            
            return dataSet;
        }

    }
}
