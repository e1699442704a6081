/*
 * Holds a file hash as a type and a value, copied from either of two service Hash types that share
 * these two fields. The two constructors are otherwise identical, and a null argument throws
 * NullReferenceException.
 */
using System;

namespace ZALVINIA.Hub.Model
{
    /// <summary>
    /// Hash di un file.
    /// </summary>
    public partial class Hash
    {
        /// <summary>
        /// Istanzia la classe a partire dal modello dati precedente.
        /// </summary>
        /// <param name="hash">Hash del vecchio modello dati</param>
        public Hash(ZALVINIA.Hub.HubService.Hash hash)
        {
            Type = hash.type;
            Value = hash.value;
        }

        /// <summary>
        /// Istanzia la classe a partire dal modello dati corrente.
        /// </summary>
        /// <param name="hash">Hash del modello dati corrente</param>
        public Hash(ZALVINIA.Hub.HubMessageService.Hash hash)
        {
            // SdIMessage uses this overload when it wraps the file of a downloaded message.
            Type = hash.type;
            Value = hash.value;
        }

        /// <summary>
        /// Tipo hash.
        /// </summary>
        public string Type
        {
            get;
            set;
        }

        /// <summary>
        /// Valore hash.
        /// </summary>
        public string Value
        {
            get;
            set;
        }
    }
}
