namespace Obrotro.Dmc.Common.Utilities
{
    /// <summary>
    /// The parts of a dynamic LINQ query: filter, projection, order and paging.
    /// </summary>
    public class DynamicQueryInput
    {
        /// <summary>
        /// Creates an empty query input.
        /// </summary>
        public DynamicQueryInput()
        {
        }

        /// <summary>
        /// Creates a query input.
        /// </summary>
        /// <param name="filter">The where clause.</param>
        /// <param name="select">The projection.</param>
        /// <param name="orderby">The sort clause.</param>
        /// <param name="take">The number of rows to return.</param>
        /// <param name="skip">The number of rows to skip.</param>
        public DynamicQueryInput(string filter, string select, string orderby, int take, int skip)
        {
            this.Filter = filter;
            this.Select = select;
            this.Orderby = orderby;
            this.Take = take;
            this.Skip = skip;
        }

        /// <summary>
        /// Gets or sets the where clause.
        /// </summary>
        public string Filter { get; set; }

        /// <summary>
        /// Gets or sets the projection.
        /// </summary>
        public string Select { get; set; }

        /// <summary>
        /// Gets or sets the sort clause.
        /// </summary>
        public string Orderby { get; set; }

        /// <summary>
        /// Gets or sets the number of rows to skip.
        /// </summary>
        public int Skip { get; set; }

        /// <summary>
        /// Gets or sets the number of rows to return.
        /// </summary>
        public int Take { get; set; }

        /// <summary>
        /// Appends a clause, such as "and MachineRole == 0", to the end of the where clause.
        /// </summary>
        /// <param name="clause">The clause, starting with its connective.</param>
        public void AppendFilter(string clause)
        {
            this.Filter = this.Filter + " " + clause;
        }
    }
}
