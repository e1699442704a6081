/*
 * Immutable outcome of sending a VAT data communication. It holds the file and hub identifiers, a
 * URL, an IsOK flag, and an error code and description, all fixed by the constructor with no check
 * that IsOK and the error fields agree.
 */
namespace ZALVINIA.Hub.Model
{
    public partial class SendingVATDataCommResult
    {
        public SendingVATDataCommResult(string idFile, string hubId, string url, bool isOK, string errorCode, string errorDescription)
        {
            IdFile = idFile;
            HubId = hubId;
            Url = url;
            IsOK = isOK;
            ErrorCode = errorCode;
            ErrorDescription = errorDescription;
        }

        public string ErrorCode { get; private set; }
        public string ErrorDescription { get; private set; }
    }
}
