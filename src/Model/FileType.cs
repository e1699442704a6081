/*
 * File formats; Unknown is zero and so the default.
 */
namespace ZALVINIA.Hub.Model
{
    public enum FileType
    {
        Unknown = 0,
        XML = 1,
        PDF = 2
    }
}
