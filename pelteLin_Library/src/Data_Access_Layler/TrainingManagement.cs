/*
 * Training courses and their assignment to employees are stored in the Training and
 * EmployeeTraining tables through the DatabaseGlobal helpers. Course saves pass through
 * validateTraining first, while employee assignments are written as given with no checks. Deleting
 * a course also removes its assignments. Reading an unknown course yields a Training with default
 * values rather than an error.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using pelteLin_Library.ClassObj;
using System.Collections;
using pelteLin;
namespace pelteLin_Library.Data_Access_Layler
{
    public class TrainingManagement : DatabaseGlobal
    {

        public string AddorEditTraining(Hashtable objHashtable, String FilterExpression)
        {
            string returnValue = validateTraining(objHashtable);
            string strCommand = "";
            if (returnValue == "")
            {
                // A positive TrainingId updates the row matched by FilterExpression, and otherwise
                // a row is inserted. Both paths return the same text, so callers cannot tell them
                // apart by the message. The id key is removed so it is not written as a column.
                if (Convert.ToInt32(objHashtable["TrainingId"]) > 0)
                {
                    objHashtable.Remove("TrainingId");
                    strCommand = generateUpdateCommand("Training", objHashtable, FilterExpression);
                    eTime_ExecuteNonQuery(strCommand);
                    return "Training Saved Successfully.";
                }
                else
                {
                    objHashtable.Remove("TrainingId");
                    strCommand = generateInsertCommand("Training", objHashtable);
                    eTime_ExecuteNonQuery(strCommand);
                    return "Training Saved Successfully.";
                }
            }
            else
            {
                return returnValue;
            }

           
        }

        public string AddorEditEmployeeTraining(Hashtable objHashtable, String FilterExpression)
        {
            string strCommand = "";
            // No validation runs here, so incomplete or repeated assignments reach the table as
            // sent. The id key decides between update and insert in the same way as for courses.
            if (Convert.ToInt32(objHashtable["EmployeeTrainingId"]) > 0)
                {
                    objHashtable.Remove("EmployeeTrainingId");
                    strCommand = generateUpdateCommand("EmployeeTraining", objHashtable, FilterExpression);
                    eTime_ExecuteNonQuery(strCommand);
                    return "Training Assigned Successfully.";
                }
                else
                {
                    objHashtable.Remove("EmployeeTrainingId");
                    strCommand = generateInsertCommand("EmployeeTraining", objHashtable);
                    eTime_ExecuteNonQuery(strCommand);
                    return "Training Assigned Successfully.";
                }


        }
        public string validateTraining(Hashtable objHashtable)
        {
            // CourseName and TrainingTime must be non-blank and at most 50 characters after
            // trimming. Location must be non-blank but has no length limit.
            if (objHashtable["CourseName"].ToString().Trim() == "")
            {
                return "Please enter the CourseName.";
            }
            if (objHashtable["CourseName"].ToString().Trim().Length > 50)
            {
                return "Please enter the CourseName name with less than 50 character.";
            }

            if (objHashtable["TrainingTime"].ToString().Trim() == "")
            {
                return "Please enter the TrainingTimee.";
            }
            if (objHashtable["TrainingTime"].ToString().Trim().Length > 50)
            {
                return "Please enter the TrainingTime with less than 50 character.";
            }
            if (objHashtable["Location"].ToString().Trim() == "")
            {
                return "Please enter the Training Location.";
            }

            // A course name may repeat on different dates but not twice on the same DateSchedule
            // day. A missing DateSchedule converts to DateTime.MinValue, and a string that does
            // not parse throws FormatException before any query runs.
            String strCommand = "SELECT Count(*) from Training where CourseName='" + objHashtable["CourseName"].ToString().Replace("'", "''") + "' and TrainingId<>" + Convert.ToInt32(objHashtable["TrainingId"]).ToString() +" and DateSchedule=#"+ Convert.ToDateTime(objHashtable["DateSchedule"]).ToString("yyyy-MM-dd")+"#";
            int Count = Convert.ToInt32(eTime_ExecuteScalar(strCommand));
            if (Count > 0)
            {
                return "Training Name is already exists on the Schedule Date.";
            }
            return "";
        }


        public string DeleteTraining(int TrainingId)
        {
            // Assignments are deleted before the course, so no EmployeeTraining rows are left
            // pointing at a TrainingId that no longer exists.
            String strCommand = "Delete From EmployeeTraining where TrainingId=" + TrainingId.ToString();
            String strCommand2 = "Delete From Training where TrainingId=" + TrainingId.ToString();
            eTime_ExecuteNonQuery(strCommand);
            eTime_ExecuteNonQuery(strCommand2);
            return "Training Deleted Successfully.";
        }

        public Training GetTrainingDetails(int TrainingId)
        {
            Training objTraining = new Training();
            string strCommand = "select * from Training where TrainingId=" + TrainingId.ToString();
            OleDbDataReader objReader = eTime_ExecuteReader(strCommand);
            // An unknown id leaves the new Training at its defaults instead of throwing. A null
            // CompanyId or CoordinatorId still throws InvalidCastException.
            if (objReader.Read())
            {
                objTraining.CourseName = objReader["CourseName"].ToString();
                objTraining.DateSchedule = objReader["DateSchedule"].ToString();
                objTraining.Status = objReader["Status"].ToString();
                objTraining.TrainingTime = objReader["TrainingTime"].ToString();
                objTraining.Location = objReader["Location"].ToString();
                objTraining.Description = objReader["Description"].ToString();
                objTraining.TrainingId = Convert.ToInt32(objReader["TrainingId"]);
                objTraining.CompanyId = Convert.ToInt32(objReader["CompanyId"]);
                objTraining.CoordinatorId = Convert.ToInt32(objReader["CoordinatorId"]);
                
            }
            objReader.Close();
            return objTraining;
        }

    }
}
