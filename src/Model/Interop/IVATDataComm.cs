namespace ZALVINIA.Hub.Model.Interop
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Supports communication with the Italian VAT system.
    /// </summary>
    /// <remarks>Added 12/25/2014</remarks>
    [ComVisible(true)]
    [Guid("55463C32-4DFB-40AB-8F24-06415377405C")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IVATDataComm
    {
        /// <remarks>Added 12/25/2014</remarks>
        string CompanyFiscalCode { get; set; }

        /// <remarks>Added 12/25/2014</remarks>
        bool Signed { get; set; }

        /// <remarks>Added 12/25/2014</remarks>
        string SignatoryFiscalCode { get; set; }

        /// <remarks>Added 12/25/2014</remarks>
        string SignatoryPin { get; set; }

        /// <summary>
        /// The name of the file being sent.
        /// </summary>
        /// <remarks>Added 12/25/2014</remarks>
        string FileName { get; set; }

        /// <summary>
        /// UTF8-encoded base64 contents of the e-invoice file to be sent.
        /// </summary>
        /// <remarks>Added 12/25/2014</remarks>
        string FileContent { get; set; }

        /// <remarks>Added 12/25/2014</remarks>
        int ReferenceYear { get; set; }

        /// <summary>
        /// Read together with ReferenceYear to identify the reporting period.
        /// </summary>
        int ReferenceQuarter { get; set; }
    }
}
