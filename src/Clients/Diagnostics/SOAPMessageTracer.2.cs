using System;
using ZALVINIA.Hub.Clients.MessageInspector;
using System.IO;
using System.Text;
using System.Reflection;

namespace ZALVINIA.Hub.Clients.Diagnostics
{
    /// <summary>
    /// Writes the last SOAP request and response to request.xml and response.xml beside the
    /// assembly while subscribed to the inspector.
    /// </summary>
    class SOAPMessageTracer : IDisposable
    {
        private MessageInspectorBehavior _messageInspector;
        private bool disposed = false;
        private string currentDirectory;
        private string requestFile;
        private string responseFile;

        public SOAPMessageTracer(MessageInspectorBehavior messageInspector)
        {
            _messageInspector = messageInspector;
            // The subscription keeps this tracer reachable from the inspector until Dispose
            // unsubscribes it.
            _messageInspector.OnMessageInspected += this._messageInspector_OnMessageInspected;
        }

        private void _messageInspector_OnMessageInspected(object sender, MessageInspectorArgs e)
        {
            if (e.MessageInspectionType == eMessageInspectionType.Request)
            {
                this.WriteRequestMessage(e.Message);
            }
            else if (e.MessageInspectionType == eMessageInspectionType.Response)
            {
                this.WriteResponseMessage(e.Message);
            }
        }

        private void InitializeCurrentDirectory()
        {
            UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            string pathExeFile = Uri.UnescapeDataString(uri.Path);
            this.currentDirectory = Path.GetDirectoryName(pathExeFile);
        }

        private void WriteMessage(string file, string message)
        {
            if (file != null)
            {
                // Each message overwrites the file, so only the latest request and response are
                // kept.
                File.WriteAllBytes(file, Encoding.UTF8.GetBytes(message));
            }
        }

        private void WriteRequestMessage(string message)
        {
            this.InitializeRequestFile();
            this.WriteMessage(this.requestFile, message);
        }

        private void InitializeRequestFile()
        {
            // The path is computed once; later messages reuse it.
            if (this.requestFile != null)
                return;

            this.InitializeCurrentDirectory();

            this.requestFile = Path.Combine(this.currentDirectory, "request.xml");
        }

        private void WriteResponseMessage(string message)
        {
            this.InitializeResponseFile();
            this.WriteMessage(this.responseFile, message);
        }

        private void InitializeResponseFile()
        {
            if (this.responseFile != null)
                return;

            this.InitializeCurrentDirectory();

            this.responseFile = Path.Combine(this.currentDirectory, "response.xml");
        }

        public void Close()
        {
            this.Dispose();
        }

        /// <summary>
        /// Only unsubscribes from the inspector; there are no unmanaged resources, so no finalizer
        /// is declared.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (this._messageInspector != null)
                    {
                        this._messageInspector.OnMessageInspected -= this._messageInspector_OnMessageInspected;
                        this._messageInspector = null;
                    }
                }

                disposed = true;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
        }
    }
}
