/*
 * Dual COM interface giving read-only fields of a received invoice: hub identifier, status name,
 * description and change date, document number and date, the three party identifiers, and an
 * attachment flag.
 */
using System;
using System.Runtime.InteropServices;

namespace ZALVINIA.Hub.Interop.ElectronicInvoicing.Model
{
    [Guid("AA46BCAD-C501-4B58-B02D-80EE28CCA609")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComVisible(true)]
    public interface IReceivedInvoice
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
        bool HasAttachments { get; }
    }
}
