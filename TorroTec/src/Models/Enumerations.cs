/*
 * Nests the StateList enum of three states, numbered 0 to 2.
 */
namespace TorroTec.Models
{
    public static class Enumerations
    {
        public enum StateList { Karnataka, Rajasthan, Kerla }

    }
}
