using System;
using pelteLin;

namespace pelteLin_Library.Data_Access_Layler
{
    public class TeamDAL : DatabaseGlobal
    {
        /// <summary>
        /// The id of the team with this name; empty for an unknown name.
        /// </summary>
        public string GetTeamByName(string TeamName)
        {
            return Convert.ToString(eTime_ExecuteScalar("select TeamId from Team where TeamName=?", TeamName));
        }
    }
}
