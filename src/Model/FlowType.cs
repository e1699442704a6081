/*
 * Numbering starts at one, so a default zero matches no member.
 */
namespace ZALVINIA.Hub.Model
{
    public enum FlowType
    {
        B2B = 1,
        SDI = 2,
        PEC = 3,
        EMail = 4,
        POSTEL = 5
    }
}
