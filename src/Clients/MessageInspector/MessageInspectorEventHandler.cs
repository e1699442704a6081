/*
 * Distinguishes request from response inspection, and declares the delegate type for inspector
 * events.
 */
namespace ZALVINIA.Hub.Clients.MessageInspector
{
    internal enum eMessageInspectionType
    {
        Request,
        Response
    }

    internal delegate void MessageInspectorEventHandler(object sender, MessageInspectorArgs e);
}
