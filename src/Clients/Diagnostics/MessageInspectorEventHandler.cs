/*
 * Event signature whose argument is a MessageInspectorArgs.
 */
namespace ZALVINIA.Hub.Clients.Diagnostics
{
    internal delegate void MessageInspectorEventHandler(object sender, MessageInspectorArgs e);
}
