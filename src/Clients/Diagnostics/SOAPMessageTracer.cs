/*
 * Writes the raw SOAP request and response messages reported by a MessageInspectorBehavior to
 * request.xml and response.xml in the folder that holds the executing assembly. The constructor
 * subscribes to the inspector's OnMessageInspected event, and each event is routed by its
 * inspection type to a writer. On first use the writer builds the target path, then overwrites the
 * file with the UTF-8 bytes of the message, so only the latest request and the latest response are
 * kept. Dispose unsubscribes from the event and drops the inspector reference, and it does this
 * only once.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using ZALVINIA.Hub.Clients.MessageInspector;

namespace ZALVINIA.Hub.Clients.Diagnostics
{
    class SOAPMessageTracer : IDisposable
    {
        private MessageInspectorBehavior _messageInspector;
        private Boolean disposed = false;
        private String currentDirectory;
        /// <summary>
        /// Built on first use and reused for every later message; null means the path has not been
        /// resolved yet.
        /// </summary>
        private String requestFile;           
        private String responseFile;

        public SOAPMessageTracer(MessageInspectorBehavior messageInspector)
        {
            _messageInspector = messageInspector;
            _messageInspector.OnMessageInspected += _messageInspector_OnMessageInspected;
        }

        /// <summary>
        /// Inspection types other than Request and Response are ignored.
        /// </summary>
        void _messageInspector_OnMessageInspected(object sender, MessageInspectorArgs e)
        {
            if (e.MessageInspectionType == eMessageInspectionType.Request)
            {                    
                WriteRequestMessage(e.Message);
            }
            else if (e.MessageInspectionType == eMessageInspectionType.Response)
            {                    
                WriteResponseMessage(e.Message);
            }
        }       

        private void InitializeCurrentDirectory()
        {
            // CodeBase is a file URI, so it goes through UriBuilder and UnescapeDataString to get
            // a local path with its escape sequences decoded; the directory part of that path is
            // where both files are written.
            String codeBase = Assembly.GetExecutingAssembly().CodeBase;
            UriBuilder uri = new UriBuilder(codeBase);
            String path = Uri.UnescapeDataString(uri.Path);
            currentDirectory = Path.GetDirectoryName(path);
        }

        private void WriteMessage(String file, String message)
        {
            // WriteAllBytes creates or truncates the file, so each message replaces the previous
            // one.
            if (file != null)                
                File.WriteAllBytes(file, Encoding.UTF8.GetBytes(message));                
        }

        private void WriteRequestMessage(String message)
        {
            InitializeRequestFile();
            WriteMessage(requestFile, message);
        }

        private void InitializeRequestFile()
        {
            if (requestFile != null)
                return;

            InitializeCurrentDirectory();
            requestFile = Path.Combine(currentDirectory, "request.xml");            
        }

        private void WriteResponseMessage(String message)
        {
            InitializeResponseFile();
            WriteMessage(responseFile, message);
        }

        private void InitializeResponseFile()
        {            
            if (responseFile != null)
                return;

            InitializeCurrentDirectory();
            responseFile = Path.Combine(currentDirectory, "response.xml");
        }

        public void Close()
        {
            Dispose();
        }

        protected virtual void Dispose(Boolean disposing)
        {
            // The flag turns repeated Dispose or Close calls into no-ops.
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (_messageInspector != null)
                    {
                        _messageInspector.OnMessageInspected -= _messageInspector_OnMessageInspected;
                        _messageInspector = null;
                    }
                }
                disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
