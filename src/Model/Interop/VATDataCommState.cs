/*
 * A COM-visible, flattened copy of the model VATDataCommState, reached through IVATDataCommState.
 * Every string starts empty, so a COM client reading a fresh instance gets "" rather than null.
 */
using System.Runtime.InteropServices;

namespace ZALVINIA.Hub.Model.Interop
{
    [ComVisible(true),
    ClassInterface(ClassInterfaceType.None), 
    Guid("DFA1DA7E-AEC1-4F5E-BFF2-1BC1A0379959"), 
    ComDefaultInterface(typeof(IVATDataCommState)), 
    ProgId("ZALVINIA.Hub.Model.Interop.VATDataCommState")]
    public class VATDataCommState : IVATDataCommState
    {
        public VATDataCommState()
        {
            FiscalCode = string.Empty;
            TransmitterId = string.Empty;
            SenderId = string.Empty;
            FileType = string.Empty;
            FileName = string.Empty;
            Year = string.Empty;
            Period = string.Empty;
            HubId = string.Empty;
            SrId = string.Empty;
            Status = string.Empty;
            ApplicationName = string.Empty;
        }

        public string FiscalCode { get; set; }
        public string TransmitterId { get; set; }
        public string SenderId { get; set; }
        public string FileType { get; set; }
        public string FileName { get; set; }
        public string Year { get; set; }
        public string Period { get; set; }
        public string HubId { get; set; }
        public string SrId { get; set; }
        public string Status { get; set; }
        public string ApplicationName { get; set; }

        /// <summary>
        /// Sender and Transmitter must be non-null, because only their Id values are copied, into
        /// SenderId and TransmitterId. Any null source value replaces the empty default with null.
        /// </summary>
        internal void CopyFrom(ZALVINIA.Hub.Model.VATDataCommState dataCommState)
        {
            ApplicationName = dataCommState.ApplicationName;
            FileName = dataCommState.FileName;
            FileType = dataCommState.FileType;
            FiscalCode = dataCommState.FiscalCode;
            HubId = dataCommState.HubId;
            Period = dataCommState.Period;
            SenderId = dataCommState.Sender.Id;
            SrId = dataCommState.SrId;
            Status = dataCommState.Status;
            TransmitterId = dataCommState.Transmitter.Id;
            Year = dataCommState.Year;
        }
    }
}
