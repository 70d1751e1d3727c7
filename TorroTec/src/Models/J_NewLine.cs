/*
 * J_NewLine has two values, YES as 0 and NO as 1.
 */
namespace TorroTec.Models
{
    public enum J_NewLine { YES, NO };
} 
