/*
 * Holds a logged-in user's identity, role, admin flag, company and permission lists and payroll
 * month, each through a plain backing field. Only strCompanyIds computes anything: it turns
 * CompanyIds into a comma-separated string for a non-admin user and yields an empty string for an
 * admin.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data.SqlClient;

namespace TorroTec.Models
{
    public class SystemUser
    {
        private int _UserId;
        private int _IsAdmin;
        private int _AccessI;
        private string _LoginName;
        private string _LoginPassword;
        private string _RoleName;
        private ArrayList _CompanyIds;
        private ArrayList _PermissionIds;        
        private string _strLogedInUserCompanyIds;
        private string _LastLogin;
        private string _PayrollMonth;

        public int UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }


        /// <summary>
        /// strCompanyIds reads this through Convert.ToBoolean, so zero means non-admin and any
        /// other value means admin.
        /// </summary>
        public int IsAdmin
        {
            get { return _IsAdmin; }
            set { _IsAdmin = value; }
        }

        public int AccessI
        {
            get { return _AccessI; }
            set { _AccessI = value; }
        }        
        public string LoginName
        {

            get { return _LoginName; }
            set { _LoginName = value; }
        }
        public string strLogedInUserCompanyIds
        {

            get { return _strLogedInUserCompanyIds; }
            set { _strLogedInUserCompanyIds = value; }
        }
        public string LoginPassword
        {
            get { return _LoginPassword; }
            set { _LoginPassword = value; }
        }


        public string RoleName
        {
            get { return _RoleName; }
            set { _RoleName = value; }
        }

        public string LastLogin
        {
            get { return _LastLogin; }
            set { _LastLogin = value; }
        }
        public ArrayList CompanyIds
        {
            get { return _CompanyIds; }
            set { _CompanyIds = value; }
        }
        /// <summary>
        /// Scratch buffer for the strCompanyIds getter, which resets it on every read. The result
        /// is therefore never cached and always reflects the current CompanyIds and IsAdmin.
        /// </summary>
        string _strCompanyIds = "";
        /// <summary>
        /// Example: a non-admin with CompanyIds [3, 7] builds '3,7,', and trimming the last comma
        /// gives '3,7'. An empty list gives '' because LastIndexOf returns -1. For a non-admin,
        /// CompanyIds must be set first, because enumerating a null list throws
        /// NullReferenceException.
        /// </summary>
        public string strCompanyIds
        {
            get
            {
                _strCompanyIds = "";
                if (!Convert.ToBoolean(IsAdmin))
                {
                    foreach (var item in CompanyIds)
                    {
                        _strCompanyIds += item.ToString() + ",";
                    }
                    if (_strCompanyIds.LastIndexOf(",") > 0)
                    {
                        _strCompanyIds = _strCompanyIds.Remove(_strCompanyIds.LastIndexOf(","));
                    }

                }
                return _strCompanyIds;

            }
        }

        public ArrayList PermissionIds
        {
            get { return _PermissionIds; }
            set { _PermissionIds = value; }
        }

        public string PayrollMonth
        {
            get { return _PayrollMonth; }
            set { _PayrollMonth = value; }
        }
    }
}
