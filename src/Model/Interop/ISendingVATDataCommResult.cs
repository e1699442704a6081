namespace ZALVINIA.Hub.Model.Interop
{
    using System;
    using System.Linq;

    using System.Runtime.InteropServices;
    using System.Net.NetworkInformation;

    /// <summary>
    /// Wraps the SendingVATDataCommResult object in a COM friendly interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("7F162A05-3933-4197-A55E-C3919BE32864")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISendingVATDataCommResult
    {
          /// <summary>
          /// The id of the file that was sent.  Only valid if the call was successful.
          /// </summary>
          /// <remarks>If there was a problem when sending the file, this property will
          /// equal an empty string "".<br/><br/>
        /// Added 12/25/2014</remarks>
        string IdFile { get; }

          /// <summary>
          /// The unique id of the HUB PEC keeper that received the file sent as an e-invoice.
          /// Only valid if the call was successful.
          /// </summary>
          /// <remarks>If there was a problem when sending the file, this property will
          /// equal an empty string "".<br/><br/>
          /// Added 12/25/2014</remarks>
        string HubId { get; }

          /// <summary>
          /// Corresponds to identificativoSdi.  The network address at which Agenzia
          /// responded.
          /// </summary>
          /// <remarks>Only valid if the call was successful.  If there was a problem
          /// when sending the file, this property will equal an empty string "".<br/><br/>
          /// Added 12/25/2014</remarks>
        string Url { get; }

          /// <summary>
          /// Indicates the success of the sendfile request.  If this is TRUE, then
          /// the remaining properties (IdFile, HubId, and Url) will contain real values.
          /// </summary>
          /// <remarks><br/><br/>
          /// Added 12/25/2014</remarks>
        bool IsOK { get; }

          /// <summary>
          /// Contains the return code from a failed send file operation.
          /// This is the error code sent back from Agenzia.
          /// </summary>
          /// <remarks>Will be valid if IsOK = FALSE, sent in the errore property
          /// when an error occurred while sending the file to the hub.<br/><br/>
          /// Added 12/25/2014</remarks>
        string ErrorCode { get; }

          /// <summary>
          /// Contains a description of the return code from a failed send file operation.
          /// This is the error description sent back from Agenzia.
          /// </summary>
          /// <remarks>Will be valid if IsOK = FALSE, sent in the errore property
          /// when an error occurred while sending the file to the hub.<br/><br/>
          /// Added 12/25/2014</remarks>
        string ErrorDescription { get; }
    }
}
