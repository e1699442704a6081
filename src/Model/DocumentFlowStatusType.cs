/*
 * Document flow states with explicit values; Undefined is zero, so an unset status reads as
 * Undefined.
 */
namespace ZALVINIA.Hub.Model
{
    public enum DocumentFlowStatusType
    {
        Undefined = 0,
        Loaded = 1,
        Registered = 2,
        Verified = 3,
        Rejected = 4,
        Signed = 5,
        AvailableOnHub = 6,
        ReceivedByRecipient = 7,
        Sent = 8,
        TakenOver = 9,
        Error = 10,
        Accepted = 11,
        Refuse = 12,
        Undeliverable = 13,
        NoAnswer = 14
    }
}
