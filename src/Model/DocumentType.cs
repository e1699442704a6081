/*
 * Document kinds; Undefined is zero and so the default.
 */
namespace ZALVINIA.Hub.Model
{
    public enum DocumentType
    {
        Undefined = 0,
        SDI = 1,
        B2B = 2,
        PEC = 3,
        EMAIL = 4
    }
}
