using System.Data;
using System.IO;
using ClosedXML.Excel;
using Xunit;

namespace Tests.TorroTec
{
    /// <summary>Helpers of the payroll library's CommonFunction.</summary>
    public class CommonFunctionTests
    {
        /// <summary>
        /// A table of one employee exported as a workbook opens with the column names in the
        /// first row and the employee's code and name in the second.
        /// </summary>
        [Fact]
        public void ExportedTableOpensAsAWorkbookWithItsRows()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("EmployeeCode");
            dt.Columns.Add("EmployeeName");
            dt.Rows.Add("E001", "Asha Patil");

            byte[] document = global::TorroTec.CommonFunction.ExportToCSVFileOpenXML(dt);

            using (XLWorkbook wb = new XLWorkbook(new MemoryStream(document)))
            {
                IXLWorksheet ws = wb.Worksheet(1);
                Assert.Equal(new[] { "EmployeeCode", "EmployeeName", "E001", "Asha Patil" }, new[] { ws.Cell(1, 1).GetString(), ws.Cell(1, 2).GetString(), ws.Cell(2, 1).GetString(), ws.Cell(2, 2).GetString() });
            }
        }

        /// <summary>
        /// A sheet of 54 columns (A to BB) read back: the cells of AA and BA land in columns 27
        /// and 53 of the table, each under its own heading.
        /// </summary>
        [Fact]
        public void CellsBeyondColumnZLandInTheirOwnColumns()
        {
            string FilePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xlsx");
            using (XLWorkbook wb = new XLWorkbook())
            {
                IXLWorksheet ws = wb.AddWorksheet("Balance");
                for (int Column = 1; Column <= 54; Column++)
                {
                    ws.Cell(1, Column).Value = "Leave" + Column;
                }
                ws.Cell("AA2").Value = "aa";
                ws.Cell("BA2").Value = "ba";
                wb.SaveAs(FilePath);
            }

            DataTable dt = global::TorroTec.CommonFunction.ReadXLSXFile_DataTable(FilePath);

            Assert.Equal(new[] { "aa", "ba" }, new[] { dt.Rows[0]["Leave27"].ToString(), dt.Rows[0]["Leave53"].ToString() });
        }

        /// <summary>
        /// A batch job that writes much output (here 256 KB) runs to its end: the file it
        /// writes last is there when RunBatFile returns.
        /// </summary>
        [Fact]
        public void BatchJobWithMuchOutputRunsToItsEnd()
        {
            string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Folder);
            string BatFile = Path.Combine(Folder, "fvu.sh");
            File.WriteAllText(BatFile, "#!/bin/sh\nhead -c 262144 /dev/zero\nhead -c 262144 /dev/zero >&2\necho done > done.txt\n");
            System.Diagnostics.Process.Start("chmod", "+x " + BatFile).WaitForExit();

            global::TorroTec.CommonFunction.RunBatFile(BatFile, Folder);

            Assert.True(File.Exists(Path.Combine(Folder, "done.txt")));
        }
    }
}
