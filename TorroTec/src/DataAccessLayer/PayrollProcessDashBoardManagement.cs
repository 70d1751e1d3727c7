/*
 * Holds one error message in a static field shared by the whole process, which callers set and
 * later read back.
 */
namespace TorroTec.DataAccessLayer
{
    public static class PayrollProcessDashBoardManagement
    {
        public static string ErrorMessage = "";

        public static void SetErrorMessage(string _ErrorMessage)
        {
            ErrorMessage = _ErrorMessage;
        }

        public static string GetErrorMessage()
        {
            return ErrorMessage;
        }
    }
}
