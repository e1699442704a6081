namespace ZALVINIA.Hub.Model.Interop
{
    using System;
    using System.Linq;

   using System.Runtime.InteropServices;


   /// <summary>
    /// Wraps the AuthenticationResult object in a COM friendly interface.
    /// </summary>
    [ComVisible(true)]
    [Guid("30EE3BA0-D4B9-45f9-9471-0884497A1A54")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IAuthenticationResult
    {
          /// <summary>
          /// The security token from a successful authentication 
          /// request. Used by VAT Data Communication to authenticate
          /// the sender of the e-invoice files. 
          /// </summary>
          /// <remarks>If the IsOK is false, this will be an empty string.
          /// <br/><br/>Added 12/25/2014</remarks>
        string SecurityToken { get; }

          /// <summary>
          /// Indicates the success of the authentication request.
          /// If true, then the SecurityToken property is the token.
          /// If false, then the ErrorCode and ErrorDescription properties
          /// will describe the error.
          /// </summary>
          /// <remarks><br/><br/>Added 12/25/2014</remarks>
        bool IsOK { get; }

          /// <summary>
          /// Contains the return code from a failed authentication
          /// call.  See ErrorDescription for more details.
          /// </summary>
          /// <remarks>NEVER REBASE ERRORCODE TO 0.  If successful,
          /// ErrorCode will be set equal to "R0" - otherwise, it will
          /// contain the error code from Agenzia.
          /// <br/><br/>Added 12/25/2014</remarks>
        string ErrorCode { get; }

          /// <summary>
          /// A description of a failed authentication call. If
          /// the call was successful, this will contain an
          /// empty string.
          /// </summary>
          /// <remarks><br/><br/>
          /// <br/><br/>Added 12/25/2014</remarks>
        string ErrorDescription { get; }
    }
}
