/*
 * Appends optional trace records of three hub operations (list files, download messages, upload
 * files), each with an input and an output variant, to a log file in the executing assembly's
 * directory. Every public Trace method first calls InitializeConfiguration, which reads an XML
 * file from that directory once per instance and sets one flag per operation pair. If the file is
 * absent, every flag stays false and nothing is traced. Each method collects its lines in a list,
 * starting with a timestamped header, and appends them in one write. Exceptions are recorded as
 * one line by WriteError, which swallows its own failures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Reflection;

namespace ZALVINIA.Hub.Clients.Diagnostics
{
    class OperationsCallsTracer
    {
        /// <summary>
        /// Null until InitializeCurrentDirectory fills it; both the configuration path and the log
        /// path are built from it.
        /// </summary>
        private string currentDirectory;
        private const string configFileName = "AgyoConnectorConfig.xml";
        private const string logFileName = "OperationsCallsTrace.log";
        /// <summary>
        /// Set after the first attempt whether it succeeded or not, so the configuration file is
        /// read at most once per instance.
        /// </summary>
        private bool configurationInitialized;
        private bool traceUploadFilesCallEnabled;
        private bool traceListFilesCallEnabled;
        private bool traceDownloadMessagesCallEnabled;

        /// <summary>
        /// Loads the three flags. On a load or parse failure, the flags keep whatever values were
        /// assigned before the exception. For example, if the third lookup throws, the first two
        /// flags are kept.
        /// </summary>
        private void InitializeConfiguration()
        {
            try
            {
                if (this.configurationInitialized)
                    return;

                this.InitializeCurrentDirectory();

                string configFile = Path.Combine(this.currentDirectory, OperationsCallsTracer.configFileName);
                if (File.Exists(configFile))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(configFile);
                    // The list-files flag is read from the traceGetDocumentStateCall element, and
                    // the upload flag from traceUploadDocumentCall.
                    this.traceListFilesCallEnabled = GetNodeBooleanAttribute(xmlDoc, "traceGetDocumentStateCall", "enabled");
                    this.traceDownloadMessagesCallEnabled = GetNodeBooleanAttribute(xmlDoc, "traceDownloadMessagesCall", "enabled");
                    this.traceUploadFilesCallEnabled = GetNodeBooleanAttribute(xmlDoc, "traceUploadDocumentCall", "enabled");
                }

                this.configurationInitialized = true;
            }
            catch (Exception)
            {
                // Marking the configuration done even on failure stops a bad file from being
                // re-read and failing again on every trace call.
                this.configurationInitialized = true;
            }
        }

        /// <summary>
        /// CodeBase is a file URI whose path is escaped, so UnescapeDataString turns sequences such
        /// as %20 back into spaces before the directory name is taken.
        /// </summary>
        private void InitializeCurrentDirectory()
        {
            if (this.currentDirectory != null)
                return;

            UriBuilder uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
            string pathExeFile = Uri.UnescapeDataString(uri.Path);
            this.currentDirectory = Path.GetDirectoryName(pathExeFile);
        }

        /// <summary>
        /// Returns false when no element has that tag or the value does not parse. bool.TryParse
        /// accepts "true" or "false" in any letter case. A missing attribute makes Attributes[...]
        /// null, so .Value throws, and InitializeConfiguration catches that.
        /// </summary>
        private bool GetNodeBooleanAttribute(XmlDocument xmlDoc, string nodeName, string attributeName)
        {
            bool attributeValue = false;

            // GetElementsByTagName matches at any depth, and only the first match is used.
            XmlNodeList nodes = xmlDoc.GetElementsByTagName(nodeName);
            if (nodes != null && nodes.Count > 0)
            {
                bool attribValue;
                if (bool.TryParse(nodes[0].Attributes[attributeName].Value, out attribValue))
                    attributeValue = attribValue;
            }

            return attributeValue;
        }

        /// <summary>
        /// Logs only the hubId of the first identifier. An empty identifiers array throws, and the
        /// record becomes an error line instead.
        /// </summary>
        public void TraceListFilesCallInput(HubB2BReadApi.Filter hubFilter)
        {
            try
            {
                this.InitializeConfiguration();

                if (traceListFilesCallEnabled == false)
                    return;

                List<string> logs = new List<string>();
                // DateTime.Now.ToString() formats with the current culture, so the timestamp
                // layout depends on the machine's settings.
                string logInput = DateTime.Now.ToString() + " - listFiles - Input";
                logs.Add(logInput);

                logInput = "hubId: " + hubFilter.identifiers[0].hubId;
                logs.Add(logInput);

                this.WriteLogFile(logs);
            }
            catch (Exception e)
            {
                this.WriteError(e, "TraceListFilesCallInput");
            }
        }

        /// <summary>
        /// Repeats the directory setup so that writing does not depend on configuration having run.
        /// AppendAllLines creates the file if needed and ends each entry with a newline.
        /// </summary>
        private void WriteLogFile(List<string> logs)
        {
            InitializeCurrentDirectory();

            File.AppendAllLines(Path.Combine(this.currentDirectory, OperationsCallsTracer.logFileName), logs);
        }

        /// <summary>
        /// Catches everything, so a failure while logging an error cannot escape the trace methods.
        /// </summary>
        private void WriteError(Exception exception, string tag)
        {
            try
            {
                InitializeCurrentDirectory();

                // The message ends its line, so the next entry starts on a line of its own.
                File.AppendAllText(Path.Combine(this.currentDirectory, OperationsCallsTracer.logFileName), tag + ": " + exception.Message + Environment.NewLine);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Produces the header, a count line, then for each document one line, one line per status
        /// key and one line per status. For example, two documents, each with one key holding three
        /// statuses, give 2 + 2 × (1 + 1 + 3) = 12 lines before the separator.
        /// </summary>
        public void TraceListFilesCallOutput(HubB2BReadApi.Document[] hubDocuments)
        {
            try
            {
                this.InitializeConfiguration();

                if (traceListFilesCallEnabled == false)
                    return;

                List<string> logs = new List<string>();
                string logOutput = DateTime.Now.ToString() + " - listFiles - Output";
                logs.Add(logOutput);

                // Enumerable.Count on a null array throws ArgumentNullException. Because lines are
                // written only at the end, any failure discards the whole record.
                logOutput = "numero documenti ritornati: " + hubDocuments.Count().ToString();
                logs.Add(logOutput);

                foreach (HubB2BReadApi.Document doc in hubDocuments)
                {
                    logOutput = "senderId: " + doc.senderId + " - recipientId: " + doc.recipientId + " - hubId: " + doc.identifier.hubId + " - flowType: " + doc.flowType;
                    logs.Add(logOutput);
                    foreach (HubB2BReadApi.MapStatusListItem value in doc.status)
                    {
                        logOutput = "key: " + value.key;
                        logs.Add(logOutput);
                        foreach (HubB2BReadApi.Status status in value.value)
                        {
                            logOutput = "timestamp: " + status.timestamp.ToString() + " - name: " + status.name + " - description: " + status.description + " - hubName: " + status.hubName + " - extId: " + status.extId + " - active: " + status.IsActive().ToString() + " - type: " + status.type;
                            logs.Add(logOutput);
                        }
                    }
                }
                // "\n" plus the line terminator added by AppendAllLines leaves a blank line after
                // each output record. Input records add none, so an input record is followed
                // directly by the next record.
                logs.Add("\n");

                this.WriteLogFile(logs);
            }
            catch (Exception e)
            {
                this.WriteError(e, "TraceListFilesCallOutput");
            }
        }

        public void TraceDownloadMessagesCallInput(string hubId)
        {
            try
            {
                this.InitializeConfiguration();

                if (traceDownloadMessagesCallEnabled == false)
                    return;

                List<string> logs = new List<string>();
                string logInput = DateTime.Now.ToString() + " - downloadMessages - Input";
                logs.Add(logInput);

                logInput = "hubId: " + hubId;
                logs.Add(logInput);

                this.WriteLogFile(logs);
            }
            catch (Exception e)
            {
                this.WriteError(e, "TraceDownloadMessagesCallInput");
            }
        }

        /// <summary>
        /// Writes one line per message. A null sdi on any message throws, and only the error line
        /// is written.
        /// </summary>
        public void TraceDownloadMessagesCallOutput(HubMessageService.Message[] messages)
        {
            try
            {
                this.InitializeConfiguration();

                if (traceDownloadMessagesCallEnabled == false)
                    return;

                List<string> logs = new List<string>();
                string logOutput = DateTime.Now.ToString() + " - downloadMessages - Output";
                logs.Add(logOutput);

                logOutput = "numero messaggi scaricati: " + messages.Count().ToString();
                logs.Add(logOutput);

                foreach (HubMessageService.Message mex in messages)
                {
                    logOutput = "hubId: " + mex.hubId + " - type: " + mex.type + " - id: " + mex.id + " - sdi type: " + mex.sdi.type + " - sdi id: " + mex.sdi.id + " - name: " + mex.name + " - description: " + mex.description;
                    logs.Add(logOutput);
                }
                logs.Add("\n");

                this.WriteLogFile(logs);
            }
            catch (Exception e)
            {
                this.WriteError(e, "TraceDownloadMessagesCallOutput");
            }
        }

        /// <summary>
        /// Writes one line per upload followed by one line per file of that upload, with no
        /// trailing blank line.
        /// </summary>
        public void TraceUploadFilesCallInput(HubB2BWriteApi.Upload[] uploads)
        {
            try
            {
                this.InitializeConfiguration();

                if (traceUploadFilesCallEnabled == false)
                    return;

                List<string> logs = new List<string>();
                string logInput = DateTime.Now.ToString() + " - uploadFiles - Input";
                logs.Add(logInput);

                foreach (HubB2BWriteApi.Upload doc in uploads)
                {
                    logInput = "senderId: " + doc.senderId + " - recipientId: " + doc.recipientId + " - flow type: " + doc.flow.type;
                    logs.Add(logInput);
                    foreach (HubB2BWriteApi.File file in doc.files)
                    {
                        logInput = "name: " + file.name + " - date: " + file.date.ToString() + " - id: " + file.id;
                        logs.Add(logInput);
                    }
                }

                this.WriteLogFile(logs);
            }
            catch (Exception e)
            {
                this.WriteError(e, "TraceUploadFilesCallInput");
            }
        }

        /// <summary>
        /// Writes two lines per returned document: identity and flow, then its single status.
        /// </summary>
        public void TraceUploadFilesCallOutput(HubB2BWriteApi.Document[] hubDocs)
        {
            try
            {
                this.InitializeConfiguration();

                if (traceUploadFilesCallEnabled == false)
                    return;

                List<string> logs = new List<string>();
                string logOutput = DateTime.Now.ToString() + " - uploadFiles - Output";
                logs.Add(logOutput);

                foreach (HubB2BWriteApi.Document doc in hubDocs)
                {
                    logOutput = "senderId: " + doc.senderId + " - recipientId: " + doc.recipientId + " - hubId: " + doc.identifier.hubId + " - flowType: " + doc.flow.type;
                    logs.Add(logOutput);
                    logOutput = "timestamp: " + doc.status.timestamp.ToString() + " - name: " + doc.status.name + " - description: " + doc.status.description + " - active: " + doc.status.active.ToString();
                    logs.Add(logOutput);
                }
                logs.Add("\n");

                this.WriteLogFile(logs);
            }
            catch (Exception e)
            {
                this.WriteError(e, "TraceUploadFilesCallOutput");
            }
        }
    }
}
