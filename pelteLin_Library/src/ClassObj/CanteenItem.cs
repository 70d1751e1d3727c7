/*
 * Describes one canteen item with auto-properties. The two contribution amounts are independent
 * doubles starting at 0, and nothing here checks them against each other.
 */
namespace pelteLin_Library.ClassObj
{
    public class CanteenItem
    {
        public int CanteenItemId
        {
            get;
            set;
        }

        public string CanteenItemCode
        {
            get;
            set;
        }

        public string CanteenItemName
        {
            get;
            set;
        }

        public double EmployeeContribution
        {
            get;
            set;
        }

        public double EmployerContribution
        {
            get;
            set;
        }
    }
}
