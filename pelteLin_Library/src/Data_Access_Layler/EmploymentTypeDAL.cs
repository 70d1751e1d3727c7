using System;
using pelteLin;

namespace pelteLin_Library.Data_Access_Layler
{
    public class EmploymentTypeDAL : DatabaseGlobal
    {
        /// <summary>
        /// The id of the employment type with this name; empty for an unknown name.
        /// </summary>
        public string GetEmploymentTypeByName(string EmploymentTypeName)
        {
            return Convert.ToString(eTime_ExecuteScalar("select EmploymentTypeId from EmploymentType where EmploymentTypeName=?", EmploymentTypeName));
        }
    }
}
