using System;

namespace ZALVINIA.Hub.Model
{
    /// <summary>
    /// Immutable protocol id with its date.
    /// </summary>
    public class Protocol
    {
        public Protocol(string id, DateTime date)
        {
            Id = id;
            Date = date;
        }

        public string Id { get; private set; }
        public DateTime Date { get; private set; }
    }
}
