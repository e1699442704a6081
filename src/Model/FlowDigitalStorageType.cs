/*
 * Storage kinds; None is zero and so the default.
 */
namespace ZALVINIA.Hub.Model
{
    public enum FlowDigitalStorageType
    {
        None = 0,
        CCT = 1
    }
}
