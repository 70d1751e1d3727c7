using System;
using pelteLin;

namespace pelteLin_Library.Data_Access_Layler
{
    public class DesignationDAL : DatabaseGlobal
    {
        /// <summary>
        /// The id of the designation with this name; empty for an unknown name.
        /// </summary>
        public string GetDesignationByName(string DesignationsName)
        {
            return Convert.ToString(eTime_ExecuteScalar("select DesignationId from Designations where DesignationsName=?", DesignationsName));
        }
    }
}
