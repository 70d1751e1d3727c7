/*
 * Holds the display names of a visit template's seven custom fields, Field1Name to Field7Name.
 */
namespace pelteLin_Library.ClassObj
{
    public class HRMS_VisitTemplate
    {
        public string Field1Name { get; set; }
        public string Field2Name { get; set; }
        public string Field3Name { get; set; }
        public string Field4Name { get; set; }
        public string Field5Name { get; set; }
        public string Field6Name { get; set; }
        public string Field7Name { get; set; }
    }
}
