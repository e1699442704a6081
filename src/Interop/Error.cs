/*
 * Turns an exception into a COM-visible error holding its message and a code taken from the first
 * Win32Exception found along the InnerException chain.
 */
using System;

namespace ZALVINIA.Hub.Interop
{
    /// <summary>
    /// Rappresenta le informazioni sull'errore che interrompe l'esecuzione di un'operazione.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComDefaultInterface(typeof(IError))]
    [System.Runtime.InteropServices.ProgId("ZALVINIA.Hub.Interop")]
    [System.Runtime.InteropServices.GuidAttribute("F8BF78AF-BD69-46C7-883F-D33E5FEDC733")]
    public class Error : IError
    {
        /// <summary>
        /// Description always comes from the outer exception, even when Code comes from an inner
        /// one.
        /// </summary>
        public Error(Exception ex)
        {
            this.Description = ex.Message;
            this.Code = GetErrorCode(ex);
        }

        /// <summary>
        /// Codice dell'errore riscontrato.
        /// </summary>
        public string Code { get; private set; }

        /// <summary>
        /// Descrizione dell'errore riscontrato.
        /// </summary>
        public string Description { get; private set; }

        #region Metodi privati

        /// <summary>
        /// Also used directly by the authentication methods to fill AuthenticationResult.ErrorCode.
        /// Example: an exception wrapping a Win32Exception with native code 5 returns "5".
        /// </summary>
        internal static string GetErrorCode(Exception e)
        {
            System.ComponentModel.Win32Exception interopException = e as System.ComponentModel.Win32Exception;
            if (interopException != null)
            {
                return interopException.NativeErrorCode.ToString();
            }
            else if (e.InnerException != null)
                return GetErrorCode(e.InnerException);
            // A chain without any Win32Exception yields an empty string, not null.
            return String.Empty;
        }

        #endregion
    }
}
