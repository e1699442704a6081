namespace ZALVINIA.Hub.Model
{
    /// <summary>
    /// The numeric values may be persisted or exchanged, so add new states only at the end and
    /// never renumber.
    /// </summary>
    public enum DocumentFlowStatusType
    {
        Undefined = 0,
        Loaded = 1,
        Registered = 2,
        Verified = 3,
        RejectedByAgyo = 4,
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
        NoAnswer = 14,
        Delivered = 15,
        FailedDelivery = 16,
        RejectedBySdI = 17,
        Stored = 18,
        Validated = 19,
        Downloaded = 20,
    }
}
