/*
 * Dual COM interface giving read-only fields of an uploaded invoice: hub identifier, status name,
 * description and change date, document number and date, and transmitter, sender and recipient
 * identifiers.
 */
using System;
using System.Runtime.InteropServices;

namespace ZALVINIA.Hub.Interop.ElectronicInvoicing.Model
{
    [Guid("099AB2D3-1462-4D29-B9B3-3CD863447258")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IUploadedInvoice
    {
        string HubId { get; }
        string StatusName { get; }
        string Description { get; }
        DateTime StatusChangeDate { get; }
        string DocumentNumber { get; }
        DateTime DocumentDate { get; }
        string TransmitterId { get; }
        string SenderId { get; }
        string RecipientId { get; }
    }
}
