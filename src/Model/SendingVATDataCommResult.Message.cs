/*
 * Holds the outcome of sending a VAT data communication: file id, hub id, URL, a success flag and
 * a message. The setters are private, so the values are fixed at construction.
 */
namespace ZALVINIA.Hub.Model
{
    public partial class SendingVATDataCommResult
    {
        public SendingVATDataCommResult(string idFile, 
            string hubId, 
            string url, 
            bool isOK, 
            string message)
        {
            IdFile = idFile;
            HubId = hubId;
            Url = url;
            IsOK = isOK;
            Message = message;
        }

        public string IdFile { get; private set; }
        public string HubId { get; private set; }
        public string Url { get; private set; }
        public bool IsOK { get; private set; }
        public string Message { get; private set; }
    }
}
