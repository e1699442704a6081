using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace ZALVINIA.Hub.Model.Interop
{
    /// <summary>
    /// Keep the GUID stable; the token is meaningful only when IsOK is true.
    /// </summary>
    [Guid("30EE3BA0-D4B9-45F9-9471-0884497A1A54")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IAuthenticationResult
    {
        string SecurityToken { get; }
        /// <summary>
        /// When this is false, read the error code and description instead of the token.
        /// </summary>
        bool IsOK { get; }
        string ErrorCode { get; }
        string ErrorDescription { get; }
    }
}
