/*
 * Projects are validated, saved, deleted and read through the DatabaseGlobal helpers, and nothing
 * here writes to the activity log. AddorEditProject writes only when validateProject returns an
 * empty string, and otherwise returns that message unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using pelteLin_Library.ClassObj;
using System.Collections;
using pelteLin;
namespace pelteLin_Library.Data_Access_Layler
{
    public class ProjectManagement : DatabaseGlobal
    {
        public string AddorEditProject(Hashtable objHashtable, String FilterExpression)
        {
            string returnValue = validateProject(objHashtable);
            string strCommand = "";
            if (returnValue == "")
            {
                // A positive ProjectId updates the row matched by FilterExpression, and otherwise
                // a new row is inserted. The id key is removed after validation has used it, so it
                // is not written as a column.
                if (Convert.ToInt32(objHashtable["ProjectId"]) > 0)
                {
                    objHashtable.Remove("ProjectId");
                    strCommand = generateUpdateCommand("Projects", objHashtable, FilterExpression);
                    eTime_ExecuteNonQuery(strCommand);
                    return "Project Updated Successfully.";
                }
                else
                {
                    objHashtable.Remove("ProjectId");
                    strCommand = generateInsertCommand("Projects", objHashtable);
                    eTime_ExecuteNonQuery(strCommand);
                    return "Project Added Successfully.";
                }
            }
            else
            {
                return returnValue;
            }


        }
        public string validateProject(Hashtable objHashtable)
        {
            if (objHashtable["ProjectName"].ToString().Trim() == "")
            {
                return "Please enter the Project name.";
            }
            if (objHashtable["ProjectName"].ToString().Trim().Length > 50)
            {
                return "Please enter the Project name with less than 50 character.";
            }
            // Project names need only be unique per customer, so two customers may each have a
            // project with the same name. A missing CustomerId converts to 0, and the length check
            // above uses the trimmed name, so 50 characters pass.
            String strCommand = "SELECT Count(*) from Projects where ProjectName='" + objHashtable["ProjectName"].ToString().Replace("'", "''") + "' and ProjectId<>" + Convert.ToInt32(objHashtable["ProjectId"]).ToString() +" and CustomerId=" + Convert.ToInt32(objHashtable["CustomerId"]).ToString();
            int Count = Convert.ToInt32(eTime_ExecuteScalar(strCommand));
            if (Count > 0)
            {
                return "Project Name is already exists for this Customer";
            }
            return "";
        }


        public string DeleteProject(int ProjectId)
        {
 
            // Deletes without checking for dependent rows, and returns the success message whether
            // or not a row matched.
            String strCommand2 = "Delete From Projects where ProjectId=" + ProjectId.ToString();
            eTime_ExecuteNonQuery(strCommand2);
            return "Project Deleted Successfully.";
        }

        public Project GetProjectDetails(int ProjectId)
        {
            Project objProject = new Project();
            string strCommand = "select * from Projects where ProjectId=" + ProjectId.ToString();
            OleDbDataReader objReader = eTime_ExecuteReader(strCommand);
            // The return of Read is not consulted, so an unknown id throws at the first column
            // access. A null CustomerId or ProjectAdminId throws InvalidCastException.
            objReader.Read();
            objProject.ProjectName = objReader["ProjectName"].ToString();
            objProject.Description = objReader["Description"].ToString();
            objProject.CustomerId = Convert.ToInt32(objReader["CustomerId"]);
            objProject.ProjectAdminId = Convert.ToInt32(objReader["ProjectAdminId"]);
            objReader.Close();
            return objProject;
        }

    }
}
