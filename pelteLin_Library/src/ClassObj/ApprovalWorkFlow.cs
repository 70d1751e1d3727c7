/*
 * Holds three role group ids as plain settable ints, each 0 until set.
 */
namespace pelteLin_Library.ClassObj
{
    public class ApprovalWorkFlow
    {
        public int RoleGroup1Id { get; set; }
        public int RoleGroup2Id { get; set; }
        public int RoleGroup3Id { get; set; }
    }
}
