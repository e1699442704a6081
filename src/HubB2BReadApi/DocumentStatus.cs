// Helpers on the read service's data types that the model uses to read a document's state.
namespace ZALVINIA.Hub.HubB2BReadApi {
    using System;

    public partial class Document {

        /// <summary>
        /// Key of the status map under which the hub keeps its own statuses.
        /// </summary>
        private const string HubStatusKey = "HUB";

        /// <summary>
        /// The current status of the document, whatever its source: the most recent one (highest
        /// timestamp) among all the lists of the status map; on equal timestamps the one that comes
        /// later. Null when the document has no status.
        /// </summary>
        public Status GetCurrentStatus() {
            Status current = null;

            if (status != null)
                foreach (MapStatusListItem item in status)
                    current = MostRecent(current, item);

            return current;
        }

        /// <summary>
        /// The current status on the hub: the most recent one in the list kept under the "HUB" key
        /// (key compared ignoring case). Null when the document has no HUB status.
        /// </summary>
        public Status GetHubCurrentStatus() {
            Status current = null;

            if (status != null)
                foreach (MapStatusListItem item in status)
                    if (item != null && string.Equals(item.key, HubStatusKey, StringComparison.OrdinalIgnoreCase))
                        current = MostRecent(current, item);

            return current;
        }

        /// <summary>
        /// The date the document was delivered (receiptDate), as a local calendar date without time:
        /// a timestamp with an offset or in UTC is first converted to local time, as the SOAP
        /// inspector does with the receiptDate element. Null when the hub sent no receiptDate.
        /// </summary>
        public DateTime? GetReceiptDate() {
            if (!receiptDateSpecified)
                return null;

            DateTime date = receiptDate;
            if (date.Kind == DateTimeKind.Utc)
                date = date.ToLocalTime();

            return date.Date;
        }

        private static Status MostRecent(Status current, MapStatusListItem item) {
            if (item == null || item.value == null)
                return current;

            foreach (Status candidate in item.value)
                if (candidate != null && (current == null || candidate.timestamp >= current.timestamp))
                    current = candidate;

            return current;
        }
    }

    public partial class Status {

        /// <summary>
        /// Whether the document can still change (the active flag of this status); null when the hub
        /// did not send the flag, so that unknown stays apart from false.
        /// </summary>
        public bool? IsActive() {
            if (!activeSpecified)
                return null;

            return active;
        }
    }
}
