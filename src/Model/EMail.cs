using System.Xml.Serialization;

namespace ZALVINIA.Hub.Model
{
    /// <summary>
    /// Definisce i dati indicati per l'invio della Email al destinatario della stessa.
    /// </summary>
    public class EMail
    {
        // Proprietà

        /// <summary>
        /// Oggetto della Email.
        /// </summary>
        public string Subject
        {
            get;
            set;
        }

        /// <summary>
        /// Cc della Email. Assieme al Destinatario indicati nei Campi "Reciptient" formano il campo del messaggio da inviate effettivamente. 
        /// </summary>
        public string Cc
        {
            // Stored as a single string; any splitting into several addresses happens wherever
            // this value is used.
            get;
            set;
        }

        /// <summary>
        /// Corpo della Email.
        /// </summary>
        public string Body
        {
            get;
            set;
        }
    }
}
