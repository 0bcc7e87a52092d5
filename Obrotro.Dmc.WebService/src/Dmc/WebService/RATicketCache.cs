/*
 * Stores host and ticket string pairs keyed by Guid and remembers the key of the most recent Add.
 * Add, the indexer and LastTicketGuid each take the same lock object, so the dictionary and the
 * last key change together under one lock.
 */
using System;
using System.Collections.Generic;
using Obrotro.Dmc.WebService;

namespace Obrotro.Dmc.WebService
{
    public class RATicketDataContext
    {
        private string ticket;
        private string host;

        public string Ticket
        {
            get { return ticket; }
        }

        public string Host
        {
            get { return host; }
        }

        public RATicketDataContext(string host, string ticket)
        {
            this.host = host;
            this.ticket = ticket;
        }

    }

    public class RATicketCache
    {
        Dictionary<Guid, RATicketDataContext> collection;
        readonly object collectionLock = new object();
        /// <summary>
        /// Only Add updates this; writing through the indexer setter leaves it unchanged.
        /// </summary>
        private Guid lastGuid;

        public RATicketCache()
        {
            collection = new Dictionary<Guid, RATicketDataContext>();
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key before lastGuid is assigned, so a failed Add
        /// leaves the last key as it was.
        /// </summary>
        public void Add(Guid key, string host, string value)
        {
            lock (collectionLock)
            {
                collection.Add(key, new RATicketDataContext(host, value));
                lastGuid = key;
            }
        }

        public int Count
        {
            get
            {
                return collection.Count;
            }
        }

        public Guid LastTicketGuid
        {
            get
            {
                lock (collectionLock)
                {
                    return lastGuid;
                }
            }
        }
        /// <summary>
        /// The getter throws KeyNotFoundException for an unknown key; the setter adds or replaces
        /// an entry without updating lastGuid.
        /// </summary>
        public RATicketDataContext this[Guid key]
        {
            set { lock (collectionLock) { collection[key] = value; } }
            get { lock (collectionLock) { return collection[key]; } }
        }

    }
}
