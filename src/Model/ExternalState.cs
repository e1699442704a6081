using System.Xml.Serialization;
using ZALVINIA.Hub;

namespace ZALVINIA.Hub.Model
{
    /// <summary>
    /// Rappresenta lo stato di un documento mantenuto in maniera
    /// impropria direttamente sul datawarehouse.
    /// </summary>
    public partial class ExternalState
    {
        // Costruttori

        /// <summary>
        /// Costruttore della classe <see cref="ExternalState"/> da oggetto <see cref="Hub.HubB2BReadApi.Status"/>.
        /// </summary>
        /// <param name="status">Stato esterno con cui inizializzare l'oggetto.</param>
        public ExternalState(Hub.HubB2BReadApi.Status status)
        {
            // In this constructor Name comes from the status code and Source from the status type,
            // not from fields with those names. DocumentState builds this only when extId is
            // present, so Id is never empty here.
            Id = status.extId;
            Name = status.code;
            Description = status.description;
            Timestamp = status.timestamp;
            Source = status.type;
        }

        /// <summary>
        /// Costruttore della classe <see cref="ExternalState"/> da oggetto <see cref="Hub.HubB2BWriteApi.ExtStatus"/>.
        /// </summary>
        /// <param name="extStatus">Stato esterno con cui inizializzare l'oggetto.</param>
        public ExternalState(Hub.HubB2BWriteApi.ExtStatus extStatus)
        {
            // Here every field copies the external status field of the same name. This constructor
            // is used only when extStatus is not null.
            Id = extStatus.id;
            Name = extStatus.name;
            Description = extStatus.description;
            Timestamp = extStatus.timestamp;
            Source = extStatus.source;
        }

        // Proprietà

        /// <summary>
        /// Timestamp di aggiornamento dello stato.
        /// </summary>
        public long Timestamp
        {
            get;
            private set;
        }

        /// <summary>
        /// Id dello stato.
        /// Generato da Hub.
        /// </summary>
        public string Id
        {
            get;
            private set;
        }

        /// <summary>
        /// Nome dello stato read only, stato sull'hub.
        /// </summary>
        public string Name
        {
            get;
            private set;
        }

        /// <summary>
        /// Descrizione dello stato.
        /// </summary>
        public string Description
        {
            get;
            private set;
        }

        /// <summary>
        /// Sorgente dello stato
        /// </summary>
        public string Source
        {
            get;
            private set;
        }
    
    }
}
