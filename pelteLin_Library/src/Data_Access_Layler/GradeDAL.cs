using System;
using pelteLin;

namespace pelteLin_Library.Data_Access_Layler
{
    public class GradeDAL : DatabaseGlobal
    {
        /// <summary>
        /// The name of the grade with this id; empty for an unknown id.
        /// </summary>
        public string GetGradeCodeById(string GradeId)
        {
            return Convert.ToString(eTime_ExecuteScalar("select GradeName from Grade where Cstr(GradeId)=?", GradeId));
        }
    }
}
