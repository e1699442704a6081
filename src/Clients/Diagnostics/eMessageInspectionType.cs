/*
 * Tells whether an inspected message is a request or a response.
 */
namespace ZALVINIA.Hub.Clients.Diagnostics
{
    internal enum eMessageInspectionType
    {
        Request,
        Response
    }
}
