/*
 * Unknown is zero, so an unset raw object type reads Unknown.
 */
namespace ZALVINIA.Hub.Clients.RawObjects
{
    internal enum RawTypeObjects
    {
        Unknown = 0,
        UploadFEResponse,
        GetFEResponse,
        FEPAFaultException,       
    }
}
