// Stands in for the element collections of System.Windows.Forms.DataVisualization.Charting
// (MS Chart): SeriesCollection, ChartAreaCollection, LegendCollection and TitleCollection, with
// only the members the web service's MSChartWrapper uses.
using System.Collections.Generic;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Elements of one kind, found by index or by name.
    /// </summary>
    public class ChartNamedElementCollection<T> : IEnumerable<T> where T : ChartNamedElement
    {
        private readonly List<T> items = new List<T>();

        /// <summary>Number of elements.</summary>
        public int Count { get { return items.Count; } }

        /// <summary>The element with the given name.</summary>
        /// <exception cref="ArgumentException">No element has that name.</exception>
        public T this[string name]
        {
            get
            {
                T item = items.Find(i => i.Name == name);
                if (item == null)
                {
                    throw new ArgumentException("No chart element named '" + name + "'.", "name");
                }

                return item;
            }
        }

        /// <summary>Adds an element.</summary>
        public void Add(T item)
        {
            items.Add(item);
        }

        /// <summary>Removes all elements.</summary>
        public void Clear()
        {
            items.Clear();
        }

        /// <summary>Enumerates the elements in the order added.</summary>
        public IEnumerator<T> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }

    /// <summary>The series of a chart.</summary>
    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        /// <summary>Creates a series with the given name, adds it and returns it.</summary>
        public Series Add(string name)
        {
            Series series = new Series(name);
            Add(series);
            return series;
        }
    }

    /// <summary>The chart areas of a chart.</summary>
    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
    }

    /// <summary>The legends of a chart.</summary>
    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
    }

    /// <summary>The titles of a chart.</summary>
    public class TitleCollection : ChartNamedElementCollection<Title>
    {
        /// <summary>Creates a title showing the given text, adds it and returns it.</summary>
        public Title Add(string text)
        {
            Title title = new Title(text);
            Add(title);
            return title;
        }
    }
}
