/*
 * A COM-visible authentication result, reached by COM clients through IAuthenticationResult only,
 * since no class interface is generated. The setters are internal, so COM callers can only read.
 * Strings start empty rather than null, and IsOK starts false.
 */
using System.Runtime.InteropServices;

namespace ZALVINIA.Hub.Model.Interop
{
    [ComVisible(true),
    ClassInterface(ClassInterfaceType.None), 
    Guid("052C9CC3-2FA4-42F6-82A8-DFDA8B3AA3B1"), 
    ComDefaultInterface(typeof(IAuthenticationResult)), 
    ProgId("ZALVINIA.Hub.Model.Interop.AuthenticationResult")]
    public class AuthenticationResult : IAuthenticationResult
    {
        public AuthenticationResult()
        {
            SecurityToken = string.Empty;
            ErrorCode = string.Empty;
            ErrorDescription = string.Empty;
        }

        public string SecurityToken { get; internal set; }
        public bool IsOK { get; internal set; }
        public string ErrorCode { get; internal set; }
        public string ErrorDescription { get; internal set; }
    }
}
