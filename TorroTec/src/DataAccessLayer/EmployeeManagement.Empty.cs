using System.Web;
using TorroTec.Models;
using System.ComponentModel.DataAnnotations;
namespace TorroTec.DataAccessLayer
{
    public partial class EmployeeManagement : DatabaseGlobal
    {
    }
}
