namespace SmartOfficePayroll
{
    /// <summary>
    /// Session values the payroll screens read: the payroll month chosen for the session (as the
    /// "MMM-yyyy" text the PRoll_Month lists hold), and the user's admin flag and company list
    /// (comma separated) that limit a non-admin user to his companies. Set once at start.
    /// </summary>
    public static class LoginModule
    {
        public static string SelectedPayrollMonth = "";
        public static int IsAdmin;
        public static string CompanyIds = "";
    }
}
