/*
 * Event data carrying a captured SOAP message's text and whether it is a request or a response.
 */
using System;

namespace ZALVINIA.Hub.Clients.MessageInspector
{
    internal class MessageInspectorArgs : EventArgs
    {
        public eMessageInspectionType MessageInspectionType { get; internal set; }
        public string Message { get; internal set; }
    }
}
