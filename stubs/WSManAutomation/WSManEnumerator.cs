// Stands in for the enumerator object (IWSManEnumerator) of the Windows COM library
// WSManAutomation (WsmAuto.dll). It pulls the items of a WS-Enumeration context from the
// endpoint as they are read, until the endpoint reports the end of the sequence.
namespace Interop.WSManAutomation
{
    using System.Collections.Generic;

    /// <summary>
    /// Items of one enumeration, fetched with Pull requests on demand.
    /// </summary>
    internal class WSManEnumerator : IWSManEnumerator
    {
        private readonly WSManSession session;
        private readonly string resourceUri;
        private readonly Queue<string> items = new Queue<string>();
        private string context;
        private bool endOfSequence;

        internal WSManEnumerator(WSManSession session, string resourceUri, string context, IEnumerable<string> firstItems, bool endOfSequence)
        {
            this.session = session;
            this.resourceUri = resourceUri;
            this.context = context;
            this.endOfSequence = endOfSequence || string.IsNullOrEmpty(context);
            foreach (string item in firstItems)
            {
                this.items.Enqueue(item);
            }
        }

        public bool AtEndOfStream
        {
            get
            {
                // A Pull may legally return no item before the end, so pull until one arrives or
                // the sequence ends.
                while (this.items.Count == 0 && !this.endOfSequence)
                {
                    this.context = this.session.Pull(this.resourceUri, this.context, this.items, out this.endOfSequence);
                    if (string.IsNullOrEmpty(this.context))
                    {
                        this.endOfSequence = true;
                    }
                }

                return this.items.Count == 0;
            }
        }

        public string ReadItem()
        {
            return this.AtEndOfStream ? string.Empty : this.items.Dequeue();
        }
    }
}
