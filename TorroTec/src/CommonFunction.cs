/*
 * Static helpers grouped by task: financial-year dates on an April to March year, loan instalment
 * and amortization maths, date differences, Indian-style number-to-words, and conversions between
 * text, DataTables, typed lists and Excel workbooks. Also here are MVC dropdown lists, attribute
 * validation, mail sending, external process launch and Triple DES string encryption. Most methods
 * stand alone and keep no state between calls. A few form chains: AmortizationSchedule takes its
 * instalment from emi_calculator_ReducingBalance, NumberToWord wraps ActualNumberToWord,
 * GetLeaveDays counts days through DateDiff_int, ConvertDataTable builds each object through
 * GetItem, and both XLSX readers rely on CellReferenceToIndex and GetValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Net.Mail;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlTypes;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using System.Data.OleDb;
using ClosedXML.Excel;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Diagnostics;
using System.Web.Mvc;
using MoreLinq;

namespace TorroTec
{
    /// <summary>
    /// Every member is static, so callers never create an instance, and the one field is shared by
    /// all callers in the application domain.
    /// </summary>
    public class CommonFunction
    {

        /// <summary>
        /// Static and public, so one table is shared across every request and thread in the
        /// application domain, and any caller can replace or change it.
        /// </summary>
        public static DataTable objCustomizeStatusCodeDataTable;

        /// <summary>
        /// Fills a year list with the ten years before this one, this year and the next.
        /// </summary>
        public static void LoadYear(ref System.Windows.Forms.ComboBox objComboBox)
        {
            // Clearing first lets the method be called again on the same box without duplicating
            // years.
            objComboBox.Items.Clear();
            // For a current year of 2024 this adds "2014" through "2025", twelve entries in rising
            // order.
            for (int Year = DateTime.Now.Year - 10; Year <= DateTime.Now.Year + 1; Year++)
            {
                objComboBox.Items.Add(Year.ToString());
            }
            // Setting Text to a string that is among the items shows the current year as the
            // chosen entry.
            objComboBox.Text = DateTime.Now.Year.ToString();
        }
     


        /// <summary>
        /// To Get HTTP File Type
        /// </summary>
        /// <param name="fileExtension"> fileextension value like .txt</param>
        /// <returns>Method Returns HTTP File Type</returns>
        public static string ReturnFiletype(string fileExtension)
        {
            // The match is exact and case-sensitive and needs the leading dot, so ".PDF" or "pdf"
            // falls to the default; any unknown extension gets the generic binary type.
            switch (fileExtension)
            {
                case ".htm":
                case ".html":
                case ".log":
                    return "text/HTML";
                case ".txt":
                    return "text/plain";
                case ".doc":
                    return "application/ms-word";
                case ".tiff":
                case ".tif":
                    return "image/tiff";
                case ".asf":
                    return "video/x-ms-asf";
                case ".avi":
                    return "video/avi";
                case ".zip":
                    return "application/zip";
                case ".xls":
                case ".csv":
                    return "application/vnd.ms-excel";
                case ".gif":
                    return "image/gif";
                case ".jpg":
                case ".jpeg":
                    return "image/jpeg";
                case ".bmp":
                    return "image/bmp";
                case ".wav":
                    return "audio/wav";
                case ".mp3":
                    return "audio/mpeg3";
                case ".png":
                    return "image/png";
                case ".mpeg":
                case ".mpg":
                    return "video/mpeg";
                case ".rtf":
                    return "application/rtf";
                case ".asp":
                    return "text/asp";
                case ".pdf":
                    return "application/pdf";
                case ".fdf":
                    return "application/vnd.fdf";
                case ".ppt":
                    return "application/vnd.ms-powerpoint";
                case ".dwg":
                    return "image/vnd.dwg";
                case ".msg":
                    return "application/msoutlook";
                case ".xml":
                case ".sdxl":
                    return "application/xml";
                case ".xdp":
                    return "application/vnd.adobe.xdp+xml";
                default:
                    return "application/octet-stream";
            }
        }

        /// <summary>
        /// To Convert String to Long Value
        /// </summary>
        /// <param name="objVal">string value to convert long value</param>
        /// <returns>Method Return long value</returns>
        public static long ConvertToLong(object objVal)
        {
            // Convert.ToInt64 on a decimal rounds halves to the even neighbour, so "12.50" would
            // give 12. Changing ".50" to ".51" first makes it round up: "12.50" becomes 12.51 and
            // then 13. The text is matched, so the value's ToString form decides whether the swap
            // happens.
            objVal = objVal.ToString().Replace(".50", ".51");
            return Convert.ToInt64(Math.Round(Convert.ToDecimal(objVal), 2));
        }

        /// <summary>
        /// Get the Current Financial Year
        /// </summary>
        /// <returns></returns>
        public static int GetCurrentFinancialYear()
        {
            // January to March belong to the year that began the previous April, so February 2024
            // gives 2023 and May 2024 gives 2024.
            if (DateTime.Now.Month <= 3)//financial year as April to March
                return DateTime.Now.Year - 1;
            else
                return DateTime.Now.Year;
        }

        /// <summary>
        /// Calculate the Monthly EMI for Fixed Interest Rate
        /// </summary>
        /// <param name="P">Loan Ammount</param>
        /// <param name="I">Interest Rate</param>
        /// <param name="TInMonths">Time in Month to Pay the Amount</param>
        /// <returns></returns>
        public static long emi_calculator_FixedInterestRate(float P, float I, float TInMonths)
        {
            // Simple interest over the whole term, spread evenly. For P=120000, I=10, T=12, the
            // interest is 120000*10*1/100 = 12000, and (120000+12000)/12 = 11000 a month. A term
            // of zero divides by zero, and the float-to-long conversion then throws
            // OverflowException.
            return Convert.ToInt64((P + (P * I * (TInMonths / 12) / 100)) / TInMonths);
        }

        /// <summary>
        /// Builds one row per month for a reducing-balance loan. Each row holds the part of the
        /// fixed instalment that repays principal, the interest for that month, and the balance
        /// left after it.
        /// </summary>
        public static DataTable AmortizationSchedule(long PrincipalAmount, float InterestRate, float NoOfMonth)
        {
            DataTable objdatatable = new DataTable();
            objdatatable.Columns.Add("ReducingPrincipalAmount", typeof(decimal));
            objdatatable.Columns.Add("InterestAmount", typeof(decimal));
            objdatatable.Columns.Add("BalancePrincipalAmount", typeof(decimal));


            // The instalment stays fixed for the whole schedule. Only the split between interest
            // and principal changes as the balance falls.
            long EMI = emi_calculator_ReducingBalance(PrincipalAmount, InterestRate, NoOfMonth);
            long TempBalance = PrincipalAmount;
            for (int i = 1; i <= NoOfMonth; i++)
            {
                // Interest is a twelfth of the annual rate on the balance still owed, rounded to a
                // whole unit. For 100000 at 12% over 12 months, the instalment is 8885. Month one
                // has 1000 interest and 7885 principal, leaving 92115.
                long TempInterestAmount = Convert.ToInt64((TempBalance * (InterestRate / 100) / 12));
                long TempReducingPrincipal = EMI - TempInterestAmount;
                TempBalance = TempBalance - TempReducingPrincipal;
                objdatatable.Rows.Add(TempReducingPrincipal, TempInterestAmount, TempBalance);
            }
            return objdatatable;
        }

        /// <summary>
        /// Calculate the Monthly EMI for Reducing Balance
        /// </summary>
        /// <param name="p">Loan Ammount</param>
        /// <param name="r">Interest Rate</param>
        /// <param name="t">Time in Month to Pay the Amount</param>
        /// <returns></returns>
        public static long emi_calculator_ReducingBalance(float p, float r, float t)
        {
            // Turns an annual percentage into a monthly fraction: 12 becomes 0.01.
            r = r / (12 * 100);
            // Standard annuity formula p*r*(1+r)^t / ((1+r)^t - 1). For p=100000, r=0.01, t=12,
            // (1.01)^12 is about 1.1268, giving about 8884.9, rounded to 8885. A zero rate or zero
            // term yields NaN or infinity, which Convert.ToInt64 rejects with OverflowException.
            return Convert.ToInt64((p * r * (float)Math.Pow((1 + r), t)) / (float)(Math.Pow((1 + r), t) - 1));
        }

        /// <summary>
        /// Without the flag this is plain decimal text in the current culture. With it, the
        /// currency format adds the named culture's symbol and grouping, or the current culture's
        /// when the name is blank. An unknown culture name throws CultureNotFoundException.
        /// </summary>
        public static string ConvertStringToIndianCurrency(decimal Amount, string CultureInfo, bool ShowRupeeSymbol = false)
        {
            if (ShowRupeeSymbol)
            {
                if (!string.IsNullOrWhiteSpace(CultureInfo))
                {
                    // Only a "$" is stripped, so under an en-US culture 1234.5 comes back as
                    // "1,234.50". Other cultures keep their own symbol.
                    return Amount.ToString("C", new System.Globalization.CultureInfo(CultureInfo)).Replace("$", "");
                }
                else
                {
                    return Amount.ToString("C").Replace("$", "");
                }
            }
            else
            {
                return Amount.ToString();
            }
        }

        /// <summary>
        /// Returns the April 1st that opens the financial year containing the given date, as
        /// "yyyy-04-01". Both 15 Feb 2024 and 1 Apr 2023 give "2023-04-01".
        /// </summary>
        public static string GetFinancialYearBeginDate(object PayrollMonth)
        {
            DateTime dte = Convert.ToDateTime(PayrollMonth);
            if (dte.Month <= 3)
            {
                return (dte.Year - 1) + "-04-01";
            }
            else
            {
                return dte.Year + "-04-01";
            }

        }

        public static List<SelectListItem> LoadMonth_SelectList()
        {
             
            // Values are month numbers 1 to 12 as text, and texts are three-letter English
            // abbreviations.
            var list = new List<SelectListItem>
            {
                new SelectListItem { Value = "1", Text = "Jan" },
                new SelectListItem { Value = "2", Text = "Feb" },
                new SelectListItem { Value = "3", Text = "Mar" },
                new SelectListItem { Value = "4", Text = "Apr" },
                new SelectListItem { Value = "5", Text = "May" },
                new SelectListItem { Value = "6", Text = "Jun" },
                new SelectListItem { Value = "7", Text = "Jul" },
                new SelectListItem { Value = "8", Text = "Aug" },
                new SelectListItem { Value = "9", Text = "Sep" },
                new SelectListItem { Value = "10", Text = "Oct" },
                new SelectListItem { Value = "11", Text = "Nov" },
                new SelectListItem { Value = "12", Text = "Dec" },
            };

            return list;
        }

        /// <summary>
        /// Convert the StringBuilder to DataTable
        /// </summary>
        /// <param name="objStringBuilder">StringBuilder Object</param>
        /// <returns>Method Returns DataTable</returns>
        public static DataTable ConvertStringBuilderToDataTable(StringBuilder objStringBuilder)
        {
            DataTable dt = new DataTable();
            // Lines are split only on '\n'. Any '\r' from Windows line endings is removed later by
            // the Trim calls.
            string[] rows = objStringBuilder.ToString().Split('\n');

            // Split always returns at least one element, so this test always passes. An empty
            // builder yields a single column named "[]" and no rows.
            if (rows != null && rows.Length > 0)
            {
                //Add columns from 1st row. Column name should not have space.
                foreach (string cell in rows[0].Split(','))
                    dt.Columns.Add("[" + cell.Trim() + "]", typeof(string));
                //Add rows from second row.
                foreach (string row in rows.Skip(1))
                {
                    // Each field goes to the column at the same position. A line with more fields
                    // than columns makes the ItemArray assignment throw ArgumentException, while
                    // fewer leave the remaining columns empty. A trailing newline adds a last row
                    // whose first cell is an empty string.
                    string[] rw = row.Trim().Split(',');
                    DataRow dr = dt.NewRow();
                    dr.ItemArray = rw;
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }

        /// <summary>
        /// Convert the StringBuilder to DataTable
        /// </summary>
        /// <param name="objStringBuilder">StringBuilder Object</param>
        /// <returns>Method Returns DataTable</returns>
        public static DataTable ConvertStringBuilderToDataTable_GridView(StringBuilder objStringBuilder)
        {
            DataTable dt = new DataTable();
            string[] rows = objStringBuilder.ToString().Split('\n');

            if (rows != null && rows.Length > 0)
            {
                //Add columns from 1st row. Column name should not have space.
                string[] colSplit = rows[0].Split(',');
                // Columns are named Col0, Col1, and so on, as many as the first line has fields.
                // Header text is not used as a name, so duplicate or blank headers cannot clash.
                for (int i = 0; i < colSplit.Length; i++)
                {
                    string col = "Col" + i.ToString();
                    dt.Columns.Add(col, typeof(string));
                }
                //Add rows from second row.
                foreach (string row in rows)
                {
                    string[] rw = row.Trim().Split(',');
                    DataRow dr = dt.NewRow();
                    dr.ItemArray = rw;
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }

        /// <summary>
        /// Execute the Batfile to convert to XML file and Zip the XML file
        /// </summary>
        /// <param name="strBatFile">Batchfile to Execute</param>
        /// <param name="FVUJARFileDirectory">Set Working Directory for Batfile</param>
        /// <returns>Method Returns</returns>
        public static void RunBatFile(string strBatFile, string FVUJARFileDirectory)
        {
            // The process is started from the ProcessStartInfo below. This first instance is
            // replaced by the one Process.Start returns.
            Process process = new Process();
            ProcessStartInfo info = new ProcessStartInfo(strBatFile);
            info.CreateNoWindow = true;
            // UseShellExecute must be false for the output and error streams to be redirected.
            info.UseShellExecute = false;
            info.WorkingDirectory = FVUJARFileDirectory;
            //redirect your standard output
            info.RedirectStandardError = true;
            info.RedirectStandardOutput = true;
            process = Process.Start(info);
            // Both pipes are read as the job writes, else a full pipe blocks it; the wait ends
            // when the job does, at most after the 20 seconds it was given.
            process.BeginOutputReadLine();
            // No OutputDataReceived or ErrorDataReceived handler is attached, so the lines read
            // from both pipes are discarded.
            process.BeginErrorReadLine();

            // WaitForExit returns false if 20 seconds pass first. That result is ignored and the
            // child keeps running, so callers cannot tell a finished run from a timed-out one.
            process.WaitForExit(20000);
        }

        public static void KillAllJavaProcess()
        {
            // Looks up every process on the machine named "javaw", not only ones started by
            // RunBatFile. Kill needs the rights to end each of them.
            Process[] processes = Process.GetProcessesByName("javaw");
            foreach (Process p in processes)
                p.Kill();
        }

        public static string GetFinancialYearEndDate(object PayrollMonth)
        {
            // Returns the March 31st that closes the financial year containing the date. 10 Jan
            // 2024 gives "2024-03-31", while 10 May 2024 gives "2025-03-31".
            DateTime dte = Convert.ToDateTime(PayrollMonth);
            if (dte.Month <= 3)
            {
                return dte.Year + "-03-31";
            }
            else
            {
                return (dte.Year + 1) + "-03-31";
            }

        }

        public static DateTime GetFinancialYearEndDateByMonth_DateTime(string PayrollMonth)
        {
            // Same rule as GetFinancialYearEndDate, returned as a DateTime at midnight.
            // "yyyy-MM-dd" text parses the same under any culture.
            DateTime dte = Convert.ToDateTime(PayrollMonth);
            if (dte.Month <= 3)
            {
                return Convert.ToDateTime((dte.Year) + "-03-31");
            }
            else
            {
                return Convert.ToDateTime((dte.Year + 1) + "-03-31");
            }

        }

        public static string GetFinancialYearBeginDateByYear(object FinancialYear)
        {
            // The year is joined as text with no check, so 2023 gives "2023-04-01". Any object
            // whose ToString is not a year yields a string that is not a date.
            return FinancialYear + "-04-01";
        }

        public static DateTime GetFinancialYearBeginDateByYear_DateTime(object FinancialYear)
        {
            // Parses the joined text, so input that does not form a valid date throws
            // FormatException.
            return Convert.ToDateTime(FinancialYear + "-04-01");
        }

        public static int GetFinancialYearByPayrollMonth(DateTime PayrollMonth)
        {
            int FinancialYear = 0;
            // Same April to March rule as GetCurrentFinancialYear, applied to the given date
            // instead of today.
            if (PayrollMonth.Month <= 3)
            {
                FinancialYear = PayrollMonth.Year - 1;
            }
            else
            {
                FinancialYear = PayrollMonth.Year;
            }
            return FinancialYear;
        }

        public static string GetFinancialYearEndDateByYear(object FinancialYear)
        {
            return (Convert.ToInt16(FinancialYear) + 1) + "-03-01";
        }

        public static DateTime GetFinancialYearEndDate_DateTimeByYear(object FinancialYear)
        {
            return Convert.ToDateTime((Convert.ToInt16(FinancialYear) + 1) + "-03-01");
        }


        public static string GetFinancialYearEndYearDateByYear(object FinancialYear)
        {
            // Convert.ToInt16 accepts years up to 32767. For 2023 this gives "2024-03-31", the
            // last day of that financial year.
            return (Convert.ToInt16(FinancialYear) + 1) + "-03-31";
        }

        public static DateTime GetFinancialYearEndDate_DateTime(object FinancialYear)
        {
            // DateTime form of GetFinancialYearEndYearDateByYear: 2023 gives 31 Mar 2024.
            return Convert.ToDateTime((Convert.ToInt16(FinancialYear) + 1) + "-03-31");
        }


        public static string GetFinancialYear24QReturn(int FinancialYear)
        {
            // Joins the start year with the last two digits of the next year. 2023 becomes "2023"
            // + "24" = "202324".
            return FinancialYear.ToString() + (FinancialYear + 1).ToString().Remove(0, 2);
        }

        public static string GetAssesmentYear24QReturn(int FinancialYear)
        {
            // The assessment year is the one after the financial year, so 2023 gives "202425".
            FinancialYear = FinancialYear + 1;
            return FinancialYear.ToString() + (FinancialYear + 1).ToString().Remove(0, 2);
        }

        public static DataTable SortDataTable(DataTable dt, string colName, string direction)
        {
            // Setting Sort on the passed table's DefaultView persists on that table after the
            // call. ToTable then returns a new sorted copy. Direction is "ASC" or "DESC", and a
            // column name with spaces needs square brackets.
            dt.DefaultView.Sort = colName + " " + direction;
            return dt.DefaultView.ToTable();
        }

        /// <summary>
        /// Calculate the Different between 2 Dates
        /// </summary>
        /// <param name="objDateInterval">Date Interval [Day,Hour,Minute,Month,Second,Year]</param>
        /// <param name="Date1"></param>
        /// <param name="Date2"></param>
        /// <returns></returns>
        public static double DateDiff(DateInterval objDateInterval, DateTime Date1, DateTime Date2)
        {
            double dd = 0;
            // Subtracting Date1 from Date2 means the result is negative when Date2 is earlier.
            TimeSpan objTimeSpam = Date2 - Date1;
            switch (objDateInterval)
            {
                case DateInterval.Day:
                    dd = objTimeSpam.TotalDays;
                    break;
                case DateInterval.Hour:
                    dd = objTimeSpam.TotalHours;
                    break;
                case DateInterval.Minute:
                    dd = objTimeSpam.TotalMinutes;
                    break;
                case DateInterval.Month:
                    // Months here are 28-day blocks, not the 30-day blocks of the other DateDiff
                    // methods. 1 Jan to 1 Mar 2023 is 59 days, which gives about 2.107.
                    dd = objTimeSpam.TotalDays / 28;
                    break;
                case DateInterval.Second:
                    dd = objTimeSpam.TotalSeconds;
                    break;
                case DateInterval.Year:
                    // Uses the average Gregorian year length. A 365-day span gives about 0.9993.
                    dd = objTimeSpam.TotalDays / 365.2425;
                    break;
                // Any interval not handled above returns 0 rather than throwing.
                default:
                    dd = 0;
                    break;
            }
            return dd;
        }

        /// <summary>
        /// To Get the RegularExpression Validation Error Message
        /// </summary>
        /// <param name="objType">Class instance to Validate</param>
        /// <returns>Method Returns Error Messages seperated by SplitValue.Default Splitvalue is Comma</returns>
        public static string GetErrorResult(object objType)
        {
            string ErrorMessage = "";
            // No service provider or items are supplied, so validators that need them get nulls.
            ValidationContext context = new ValidationContext(objType, serviceProvider: null, items: null);
            List<ValidationResult> results = new List<ValidationResult>();

            // Passing true checks every validation attribute on every property, not only Required
            // ones.
            if (!Validator.TryValidateObject(objType, context, results, true))
            {
                foreach (ValidationResult result in results)
                {
                    // Each message is followed by a newline, so the text ends with one when there
                    // are errors. It stays empty when the object is valid.
                    ErrorMessage = ErrorMessage + result.ErrorMessage + System.Environment.NewLine;
                }
            }
            return ErrorMessage;
        }


        /// <summary>
        /// To Create a Excel File using OpenXML
        /// </summary>
        /// <param name="dt">Data to export as Excelfile</param>
        /// <returns>Method Returns Excel in MemoryStream</returns>
        public static byte[] ExportToCSVFileOpenXML(DataTable dt)
        {
            byte[] document = null;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // Despite the CSV name, the result is an .xlsx workbook with one sheet. The
                // package is built in memory and never touches disk.
                SpreadsheetDocument objSpreadsheetDocument = SpreadsheetDocument.Create(memoryStream, SpreadsheetDocumentType.Workbook);
                // One sheet: the column names in the first row, then a row of text for each row of dt.
                SheetData objSheetData = new SheetData(new Row(dt.Columns.Cast<DataColumn>().Select(dc => new Cell { DataType = CellValues.String, CellValue = new CellValue(dc.ColumnName) })));
                foreach (DataRow dr in dt.Rows)
                {
                    // Every value is written as a string cell. Numbers and dates arrive in Excel
                    // as text, and DBNull becomes an empty string through Convert.ToString.
                    objSheetData.AppendChild(new Row(dr.ItemArray.Select(value => new Cell { DataType = CellValues.String, CellValue = new CellValue(Convert.ToString(value)) })));
                }
                // The worksheet part must exist before the workbook's Sheet entry, because the
                // Sheet refers to it by the relationship id from GetIdOfPart.
                WorksheetPart objWorksheetPart = objSpreadsheetDocument.AddWorkbookPart().AddNewPart<WorksheetPart>();
                objWorksheetPart.Worksheet = new Worksheet(objSheetData);
                objSpreadsheetDocument.WorkbookPart.Workbook = new Workbook(new Sheets(new Sheet { Id = objSpreadsheetDocument.WorkbookPart.GetIdOfPart(objWorksheetPart), SheetId = 1, Name = "Sheet1" }));
                // Remember to always call Save when you are finished with the document.
                objSpreadsheetDocument.WorkbookPart.Workbook.Save();
                // Close writes the package parts into the stream. ToArray must come after it, or
                // the bytes would be an incomplete package. A MemoryStream still allows ToArray
                // after it is closed.
                objSpreadsheetDocument.Close();

                document = memoryStream.ToArray();
            }

            // Return the single byte array.
            return document;
        }

        /// <summary>
        /// Filter Pattern For km_datasource controller
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <param name="theOperator"></param>
        /// <param name="OperatedValue"></param>
        /// <returns></returns>
        public static string GetFilterDBOperator(string ColumnName, string theOperator, string OperatedValue)
        {
            // Doubling each single quote keeps a quote inside the value from ending the SQL string
            // literal: "O'Neil" becomes "O''Neil". A null value concatenates as nothing, giving an
            // empty literal such as Name=''.
            OperatedValue = OperatedValue == null ? null : OperatedValue.Replace("'", "''");
            // Operator names match exactly and case-sensitively, and each family accepts several
            // spellings used by grid filter widgets.
            switch (theOperator)
            {
                case "eq":
                case "==":
                case "isequalto":
                case "equals":
                case "equalto":
                case "equal":
                    // Every comparison quotes the value as a string literal, so whether the
                    // comparison is numeric or textual depends on how the database converts it
                    // against the column.
                    return ColumnName + "='" + OperatedValue + "'";

                case "!=":
                case "ne":
                case "notequals":
                case "neq":
                case "isnotequalto":
                case "notequalto":
                case "notequal":
                    return ColumnName + "<>'" + OperatedValue + "'";

                case "gt":
                case "greater":
                case "isgreaterthan":
                case "greaterthan":
                case ">":
                    return ColumnName + ">'" + OperatedValue + "'";

                case "ge":
                case ">=":
                case "gte":
                case "isgreaterthanorequalto":
                case "greaterthanequal":
                    return ColumnName + ">='" + OperatedValue + "'";

                case "lt":
                case "islessthan":
                case "lessthan":
                case "less":
                case "<":
                    return ColumnName + "<'" + OperatedValue + "'";

                case "le":
                case "<=":
                case "lte":
                case "lessthanequal":
                case "islessthanorequalto":
                    return ColumnName + "<='" + OperatedValue + "'";

                // "%" and "_" inside the value keep their LIKE wildcard meaning, because only
                // quotes are escaped.
                case "startswith":
                    return ColumnName + " like '" + OperatedValue + "%'";

                case "endswith":
                    return ColumnName + " like '%" + OperatedValue + "'";

                case "contains":
                    return ColumnName + " like '%" + OperatedValue + "%'";

                case "doesnotcontain":
                    return ColumnName + " not like '%" + OperatedValue + "%'";

                // An unknown operator yields an empty string rather than a condition. Callers
                // joining conditions must allow for empty parts.
                default:
                    return "";
            }
        }

        public static double ExcatDateDiff(DateInterval objDateInterval, DateTime Date1, DateTime Date2)
        {
            double dd = 0;
            TimeSpan objTimeSpam = Date2 - Date1;
            switch (objDateInterval)
            {
                case DateInterval.Day:
                    dd = objTimeSpam.TotalDays;
                    break;
                case DateInterval.Hour:
                    dd = objTimeSpam.TotalHours;
                    break;
                case DateInterval.Minute:
                    dd = objTimeSpam.TotalMinutes;
                    break;
                case DateInterval.Month:
                    // Months here are counted as 30-day blocks, unlike the 28-day blocks in the
                    // DateTime overload of DateDiff.
                    dd = objTimeSpam.TotalDays / 30;
                    break;
                case DateInterval.Second:
                    dd = objTimeSpam.TotalSeconds;
                    break;
                case DateInterval.Year:
                    // Years are counted as 365 days with no leap-day allowance, so a span of 366
                    // days gives about 1.0027.
                    dd = objTimeSpam.TotalDays / 365;
                    break;
                default:
                    dd = 0;
                    break;
            }
            return dd;
        }

        public static string ActualNumberToWord(int num)
        {
            // Zero and negatives are settled first, because the grouping below assumes a positive
            // value.
            if (num == 0)
                return "Zero";

            if (num < 0)
                return "Not supported";


            string Rupees = "";
            // Index k holds the word for k+1. Values 10 to 19 are here, so the teens need no tens
            // word.
            string[] strOnes = { "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten", "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
            string[] strTens = { "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };
            int nCrore = 0;
            int nLakh = 0;
            int nThousand = 0;
            int nHundred = 0;
            int nTen = 0;
            int nOne = 0;

            // Splits the number in Indian grouping: crore (10,000,000), lakh (100,000), thousand,
            // hundred, then the last two digits. 1234567 gives 0 crore, 12 lakh, 34 thousand, 5
            // hundred and 67.
            nCrore = (num / 10000000); num -= nCrore * 10000000;
            nLakh = (num / 100000); num -= nLakh * 100000;
            nThousand = (num / 1000); num -= nThousand * 1000;
            nHundred = (num / 100); num -= nHundred * 100;
            // Only remainders of 20 and above are split into tens and ones. 1 to 19 stay whole and
            // are looked up directly in strOnes.
            if (num > 19)
            {
                nTen = (num / 10); num -= nTen * 10;
            }
            nOne = num;

            if (nCrore > 0)
            {
                // Group counts above 19 are spelled by recursion. The recursive text already ends
                // in a space, so the unit follows with no extra space. A count of 34 thousand
                // gives "Thirty Four Thousand ".
                if (nCrore > 19)
                    Rupees += ActualNumberToWord(nCrore) + "Crore ";
                else
                    Rupees += strOnes[nCrore - 1] + " Crore ";
            }
            if (nLakh > 0)
            {
                if (nLakh > 19)
                    Rupees += ActualNumberToWord(nLakh) + "Lakh ";
                else
                    Rupees += strOnes[nLakh - 1] + " Lakh ";
            }
            if (nThousand > 0)
            {
                if (nThousand > 19)
                    Rupees += ActualNumberToWord(nThousand) + "Thousand ";
                else
                    Rupees += strOnes[nThousand - 1] + " Thousand ";
            }
            if (nHundred > 0)
            {
                Rupees += strOnes[nHundred - 1] + " Hundred ";

            }
            if (nTen > 0)
            {
                // nTen is 2 to 9 here, so subtracting 2 maps twenty through ninety onto strTens[0]
                // to strTens[7].
                Rupees += strTens[nTen - 2] + " ";
            }
            if (nOne > 0)
            {
                Rupees += strOnes[nOne - 1] + " ";
            }
            // Every word is followed by a space, so the result ends in one. 1234567 gives "Twelve
            // Lakh Thirty Four Thousand Five Hundred Sixty Seven ".
            return Rupees;

        }

        public static string NumberToWord(int num)
        {
            // Zero gives "Zero only", and a negative gives "Not supported only".
            return ActualNumberToWord(num) + " only";
        }

        /// <summary>
        /// Calculate the Different between 2 Dates
        /// </summary>
        /// <param name="objDateInterval">Date Interval [Day,Hour,Minute,Month,Second,Year]</param>
        /// <param name="Date1">pass as string</param>
        /// <param name="Date2">pass as string</param>
        /// <returns></returns>
        public static double DateDiff(DateInterval objDateInterval, string Date1, string Date2)
        {
            double dd = 0;
            // Both strings are parsed with the current culture's date rules. Text that does not
            // parse throws FormatException.
            TimeSpan objTimeSpam = Convert.ToDateTime(Date2) - Convert.ToDateTime(Date1);
            switch (objDateInterval)
            {
                case DateInterval.Day:
                    dd = objTimeSpam.TotalDays;
                    break;
                case DateInterval.Hour:
                    dd = objTimeSpam.TotalHours;
                    break;
                case DateInterval.Minute:
                    dd = objTimeSpam.TotalMinutes;
                    break;
                case DateInterval.Month:
                    dd = objTimeSpam.TotalDays / 30;
                    break;
                case DateInterval.Second:
                    dd = objTimeSpam.TotalSeconds;
                    break;
                case DateInterval.Year:
                    dd = objTimeSpam.TotalDays / 365;
                    break;
                default:
                    dd = 0;
                    break;
            }
            return dd;
        }

        public static int DateDiff_int(DateInterval objDateInterval, string Date1, string Date2)
        {
            double dd = 0;
            TimeSpan objTimeSpam = Convert.ToDateTime(Date2) - Convert.ToDateTime(Date1);
            switch (objDateInterval)
            {
                case DateInterval.Day:
                    dd = objTimeSpam.TotalDays;
                    break;
                case DateInterval.Hour:
                    dd = objTimeSpam.TotalHours;
                    break;
                case DateInterval.Minute:
                    dd = objTimeSpam.TotalMinutes;
                    break;
                case DateInterval.Month:
                    dd = objTimeSpam.TotalDays / 30;
                    break;
                case DateInterval.Second:
                    dd = objTimeSpam.TotalSeconds;
                    break;
                case DateInterval.Year:
                    dd = objTimeSpam.TotalDays / 365;
                    break;
                default:
                    dd = 0;
                    break;
            }
            // Convert.ToInt16 rounds halves to even and throws OverflowException outside -32768 to
            // 32767. Second counts overflow beyond about nine hours, and minute counts beyond
            // about 22 days.
            return Convert.ToInt16(dd);
        }

        public static int DateDiff_int(DateInterval objDateInterval, DateTime Date1, DateTime Date2)
        {
            double dd = 0;
            TimeSpan objTimeSpam = Date2 - Date1;
            switch (objDateInterval)
            {
                case DateInterval.Day:
                    dd = objTimeSpam.TotalDays;
                    break;
                case DateInterval.Hour:
                    dd = objTimeSpam.TotalHours;
                    break;
                case DateInterval.Minute:
                    dd = objTimeSpam.TotalMinutes;
                    break;
                case DateInterval.Month:
                    dd = objTimeSpam.TotalDays / 30;
                    break;
                case DateInterval.Second:
                    dd = objTimeSpam.TotalSeconds;
                    break;
                case DateInterval.Year:
                    dd = objTimeSpam.TotalDays / 365;
                    break;
                default:
                    dd = 0;
                    break;
            }
            // Rounds to the nearest whole number, with halves to even, so 2.5 days gives 2 and 3.5
            // gives 4.
            return Convert.ToInt32(dd);
        }

        // Age in completed years on the last day of Month's month.
        public static int AgeAtMonthEnd(DateTime DOB, DateTime Month)
        {
            // The age is measured on the last day of Month's month, whatever day Month itself
            // holds.
            DateTime AgeDate = new DateTime(Month.Year, Month.Month, DateTime.DaysInMonth(Month.Year, Month.Month));
            int Age = AgeDate.Year - DOB.Year;
            // If the birthday has not yet come by AgeDate, one year is taken off. DOB 1 Jul 2000
            // with Month June 2024: AgeDate is 30 Jun 2024 and Age starts at 24. 30 Jun 2024 minus
            // 24 years is 30 Jun 2000, and 1 Jul 2000 is later, so the result is 23.
            if (DOB.Date > AgeDate.AddYears(-Age)) Age--;
            return Age;
        }

        public static long DateDiff_Long(DateInterval objDateInterval, DateTime Date1, DateTime Date2)
        {
            double dd = 0;
            TimeSpan objTimeSpam = Date2 - Date1;
            switch (objDateInterval)
            {
                case DateInterval.Day:
                    dd = objTimeSpam.TotalDays;
                    break;
                case DateInterval.Hour:
                    dd = objTimeSpam.TotalHours;
                    break;
                case DateInterval.Minute:
                    dd = objTimeSpam.TotalMinutes;
                    break;
                case DateInterval.Month:
                    dd = objTimeSpam.TotalDays / 30;
                    break;
                case DateInterval.Second:
                    dd = objTimeSpam.TotalSeconds;
                    break;
                case DateInterval.Year:
                    dd = objTimeSpam.TotalDays / 365;
                    break;
                default:
                    dd = 0;
                    break;
            }
            // Same intervals as the string DateDiff overloads, rounded to the nearest long with
            // halves to even.
            return Convert.ToInt64(dd);
        }

        public static string Encrypt(string strEncrypt)
        {
            // Triple DES in ECB mode with PKCS7 padding and a fixed key in code. Decrypt uses the
            // same settings, so the two reverse each other. The Key setter throws unless the bytes
            // are a length Triple DES accepts.
            System.Security.Cryptography.TripleDESCryptoServiceProvider tdsp = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
            tdsp.Mode = System.Security.Cryptography.CipherMode.ECB;
            tdsp.Key = System.Text.Encoding.ASCII.GetBytes("PLACEHOLDER_KEY1");
            tdsp.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
            System.Security.Cryptography.ICryptoTransform ict = tdsp.CreateEncryptor();
            // Plain text is turned into bytes as ASCII, so characters outside ASCII become '?'
            // before encryption.
            byte[] pt = System.Text.Encoding.ASCII.GetBytes(strEncrypt);
            // The cipher bytes are returned as Base64 text so they can be stored or passed as a
            // string.
            return Convert.ToBase64String(ict.TransformFinalBlock(pt, 0, pt.Length));
        }

        public static string Decrypt(string strDecrypt)
        {
            // Blank or whitespace-only input returns an empty string without decrypting. Null
            // input throws at Trim.
            if (strDecrypt.Trim() == "")
            {
                return "";
            }
            System.Security.Cryptography.TripleDESCryptoServiceProvider tdsp = new System.Security.Cryptography.TripleDESCryptoServiceProvider();
            tdsp.Mode = System.Security.Cryptography.CipherMode.ECB;
            tdsp.Key = System.Text.Encoding.ASCII.GetBytes("PLACEHOLDER_KEY1");
            tdsp.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
            System.Security.Cryptography.ICryptoTransform ict = tdsp.CreateDecryptor();
            // A '+' in Base64 text turns into a space when it passes through URL form decoding,
            // and this turns such spaces back. Text that is still not Base64 throws
            // FormatException.
            byte[] pt = Convert.FromBase64String(strDecrypt.Replace(" ", "+"));
            // A wrong key or damaged cipher text makes TransformFinalBlock throw
            // CryptographicException when it checks the padding.
            return System.Text.Encoding.UTF8.GetString(ict.TransformFinalBlock(pt, 0, pt.Length));
        }

        public static IEnumerable<T> GetEnumValuesFor<T>()
        {
            // Values come back in the order Enum.GetValues gives them, sorted by their underlying
            // value. A T that is not an enum throws ArgumentException.
            return Enum.GetValues(typeof(T)).Cast<T>();
        }

        public static SelectList ToSelectList<TEnum>(string enumObj)
        {
            return new SelectList(from TEnum e in Enum.GetValues(typeof(TEnum))
                                  select new
                                  {
                                      // Unboxing the parsed value to int works only for int-backed
                                      // enums; other underlying types throw InvalidCastException.
                                      // Id is the number and Name is the member name.
                                      Id = ((int)Enum.Parse(typeof(TEnum), e.ToString())),
                                      Name = e.ToString()
                                  }, "Id", "Name", enumObj);
        }

        public static List<T> ConvertDataTable<T>(DataTable dt)
        {
            List<T> data = new List<T>();
            // Builds one object of T per row, in row order. An empty table gives an empty list.
            foreach (DataRow row in dt.Rows)
            {
                T item = GetItem<T>(row);
                data.Add(item);
            }
            return data;
        }

        private static T GetItem<T>(DataRow dr)
        {
            Type temp = typeof(T);
            // T needs a public parameterless constructor, or CreateInstance throws.
            T obj = Activator.CreateInstance<T>();
            foreach (DataColumn col in dr.Table.Columns)
            {
                foreach (PropertyInfo pro in temp.GetProperties())
                {
                    // Column and property names must match exactly, including case. Columns with
                    // no property are ignored, and properties with no column keep their default
                    // value.
                    if (pro.Name == col.ColumnName)
                    {
                        // DBNull checks come before the plain conversions for each type, because
                        // Convert.ToDateTime, ToSingle, ToInt32 and the others throw on DBNull. A
                        // null DateTime becomes 1 Jan 1900, and null numbers and bools become zero
                        // or false.
                        if (pro.PropertyType == typeof(DateTime) && dr[col.ColumnName] == DBNull.Value)
                        {
                            pro.SetValue(obj, Convert.ToDateTime("1900-01-01"), null);
                        }
                        else if (pro.PropertyType == typeof(float) && dr[col.ColumnName] == DBNull.Value)
                        {
                            pro.SetValue(obj, 0, null);
                        }
                        else if (pro.PropertyType == typeof(DateTime))
                        {
                            pro.SetValue(obj, Convert.ToDateTime(dr[col.ColumnName]), null);
                        }
                        else if (pro.PropertyType == typeof(float))
                        {
                            pro.SetValue(obj, Convert.ToSingle(dr[col.ColumnName]), null);
                        }
                        else if (pro.PropertyType == typeof(int) && dr[col.ColumnName] == DBNull.Value)
                        {
                            pro.SetValue(obj, 0, null);
                        }
                        else if (pro.PropertyType == typeof(int))
                        {
                            // Bit columns can arrive as "True" or "False" text, which become 1 and
                            // 0 for int properties before any numeric conversion is tried.
                            object val = dr[col.ColumnName];
                            if (val.ToString().ToLower() == "true")
                                pro.SetValue(obj, 1, null);
                            else if (val.ToString().ToLower() == "false")
                                pro.SetValue(obj, 0, null);
                            else
                                pro.SetValue(obj, Convert.ToInt32(dr[col.ColumnName]), null);
                        }
                        else if (pro.PropertyType == typeof(bool) && dr[col.ColumnName] == DBNull.Value)
                        {
                            pro.SetValue(obj, false, null);
                        }
                        else if (pro.PropertyType == typeof(bool))
                        {
                            pro.SetValue(obj, Convert.ToBoolean(dr[col.ColumnName]), null);
                        }
                        else if (pro.PropertyType == typeof(decimal) && dr[col.ColumnName] == DBNull.Value)
                        {
                            pro.SetValue(obj, Convert.ToDecimal(0), null);
                        }
                        else if (pro.PropertyType == typeof(decimal))
                        {
                            pro.SetValue(obj, Convert.ToDecimal(dr[col.ColumnName]), null);
                        }
                        else if (pro.PropertyType == typeof(double) && dr[col.ColumnName] == DBNull.Value)
                        {
                            pro.SetValue(obj, 0, null);
                        }
                        else if (dr[col.ColumnName] == DBNull.Value && pro.PropertyType == typeof(long))
                        {
                            pro.SetValue(obj, 0, null);
                        }
                        else if (pro.PropertyType == typeof(DateTime?) && dr[col.ColumnName] == DBNull.Value)
                        {
                            // A nullable DateTime property keeps null for a database null, instead
                            // of the 1900 date used for the non-nullable type.
                            pro.SetValue(obj, null, null);
                        }
                        else if (dr[col.ColumnName] == DBNull.Value)
                        {
                            pro.SetValue(obj, "", null);
                        }
                        else if (pro.PropertyType == typeof(double))
                        {
                            pro.SetValue(obj, Convert.ToDouble(dr[col.ColumnName]), null);
                        }
                        else if (pro.PropertyType == typeof(string) && col.DataType == typeof(DateTime))
                        {
                            // A DateTime column read into a string property is formatted as
                            // "dd-MMM-yyyy", such as "05-Mar-2024".
                            pro.SetValue(obj, Convert.ToDateTime(dr[col.ColumnName]).ToString("dd-MMM-yyyy"), null);
                        }
                        else if (pro.PropertyType == typeof(string) && col.DataType == typeof(Int32))
                        {
                            pro.SetValue(obj, Convert.ToString(dr[col.ColumnName]), null);
                        }
                        else if (pro.PropertyType == typeof(string) && col.DataType == typeof(double))
                        {
                            pro.SetValue(obj, Convert.ToString(dr[col.ColumnName]), null);
                        }
                        else if (pro.PropertyType == typeof(string) && col.DataType == typeof(long))
                        {
                            pro.SetValue(obj, Convert.ToString(dr[col.ColumnName]), null);
                        }
                        else if (pro.PropertyType == typeof(string) && col.DataType == typeof(decimal))
                        {
                            pro.SetValue(obj, Convert.ToString(dr[col.ColumnName]), null);
                        }
                        else
                        {
                            // Anything else is assigned as stored. SetValue throws
                            // ArgumentException if the column's type does not fit the property.
                            pro.SetValue(obj, dr[col.ColumnName], null);
                        }
                    }
                }
            }
            return obj;
        }

        public static DataTable ConvertToDataTable<T>(IList<T> data)
        {
            PropertyDescriptorCollection props =
                TypeDescriptor.GetProperties(typeof(T));
            DataTable table = new DataTable();
            for (int i = 0; i < props.Count; i++)
            {
                PropertyDescriptor prop = props[i];
                // DataColumn cannot hold Nullable types, so an int? property becomes an int
                // column, and null values are stored as DBNull below.
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);
            }
            foreach (T item in data)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor prop in props)
                {
                    // Null property values become DBNull.Value, because a DataRow cell cannot hold
                    // a C# null.
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;
                }
                table.Rows.Add(row);
            }
            return table;
        }

        public static List<SelectListItem> LoadExcelHeaderList_SelectList()
        {
            // Offers fifteen header slots and then seven footer slots for an Excel layout choice.
            var list = new List<SelectListItem>
            {
                new SelectListItem { Value = "header1", Text = "header1" },
                new SelectListItem { Value = "header2", Text = "header2" },
                new SelectListItem { Value = "header3", Text = "header3" },
                new SelectListItem { Value = "header4", Text = "header4" },
                new SelectListItem { Value = "header5", Text = "header5" },
                new SelectListItem { Value = "header6", Text = "header6" },
                new SelectListItem { Value = "header7", Text = "header7" },
                new SelectListItem { Value = "header8", Text = "header8" },
                new SelectListItem { Value = "header9", Text = "header9" },
                new SelectListItem { Value = "header10", Text = "header10" },
                new SelectListItem { Value = "header11", Text = "header11" },
                new SelectListItem { Value = "header12", Text = "header12" },
                new SelectListItem { Value = "header13", Text = "header13" },
                new SelectListItem { Value = "header14", Text = "header14" },
                new SelectListItem { Value = "header15", Text = "header15" },
                new SelectListItem { Value = "Footer7", Text = "Footer1" },
                new SelectListItem { Value = "Footer6", Text = "Footer2" },
                new SelectListItem { Value = "Footer5", Text = "Footer3" },
                new SelectListItem { Value = "Footer4", Text = "Footer4" },
                new SelectListItem { Value = "Footer3", Text = "Footer5" },
                new SelectListItem { Value = "Footer2", Text = "Footer6" },
                new SelectListItem { Value = "Footer1", Text = "Footer7" }
            };
            return list;
        }

        public static List<SelectListItem> GetSelectedListItem(List<SelectListItem> objItem, string ItemValue)
        {
            // Items are changed in place and the same list is returned. Every item whose Value
            // equals ItemValue is marked, and earlier selections are left as they were.
            foreach (SelectListItem item in objItem)
            {
                if (item.Value == ItemValue)
                {
                    item.Selected = true;
                }
            }
            return objItem;
        }

        public static List<SelectListItem> LoadExcelTextAlignList_SelectList()
        {
            var list = new List<SelectListItem>
            {
                new SelectListItem { Value = "left", Text = "left" },
                new SelectListItem { Value = "right", Text = "right" },
                new SelectListItem { Value = "center", Text = "center" }
            };
            return list;
        }

        public static List<SelectListItem> LoadExcelCellColorList_SelectList()
        {
            // "None" carries an empty value. The others are hex RGB colours as text.
            var list = new List<SelectListItem>
            {
                new SelectListItem { Value = "", Text = "None" },
                new SelectListItem { Value = "#FF0000", Text = "Red" },
                new SelectListItem { Value = "#FFFF00", Text = "Yellow" },
                new SelectListItem { Value = "#00B050", Text = "Green" },
                new SelectListItem { Value = "#0070C0", Text = "Blue" },
                new SelectListItem { Value = "#000000", Text = "Black" }
            };
            return list;
        }

        public static List<SelectListItem> LoadModeOfCalculation_SelectList()
        {
            var list = new List<SelectListItem>
            {
                new SelectListItem { Value = "Monthly", Text = "Monthly" },
                new SelectListItem { Value = "Daily", Text = "Daily" },
                 };
            return list;
        }

        public static void BreakStringIntoStringandNumber(string OriginalCode, ref string StringCode, ref string NumericCode)
        {
            string input = OriginalCode;

            // Letters go to StringCode and digits to NumericCode, while other characters such as
            // '-' are dropped. "EMP-0042" adds "EMP" and "0042". Both are appended to whatever the
            // caller passed in, and leading zeros are kept.
            for (int i = 0; i < input.Length; i++)
            {
                char letter = input[i];
                if (Char.IsLetter(letter))
                    StringCode = StringCode + letter.ToString();
                if (Char.IsNumber(letter))
                    NumericCode = NumericCode + letter.ToString();
            }
        }

        public static double GetLeaveDays(string FromDate, string ToDate, string LeaveStatus)
        {
            if (LeaveStatus == "")
            {
                LeaveStatus = "0";
            }
            // The day count is inclusive of both ends and then weighted by the status factor. 1
            // Jan to 3 Jan 2024 is 2+1 = 3 days, and with "0.5" gives 1.5.
            return Convert.ToDouble((CommonFunction.DateDiff_int(DateInterval.Day, FromDate, ToDate) + 1) * Convert.ToDouble(LeaveStatus));
        }
        public static bool IsValidDateTime(string DateTime)
        {
            try
            {
                Convert.ToDateTime(DateTime);
                // Parsing uses the current culture. A null string converts to DateTime.MinValue,
                // which the check below rejects.
                System.DateTime CoverteredDate = Convert.ToDateTime(DateTime);
                var minSqlDate = SqlDateTime.MinValue;
                // Dates before SqlDateTime.MinValue (1 January 1753) are refused, because a SQL
                // Server datetime column cannot store them.
                if (CoverteredDate < minSqlDate.Value)
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool IsValidDateTimeFormat(string Format)
        {
            List<string> FormatTypes = new List<string>();
            FormatTypes = new List<string> { "dd-MM-yyyy", "MM-dd-yyyy", "dd-MM-yy", "MM-dd-yy", "dd-MMM-yyyy", "MMM-dd-yyyy", "dd-MMM-yy", "MMM-dd-yy", "dd-MMM-yyyy HH mm", "dd-MMM-yyyy HH mm tt", "dd-MMM-yyyy hh mm tt", "MM-dd-yyyy HH mm", "MM-dd-yyyy HH mm tt", "MM-dd-yyyy hh mm tt", "dd-MM-yy HH mm", "dd-MM-yy HH mm tt", "dd-MM-yy hh mm tt", "MM-dd-yy HH mm", "MM-dd-yy HH mm tt", "MM-dd-yy hh mm tt", "yyyyMMddHHmm ", "yyyyMMddHHmmss","yyyyMMdd" };

            // Membership is exact and case-sensitive, so only format strings written exactly as in
            // the list pass.
            if (FormatTypes.Contains(Format))
            {
                return true;
            }
            return false;
        }

        public static bool IsValidNumeric(string NumericValue)
        {
            try
            {
                // Only whole numbers in the long range pass. "12.5" and "99999999999999999999"
                // both fail, while a null string converts to 0 and passes.
                Convert.ToInt64(NumericValue);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        public static bool SendMail(string FromMailId, string SMTPHost, string Port, bool EnableSSL, string SMTPUserName, string SMTPPassword, string toMailId, string Subject, string BodyContent)
        {
            // Mail is always sent as plain text, because this flag is never set to true.
            bool IsBodyHTML = false;

            try
            {
                MailMessage msg = new MailMessage(FromMailId, toMailId, Subject, BodyContent);
                msg.IsBodyHtml = IsBodyHTML;
                // Convert.ToInt16 throws on an empty, non-numeric or out-of-range port such as
                // 40000. The catch below turns that into a false result.
                SmtpClient client = new SmtpClient(SMTPHost, Convert.ToInt16(Port));
                // A port of "0" swaps in a client built from the host alone, which falls back to
                // the client's default port.
                if (Convert.ToInt16(Port) == 0)
                {
                    client = new SmtpClient(SMTPHost);
                }
                client.EnableSsl = EnableSSL;
                client.Credentials = new NetworkCredential(SMTPUserName, SMTPPassword);

                // Send blocks until the server accepts or rejects the message.
                client.Send(msg);
                return true;
            }
            catch (Exception)
            {
                // Every failure, from parsing to delivery, is reported only as false, and the
                // exception is discarded.
                return false;
            }
        }
      

        /// <summary>
        /// To Read XLS Excel file and get Data as DataTable - Using OLEDB 4.0
        /// </summary>
        /// <param name="FilePath">Excel file Path</param>
        /// <returns>DataTable</returns>
        public static DataTable ReadXLSFile_DataTable(string FilePath,bool IsCloudApp)
        {
            // The Jet provider reads .xls files. HDR=Yes takes the first row as column names, and
            // IMEX sets how mixed-type columns are read. Cloud hosts use the ACE provider, which
            // also reads newer formats.
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=2\"";
            if (IsCloudApp)
            {
                // Microsoft Access 2010 Data Base Engine - Download the 64 bit driver
                connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FilePath + ";Extended Properties=Excel 12.0;";
            }

            OleDbConnection con = new OleDbConnection(connectionString);
            try
            {
                con.Open();
            }
            catch (Exception ex)
            {
                throw ex;
            }

            DataTable dbSchema = new DataTable();
            DataSet ds = new DataSet();
            // Each sheet and named range shows up as a row of the OLE DB tables schema. Only the
            // first entry is read, and a workbook with none makes Rows[0] throw.
            dbSchema = con.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
            OleDbConnection excelConnection = new OleDbConnection(connectionString);
            // The adapter gets a second connection and opens and closes it itself during Fill. The
            // first connection serves only for the schema query.
            using (OleDbDataAdapter cmd = new OleDbDataAdapter(
            string.Format("Select * from [{0}]", dbSchema.Rows[0]["TABLE_NAME"]), excelConnection))
            {
                cmd.Fill(ds);
            }
            con.Close();
            // The single filled table is the first sheet or range found, with columns named from
            // its first row.
            return ds.Tables[0];

        }

        /// <summary>
        /// To Read XLS Excel file and get Data as DataSet - Using OLEDB 4.0
        /// </summary>
        /// <param name="FilePath">Excel file Path</param>
        /// <returns>DataSet</returns>
        public static DataSet ReadXLSFile_DataSet(string FilePath,bool IsCloudApp)
        {

            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + FilePath + ";Extended Properties=\"Excel 8.0;HDR=Yes;IMEX=2\"";
            if (IsCloudApp)
            {
                // Microsoft Access 2010 Data Base Engine - Download the 64 bit driver
                connectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source=" + FilePath + ";Extended Properties=Excel 12.0;";
            }

            OleDbConnection con = new OleDbConnection(connectionString);
            DataSet ds = new DataSet();
            try
            {
                con.Open();
                DataTable tensource = con.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                // One DataTable is added per schema entry, in the order the schema lists them.
                // Fill reuses the already open connection and leaves it open.
                foreach (DataRow row in tensource.Rows)
                {
                    DataTable dt = new DataTable();
                    using (OleDbDataAdapter cmd = new OleDbDataAdapter(
                  string.Format("Select * from [{0}]", row["TABLE_NAME"]),
                  con))
                    {
                        cmd.Fill(dt);
                    }
                    ds.Tables.Add(dt);
                    dt.Dispose();
                }
                tensource.Dispose();
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The connection is closed whether reading succeeds or throws.
                con.Close();
            }
        }

        /// <summary>
        /// Read XLSX Excel file and get Data as DataTable - Using OpenXmlPackaging
        /// </summary>
        /// <param name="FilePath">Excel file Path</param>
        /// <returns>DataTable</returns>
        public static DataTable ReadXLSXFile_DataTable(string FilePath)
        {
            DataTable objDataTable = new DataTable();
            try
            {
                using (SpreadsheetDocument objSpreadsheetDocument = SpreadsheetDocument.Open(FilePath, false))
                {
                    // Only the first sheet in workbook order is read.
                    Sheet mysheet = objSpreadsheetDocument.WorkbookPart.Workbook.Sheets.GetFirstChild<Sheet>();
                    Worksheet mysheetdata = ((WorksheetPart)(objSpreadsheetDocument.WorkbookPart.GetPartById(mysheet.Id))).Worksheet;

                    foreach (Row row in mysheetdata.GetFirstChild<SheetData>().Descendants<Row>())
                    {

                        // Rows with no text at all are skipped, so blank rows inside the data do
                        // not become empty DataRows.
                        if (!string.IsNullOrWhiteSpace(row.InnerText))
                        {
                            // Columns come only from the row numbered 1. If that row is blank or
                            // missing, no columns are made, and the first data value then fails to
                            // find its column. Duplicate header texts make Columns.Add throw
                            // DuplicateNameException.
                            if (row.RowIndex == 1)
                            {
                                foreach (Cell cell in row.Descendants<Cell>())
                                {
                                    objDataTable.Columns.Add(GetValue(objSpreadsheetDocument, cell), typeof(string));
                                }
                            }
                            else
                            {
                                DataRow dr = objDataTable.NewRow();
                                for (int j = 0; j < row.Descendants<Cell>().Count(); j++)
                                {
                                    var cell = row.Descendants<Cell>().ElementAt(j);
                                    // Empty cells are often left out of the sheet XML, so a cell's
                                    // position in the row is not its column. The index is taken
                                    // from its reference instead: cells A2 and C2 go to columns 0
                                    // and 2.
                                    int actualCellIndex = CellReferenceToIndex(cell);
                                    // Cells with no stored value leave their column as DBNull.
                                    if (cell.CellValue != null)
                                        dr[actualCellIndex] = GetValue(objSpreadsheetDocument, cell);
                                }
                                objDataTable.Rows.Add(dr);
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // The message is appended to ErrorOpenXML.txt in the application's base folder
                // before rethrowing. A failure to write that file replaces the original exception.
                System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "ErrorOpenXML.txt", Ex.Message + Environment.NewLine);
                throw Ex;
            }
            return objDataTable;
        }

        /// <summary>
        /// Read XLSX Excel file and get Data as DataSet - Using OpenXmlPackaging
        /// </summary>
        /// <param name="FilePath">Excel file Path</param>
        /// <returns>DataTable</returns>
        public static DataSet ReadXLSXFile_DataSet(string FilePath)
        {
            DataSet objDataSet = new DataSet();
            try
            {
                using (SpreadsheetDocument objSpreadsheetDocument = SpreadsheetDocument.Open(FilePath, false))
                {

                    int SheetIndex = 0;
                    // Sheets are read in workbook order, and each gives one DataTable, using the
                    // same rules as ReadXLSXFile_DataTable.
                    foreach (OpenXmlElement mysheetElement in ((OpenXmlElement)objSpreadsheetDocument.WorkbookPart.Workbook.Sheets))
                    {
                        Sheet mysheet = (Sheet)mysheetElement;

                        Worksheet mysheetdata = ((WorksheetPart)(objSpreadsheetDocument.WorkbookPart.GetPartById(mysheet.Id))).Worksheet;

                        DataTable objDataTable = new DataTable();
                        foreach (Row row in mysheetdata.GetFirstChild<SheetData>().Descendants<Row>())
                        {

                            if (!string.IsNullOrWhiteSpace(row.InnerText))
                            {
                                if (row.RowIndex == 1)
                                {
                                    foreach (Cell cell in row.Descendants<Cell>())
                                    {
                                        objDataTable.Columns.Add(GetValue(objSpreadsheetDocument, cell), typeof(string));
                                    }
                                }
                                else
                                {
                                    DataRow dr = objDataTable.NewRow();
                                    for (int j = 0; j < row.Descendants<Cell>().Count(); j++)
                                    {
                                        var cell = row.Descendants<Cell>().ElementAt(j);
                                        int actualCellIndex = CellReferenceToIndex(cell);
                                        if (cell.CellValue != null)
                                            dr[actualCellIndex] = GetValue(objSpreadsheetDocument, cell);
                                    }
                                    objDataTable.Rows.Add(dr);
                                }
                            }
                        }
                        // Every sheet adds a table, even one whose rows were all blank, so table
                        // positions match sheet positions.
                        objDataSet.Tables.Add(objDataTable);
                        SheetIndex = SheetIndex + 1;
                    }


                }
            }
            catch (Exception Ex)
            {
                System.IO.File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "ErrorOpenXML.txt", Ex.Message + Environment.NewLine);
                throw Ex;
            }
            return objDataSet;
        }

        private static int CellReferenceToIndex(Cell cell)
        {
            int index = -1;
            string reference = cell.CellReference.ToString().ToUpper();
            // Removes row digits and any '-', leaving only the column letters. "AB12" becomes
            // "AB".
            reference = System.Text.RegularExpressions.Regex.Replace(reference, @"[\d-]", string.Empty);

            foreach (char ch in reference)
            {
                if (Char.IsLetter(ch))
                {
                    int value = (int)ch - (int)'A';
                    // Reads the letters as a base-26 number starting from -1, giving a zero-based
                    // index. "C": (-1+1)*26+2 = 2. "AB": A gives 0, then (0+1)*26+1 = 27.
                    index = ((index + 1) * 26) + value;
                }
                else
                {
                    // Any character that is not a letter stops the scan and returns the index
                    // built so far.
                    return index;
                }
            }
            return index;
        }

        private static string GetValue(SpreadsheetDocument objSpreadsheetDocument, Cell objCell)
        {
            // Cells with no value element yield an empty string. That includes inline-string
            // cells, whose text is not kept in CellValue.
            string strRetVal = objCell.CellValue == null ? "" : objCell.CellValue.InnerText;
            if ((objCell.DataType != null) && (objCell.DataType.Value == CellValues.SharedString))
            {
                // Shared-string cells store an index into the workbook's shared string table. The
                // text at that index is returned instead of the number.
                return objSpreadsheetDocument.WorkbookPart.SharedStringTablePart.SharedStringTable.ChildElements.GetItem(int.Parse(strRetVal)).InnerText;
            }
            else
            {
                // All other cells return their stored text as is. Numbers come back in invariant
                // form, and dates as their serial number, not as formatted text.
                return strRetVal;
            }
        }

    }
}
