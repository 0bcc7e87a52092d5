/*
 * Tracks chart results by Guid: a key is registered with a null placeholder, later filled with a
 * TrendsChartDataContext built from a stream, format and report name, and handed out once by
 * Remove. Failures go in a separate error map that GetException empties as it reads. Each map has
 * its own lock, so the two are updated independently. A static factory lazily creates one shared
 * MSChartWrapper for all callers.
 */
namespace Obrotro.Dmc.WebService
{
using System;
using System.Collections.Generic;
using System.IO;


public class TrendsChartCache
{
    /// <summary>
    /// A null value marks a key registered by AddKey whose chart is not stored yet, so ChartExists
    /// and IsChartStreamNull are both true for it.
    /// </summary>
    private Dictionary<Guid, TrendsChartDataContext> collection;
    private Dictionary<Guid, Exception> errors;
    private readonly object collectionLock = new object();
    private readonly object errorLock = new object();

    public TrendsChartCache()
    {
        this.collection = new Dictionary<Guid, TrendsChartDataContext>();
        this.errors = new Dictionary<Guid, Exception>();
    }

    public void AddKey(Guid key)
    {
        lock (collectionLock)
        {
            // Dictionary.Add throws ArgumentException for a key already present, so a key can be
            // registered only once until Remove takes it out.
            collection.Add(key, null);
        }
    }

    public void AddException(Guid key, Exception exception)
    {
        lock (errorLock)
        {
            // A second exception for the same key throws unless GetException has already consumed
            // the first.
            errors.Add(key, exception);
        }
    }

    public Exception GetException(Guid key)
    {
        Exception ex = null;
        lock (errorLock)
        {
            if (errors.TryGetValue(key, out ex))
            {
                errors.Remove(key);
            }
        }
        return ex;
    }

    public void AddStream(Guid key, MemoryStream stream, ExportFormat format, string reportName)
    {
        lock (collectionLock)
        {
            // Indexer assignment inserts when AddKey was never called and replaces any earlier
            // context.
            collection[key] = new TrendsChartDataContext(stream, format, reportName);
        }
    }

    public TrendsChartDataContext Remove(Guid key)
    {
        TrendsChartDataContext ctx = null;
        lock(collectionLock)
        {
            if (collection.TryGetValue(key, out ctx))
            {
                collection.Remove(key);
            }
        }
        return ctx;
    }

    public bool ChartExists(Guid key)
    {
        bool isGenerated = false;
        lock (collectionLock)
        {
            if (collection.ContainsKey(key))
            {
                isGenerated = true;
            }
        }
        return isGenerated;
    }

    public bool IsChartStreamNull(Guid key)
    {
        bool isChartDataNull = false;
        lock (collectionLock)
        {
            // The indexer throws KeyNotFoundException for an unknown key, so ChartExists must be
            // checked first.
            if (collection[key] == null)
            {
                isChartDataNull = true;
            }
        }
        return isChartDataNull;
    }

    public int Count
    {
        get
        {
            // Reads the count without taking collectionLock.
            return this.collection.Count;
        }
    }

    public TrendsChartDataContext this[Guid key]
    {
        get
        {
            lock (collectionLock)
            {
                return this.collection[key];
            }
        }
        set
        {
            lock (collectionLock)
            {
                this.collection[key] = value;
            }
        }
    }
}

internal static class TrendsChartFactory
{
    private static object lockObject = new object();
    private static ITrendsChart chart;

    internal static ITrendsChart GetChart()
    {
        if (chart == null)
        {
            lock (TrendsChartFactory.lockObject)
            {
                // Checked again under the lock so that threads passing the first check together
                // create only one wrapper.
                if (chart == null)
                {
                    chart = new MSChartWrapper();
                }
            }
        }

        return chart;
    }
}
}
