using System;
using System.Data;

using TorroTec.Models;

namespace TorroTec.DataAccessLayer
{
    /// <summary>
    /// Reads and writes employee education records together with the two lookup tables they refer
    /// to, Qualifications and QualificationArea. Every method builds its SQL by concatenating
    /// values into the text and passes it to the SmartOfficePayroll_ helpers it inherits. Only the
    /// by-id reads and the add, update and delete methods wrap their work in OpenConnection and
    /// CloseConnection.
    /// </summary>
    public class EducationManagement : DatabaseGlobal
    {
        /// <summary>
        /// Doubles each single quote so a value stays inside its quoted literal, for example O'Neil
        /// becomes O''Neil. Null is passed through as null, and concatenation turns it into an
        /// empty string, so the column receives '' rather than SQL NULL.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public void GetQualificationforFillEmployeeinGrid(ref DataTable objDataTable, int EmployeeId)
        {
            string strSQL = "";
            // The derived table yields one row per distinct Degree in Qualifications, and the
            // right join keeps every one of them. For example, with degrees BSc and MSc and an
            // employee who holds only a BSc, the result has two rows, and the MSc row's education
            // columns are all null. If an employee has several entries under one degree, that
            // degree appears once for each entry. Only the EmployeeEducationDetails columns are
            // selected, so the count column never reaches the grid.
            strSQL = "select EmployeeEducationDetails.* from EmployeeEducationDetails right join (select COUNT(Qualificationid)as id, Degree from Qualifications group by DEGREE) ss on EmployeeEducationDetails.Degree=ss.Degree and EmployeeEducationDetails.EmployeeId='" + EmployeeId.ToString() + "' order by ss.Degree";

            SmartOfficePayroll_FillDataTable(strSQL, "", objDataTable, "");
        }

        public void EmployeeNameandCode(ref string EmployeeCode, ref string EmployeeName,int EmployeeId)
        {

            DataTable dt = new DataTable();
            // EmployeeId must exist. If no row matches, Rows[0] throws before either ref parameter
            // is assigned.
            string strSQL = "Select EmployeeCode, EmployeeName from Employees where EmployeeId=" + EmployeeId;
            SmartOfficePayroll_FillDataTable(strSQL, "", dt, "");
            EmployeeCode = dt.Rows[0]["EmployeeCode"].ToString();
            EmployeeName = dt.Rows[0]["EmployeeName"].ToString();
        }

        public int  GetQualificationAreaId(string State, string District, string Location, string College)
        {
            DataTable dt = new DataTable();
            string strSQL = "";

            // Matches all four text fields exactly. If no area matches, Rows[0] throws. If several
            // match, the id returned is whichever row the database returns first.
            strSQL = "Select QualificationAreaId from QualificationArea WHERE State = '" + SqlText(State) + "' and District='" + SqlText(District) + "' and Location='" + SqlText(Location) + "' and College='" + SqlText(College) + "'";
            SmartOfficePayroll_FillDataTable(strSQL, "", dt, "");

            return Convert.ToInt32(dt.Rows[0]["QualificationAreaId"]); 
        }

        public int GetQualificationId(string Degree, string Specialization, string Subject)
        {
            DataTable dt = new DataTable();
            string strSQL = "";

            // Turns the three text fields picked in the UI back into the numeric key stored
            // alongside them in an education row. It needs an exact match on all three, and
            // Rows[0] throws when there is none.
            strSQL = "Select QualificationId from Qualifications WHERE Degree = '" + SqlText(Degree) + "' and Specialization='" + SqlText(Specialization) + "' and Subject='" + SqlText(Subject) + "'";
            SmartOfficePayroll_FillDataTable(strSQL, "", dt, "");

            return Convert.ToInt32(dt.Rows[0]["QualificationId"]);
        }

        public string GetFileNameformTable(int EmployeeId,int QualificationId)
        {
            string strSQL = "";

            strSQL = "Select DocumentName from EmployeeEducationDetails WHERE EmployeeId = " + EmployeeId + "and QualificationId=" + QualificationId;
            // Returns the stored document name for one employee and qualification pair, as a
            // single scalar string.
            return SmartOfficePayroll_ExecuteScalarString(strSQL, "");
        }

        public void UpdateFileNameTOTable(string FileName, int EmployeeId, int QualificationId)
        {
            string strSQL = "";

            // Every row that matches the employee and qualification pair receives the same file
            // name.
            strSQL = "UPDATE  EmployeeEducationDetails SET DocumentName = '" + SqlText(FileName) + "'  WHERE  EmployeeId = " + EmployeeId + "and QualificationId=" + QualificationId + "";
            SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
        }

        public void GetSelectedDegreeSpecialization(ref DataTable objDataTable, string Degree)
        {
            string strSQL = "";

            // Returns one row per Qualifications row, so a specialization with three subjects
            // under this degree appears three times.
            strSQL = "Select Specialization From Qualifications where Degree='" + SqlText(Degree) + "'";
            SmartOfficePayroll_FillDataTable(strSQL, "", objDataTable, "");

        }

        public void GetSelectedSpecializationSubject(ref DataTable objDataTable, string Specialization)
        {
            string strSQL = "";

            // Filters on specialization alone. If two degrees use the same specialization name,
            // the subjects of both are returned.
            strSQL = "Select Subject From Qualifications where Specialization='" + SqlText(Specialization) + "'";
            SmartOfficePayroll_FillDataTable(strSQL, "", objDataTable, "");
        
        }

        public void GetEmployeeEducationDetails(ref DataTable objDataTable,int EmployeeId)
        {
            string strSQL = "";

            // Returns all of the employee's education rows, with no ordering applied.
            strSQL = "Select * From EmployeeEducationDetails where EmployeeId='" + EmployeeId.ToString() + "'";
            SmartOfficePayroll_FillDataTable(strSQL, "", objDataTable, "");
        
        }

       public EmployeeEducation GetEmployeeEducationDetailsDetailsById(int EmployeeEducationDetailsId)
        {
            DataTable objDT = new DataTable();
            // An id of 0 on the returned object means no row was found. The other properties then
            // keep their defaults.
            EmployeeEducation objEmployeeEducation = new EmployeeEducation() { EmployeeEducationDetailsId = 0 };
            try
            {
                OpenConnection();
                string strSQL = "SELECT * FROM  EmployeeEducationDetails WHERE EmployeeEducationDetailsId = " + EmployeeEducationDetailsId.ToString() + "";
                SmartOfficePayroll_FillDataTable(strSQL, "", objDT, "");

                // When a row exists, Convert.ToInt32 and Convert.ToDateTime throw on a DBNull
                // value, so the id columns and both date columns must be non-null. DBNull in the
                // text columns becomes an empty string through Convert.ToString or ToString.
                if (objDT.Rows.Count > 0)
                {
                    objEmployeeEducation.EmployeeEducationDetailsId = Convert.ToInt32(objDT.Rows[0]["EmployeeEducationDetailsId"]);
                    objEmployeeEducation.Degree = Convert.ToString(objDT.Rows[0]["Degree"]);
                    objEmployeeEducation.Specialization = Convert.ToString(objDT.Rows[0]["Specialization"]);
                    objEmployeeEducation.Subject = Convert.ToString(objDT.Rows[0]["Subject"]);
                    objEmployeeEducation.QualificationId = Convert.ToInt32(objDT.Rows[0]["QualificationId"]);
                    objEmployeeEducation.College = objDT.Rows[0]["College"].ToString();
                    objEmployeeEducation.EmployeeId = Convert.ToInt32(objDT.Rows[0]["EmployeeId"]);
                    objEmployeeEducation.District = objDT.Rows[0]["District"].ToString();
                    objEmployeeEducation.Institute = objDT.Rows[0]["Institute"].ToString();
                    objEmployeeEducation.Location = objDT.Rows[0]["Location"].ToString();
                    objEmployeeEducation.QualificationAreaId = Convert.ToInt32(objDT.Rows[0]["QualificationAreaId"]);
                    objEmployeeEducation.Grade = objDT.Rows[0]["Grade"].ToString();
                    objEmployeeEducation.Remarks = objDT.Rows[0]["Remarks"].ToString();
                    objEmployeeEducation.State = objDT.Rows[0]["State"].ToString();
                    objEmployeeEducation.DocumentName = objDT.Rows[0]["DocumentName"].ToString();
                    objEmployeeEducation.ToDate = Convert.ToDateTime(objDT.Rows[0]["ToDate"]);
                    objEmployeeEducation.FromDate = Convert.ToDateTime(objDT.Rows[0]["FromDate"]);
                }
            }
            finally
            {
                objDT.Dispose();
                CloseConnection();
            }
            return objEmployeeEducation;
        }

       public void DeleteEmployeeEducationDetails(int EmployeeEducationDetailsId)
       {
           try
           {
               OpenConnection();
               // Deletes a single education row by its own key. Nothing is checked first, because
               // no other table in these methods refers to this key.
               string strSQL = "DELETE from EmployeeEducationDetails where EmployeeEducationDetailsId=" + EmployeeEducationDetailsId + "";
               SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
           }
           finally
           {
               CloseConnection();
           }
       }

       /// <summary>
       /// The duplicate test uses EmployeeId plus the Degree, Specialization and Subject text, not
       /// QualificationId. Message is written only when a duplicate is found and is otherwise left
       /// as the caller passed it, so callers should start it empty and test it afterwards.
       /// </summary>
       public void AddEmployeeEducationDetails(EmployeeEducation objEmployeeEducation, ref string Message)
        {
            try
            {
                string strSQL = "";

                OpenConnection();
                strSQL = "Select Count(*) from EmployeeEducationDetails WHERE EmployeeId = '" + objEmployeeEducation.EmployeeId + "' and Degree = '" + SqlText(objEmployeeEducation.Degree) + "' and Specialization='" + SqlText(objEmployeeEducation.Specialization) + "' and Subject='" + SqlText(objEmployeeEducation.Subject) + "'";
                // A count of zero means this employee has no entry with the same three
                // qualification texts, so the insert goes ahead.
                if (SmartOfficePayroll_ExecuteScalarInt(strSQL, "") == 0)
                {
                    // INSERT ... SELECT with literal values adds exactly one row. The row copies
                    // both the qualification and area texts and their ids, so the ids should be
                    // resolved beforehand, for example through GetQualificationId and
                    // GetQualificationAreaId. Dates are written as yyyy-MM-dd, and only their date
                    // part is stored.
                    strSQL = "INSERT INTO EmployeeEducationDetails ( EmployeeId,QualificationId,Degree, Specialization, Subject,FromDate,ToDate,Institute,Grade,QualificationAreaId,State,District,Location,College,Remarks,DocumentName) " +
                               "SELECT '" + objEmployeeEducation.EmployeeId + "','" + objEmployeeEducation.QualificationId + "','" + SqlText(objEmployeeEducation.Degree) + "', '" + SqlText(objEmployeeEducation.Specialization) + "', '" + SqlText(objEmployeeEducation.Subject) + "','" + objEmployeeEducation.FromDate.ToString("yyyy-MM-dd") + "', '" + objEmployeeEducation.ToDate.ToString("yyyy-MM-dd") + "', '" + SqlText(objEmployeeEducation.Institute) + "','" + SqlText(objEmployeeEducation.Grade) + "', '" + objEmployeeEducation.QualificationAreaId + "', '" + SqlText(objEmployeeEducation.State) + "','" + SqlText(objEmployeeEducation.District) + "', '" + SqlText(objEmployeeEducation.Location) + "', '" + SqlText(objEmployeeEducation.College) + "', '" + SqlText(objEmployeeEducation.Remarks) + "', '" + SqlText(objEmployeeEducation.DocumentName) + "'";
                    SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
                }
                else
                {
                   // No row is inserted on this path. The caller learns of the duplicate only
                   // through this message.
                   Message = "Already defined this qualification to this employee...";
                }
            }
            finally
            {
                CloseConnection();
            }
        }

       public void UpdateEmployeeEducationDetails(EmployeeEducation objEmployeeEducation)
        {
            try
            {
                OpenConnection();
                // Overwrites every column, including EmployeeId, from the object, so a caller must
                // load the full record first, for example with
                // GetEmployeeEducationDetailsDetailsById. Otherwise unset fields are written as
                // empty strings or default values. The WHERE clause uses
                // EmployeeEducationDetailsId, so an object whose id is 0 from a failed lookup
                // updates nothing.
                string strSQL = "UPDATE EmployeeEducationDetails SET EmployeeId ='" + objEmployeeEducation.EmployeeId + "', QualificationId ='" + objEmployeeEducation.QualificationId + "',Degree ='" + SqlText(objEmployeeEducation.Degree) + "', Specialization ='" + SqlText(objEmployeeEducation.Specialization) + "', Subject = '" + SqlText(objEmployeeEducation.Subject) + "', FromDate = '" + objEmployeeEducation.FromDate.ToString("yyyy-MM-dd") + "', ToDate = '" + objEmployeeEducation.ToDate.ToString("yyyy-MM-dd") + "', Institute = '" + SqlText(objEmployeeEducation.Institute) + "', Grade = '" + SqlText(objEmployeeEducation.Grade) + "', QualificationAreaId = '" + objEmployeeEducation.QualificationAreaId + "', State = '" + SqlText(objEmployeeEducation.State) + "', District = '" + SqlText(objEmployeeEducation.District) + "', Location = '" + SqlText(objEmployeeEducation.Location) + "', College = '" + SqlText(objEmployeeEducation.College) + "', Remarks = '" + SqlText(objEmployeeEducation.Remarks) + "', DocumentName = '" + SqlText(objEmployeeEducation.DocumentName) + "' WHERE  EmployeeEducationDetailsId = " + objEmployeeEducation.EmployeeEducationDetailsId + "  ";
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
            }
            finally
            {
                CloseConnection();
            }
        }

       public void GetQualification(ref DataTable objDataTable)
       {
           string strSQL = "";

           strSQL = "Select * From Qualifications";
           // Loads the whole Qualifications table with no filter or ordering.
           SmartOfficePayroll_FillDataTable(strSQL, "", objDataTable, "");
       }

       public Qualification GetQualificationDetailsById(int QualificationId)
        {
            DataTable objDT = new DataTable();
            // An id of 0 signals that no Qualifications row has the requested key.
            Qualification objQualification = new Qualification() { QualificationId = 0 };
            try
            {
                OpenConnection();
                string strSQL = "SELECT * FROM  Qualifications WHERE QualificationId = " + QualificationId.ToString();
                SmartOfficePayroll_FillDataTable(strSQL, "", objDT, "");
                if (objDT.Rows.Count > 0)
                {
                    objQualification.QualificationId = Convert.ToInt16(objDT.Rows[0]["QualificationId"]);
                    objQualification.Degree = Convert.ToString(objDT.Rows[0]["Degree"]);
                    objQualification.Specialization = Convert.ToString(objDT.Rows[0]["Specialization"]);
                    objQualification.Subject = Convert.ToString(objDT.Rows[0]["Subject"]);
                }
            }
            finally
            {
                objDT.Dispose();
                CloseConnection();
            }
            return objQualification;
        }

       public void DeleteQualifications(int QualificationId)
        {
            try
            {
                OpenConnection();

                // The delete is refused while any education row still refers to this qualification
                // by id. Rows that only hold matching Degree, Specialization or Subject text are
                // not counted.
                string strSQL1 = "Select Count(*) from EmployeeEducationDetails where QualificationId=" + QualificationId;
                if (SmartOfficePayroll_ExecuteScalarInt(strSQL1, "") > 0)
                {
                    // The throw skips the DELETE. The finally block still closes the connection,
                    // and the exception message reaches the caller unchanged.
                    throw new Exception("Qualification cannot be deleted; it is already assigned to Employees.!!");
                }

                string strSQL = "DELETE from Qualifications where QualificationId=" + QualificationId + "";
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
            }
            finally
            {
                CloseConnection();
            }
        }

       public void AddQualification(Qualification objQualification)
        {
            try
            {
                OpenConnection();
                // Adds a row without any duplicate check, so the same degree, specialization and
                // subject can be entered twice. GetQualificationId then returns only one of those
                // rows.
                string strSQL = "INSERT INTO Qualifications (Degree, Specialization, Subject) SELECT '" + SqlText(objQualification.Degree) + "', '" + SqlText(objQualification.Specialization) + "', '" + SqlText(objQualification.Subject) + "'";
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
            }
            finally
            {
                CloseConnection();
            }
        }

       public void UpdateQualification(Qualification objQualification)
        {
            try
            {
                OpenConnection();
                // Only the Qualifications row changes. Education rows keep their own copied
                // Degree, Specialization and Subject text, and grids built from either source can
                // then show different names.
                string strSQL = "UPDATE Qualifications SET Degree ='" + SqlText(objQualification.Degree) + "', Specialization ='" + SqlText(objQualification.Specialization) + "', Subject = '" + SqlText(objQualification.Subject) + "' WHERE  QualificationId = " + objQualification.QualificationId + "  ";
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
            }
            finally
            {
                CloseConnection();
            }
        }

       public void GetQualificationArea(ref DataTable objDataTable)
       {
           string strSQL = "";

           strSQL = "Select * From QualificationArea";
           SmartOfficePayroll_FillDataTable(strSQL, "", objDataTable, "");
        }

       public QualificationArea GetQualificationAreaDetailsById(int QualificationAreaId)
        {
            DataTable objDT = new DataTable();
            // An id of 0 signals that no QualificationArea row has the requested key.
            QualificationArea objQualificationArea = new QualificationArea() { QualificationAreaId = 0 };
            try
            {
                OpenConnection();
                string strSQL = "SELECT * FROM  QualificationArea WHERE QualificationAreaId = " + QualificationAreaId.ToString();
                SmartOfficePayroll_FillDataTable(strSQL, "", objDT, "");
                if (objDT.Rows.Count > 0)
                {
                    objQualificationArea.QualificationAreaId = Convert.ToInt16(objDT.Rows[0]["QualificationAreaId"]);
                    objQualificationArea.State = Convert.ToString(objDT.Rows[0]["State"]);
                    objQualificationArea.District = Convert.ToString(objDT.Rows[0]["District"]);
                    objQualificationArea.Location = Convert.ToString(objDT.Rows[0]["Location"]);
                    objQualificationArea.College = Convert.ToString(objDT.Rows[0]["College"]);
                }
            }
            finally
            {
                objDT.Dispose();
                CloseConnection();
            }
            return objQualificationArea;
        }

       public void DeleteQualificationArea(int QualificationAreaId)
       {
           try
           {
               OpenConnection();

               // As with qualifications, the delete is refused while any education row holds this
               // QualificationAreaId.
               string strSQL1 = "Select Count(*) from EmployeeEducationDetails where QualificationAreaId=" + QualificationAreaId;
               if (SmartOfficePayroll_ExecuteScalarInt(strSQL1, "") > 0)
               {
                   throw new Exception("QualificationArea cannot be deleted; it is already assigned to Employees.!!");
               }

               string strSQL = "DELETE from QualificationArea where QualificationAreaId=" + QualificationAreaId + "";
               SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
           }
           finally
           {
               CloseConnection();
           }
       }

       public void AddQualificationArea(QualificationArea objQualificationArea)
        {
            try
            {
                OpenConnection();
                // Inserts without checking whether the same State, District, Location and College
                // already exist. GetQualificationAreaId then resolves to only one of the
                // duplicates.
                string strSQL = "INSERT INTO QualificationArea (State, District, Location, College) SELECT '" + SqlText(objQualificationArea.State) + "', '" + SqlText(objQualificationArea.District) + "', '" + SqlText(objQualificationArea.Location) + "', '" + SqlText(objQualificationArea.College) + "'";
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
            }
            finally
            {
                CloseConnection();
            }
        }

       public void UpdateQualificationArea(QualificationArea objQualificationArea)
        {
            try
            {
                OpenConnection();
                // Education rows store their own State, District, Location and College text, and
                // this update leaves that text as it was.
                string strSQL = "UPDATE QualificationArea SET State ='" + SqlText(objQualificationArea.State) + "', District ='" + SqlText(objQualificationArea.District) + "', Location = '" + SqlText(objQualificationArea.Location) + "', College = '" + SqlText(objQualificationArea.College) + "' WHERE  QualificationAreaId = " + objQualificationArea.QualificationAreaId + "";
                SmartOfficePayroll_ExecuteNonQuery(strSQL, "");
            }
            finally
            {
                CloseConnection();
            }
        }
    }
}
