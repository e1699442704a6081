/*
 * Pairs a protocol identifier with its protocol date. Both are set once in the constructor and
 * cannot change afterwards.
 */
using System;

namespace ZALVINIA.Hub.Model
{
    public class Protocol
    {
        public Protocol(string id, DateTime date)
        {
            Id = id;
            Date = date;
        }

        /// <summary>
        /// Identificativo del protocollato.
        /// </summary>
        public string Id { get; private set; }

        /// <summary>
        /// Data di protocollazione.
        /// </summary>
        public DateTime Date { get; private set; }
    }
}
