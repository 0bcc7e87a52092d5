// Stands in for the query side of the controller's SDK "Get" operations (GetChbCommon, CommonGet,
// GroupChbCommon): property arguments with wildcards, the PowerShell-style filter scripts
// ("{ SessionKey -in $0 }", "{ Time -ge $param1 }", "{ DesktopGroupUid -ne $NULL }", -and/-or, ...),
// sorting ("+Name"/"-Time") and paging, over records of the SDK data-contract types.
namespace ControllerStandIn
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Text;

    /// <summary>
    /// A query the service cannot run (unknown property, malformed filter); ReturnCode names it.
    /// </summary>
    internal sealed class QueryException : Exception
    {
        public QueryException(string returnCode, string message)
            : base(message)
        {
            this.ReturnCode = returnCode;
        }

        public string ReturnCode { get; private set; }
    }

    /// <summary>
    /// Selects, sorts and pages records the way the SDK "Get" operations do.
    /// </summary>
    internal static class RecordQuery
    {
        /// <summary>
        /// Arguments the query understands itself; any other argument names a property of the record.
        /// </summary>
        private static readonly string[] Reserved = { "filter", "sortby", "maxrecordcount", "returntotalrecordcount", "skip", "property" };

        /// <summary>
        /// The records matching the arguments and the filter (all of them when arguments is null), sorted.
        /// </summary>
        public static List<object> Select(IEnumerable<object> records, Dictionary<string, object> arguments, Dictionary<string, object> variables)
        {
            var args = arguments ?? new Dictionary<string, object>();
            var vars = variables == null ? new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) : new Dictionary<string, object>(variables, StringComparer.OrdinalIgnoreCase);
            IEnumerable<object> result = records;

            foreach (var argument in args)
            {
                string key = argument.Key.ToLowerInvariant();
                // An argument given as null is one not given.
                if (Reserved.Contains(key) || key.StartsWith("$", StringComparison.Ordinal) || argument.Value == null)
                {
                    continue;
                }

                var name = argument.Key;
                var value = argument.Value;
                result = result.Where(r => Matches(Property(r, name), value, true)).ToList();
            }

            object filter = Argument(args, "filter");
            if (filter != null)
            {
                var expression = new FilterParser(filter.ToString(), vars).Parse();
                result = result.Where(expression).ToList();
            }

            var list = result.ToList();
            object sortBy = Argument(args, "sortby");
            if (sortBy != null)
            {
                list = Sort(list, sortBy.ToString());
            }

            return list;
        }

        /// <summary>
        /// One page of the selection, and its total count.
        /// </summary>
        public static object[] Page(List<object> selection, int skip, int maximumResultCount, out int total)
        {
            total = selection.Count;
            IEnumerable<object> page = selection.Skip(Math.Max(skip, 0));
            if (maximumResultCount >= 0)
            {
                page = page.Take(maximumResultCount);
            }

            return page.ToArray();
        }

        /// <summary>
        /// The value of an argument, its name matched ignoring case.
        /// </summary>
        public static object Argument(Dictionary<string, object> arguments, string name)
        {
            if (arguments == null)
            {
                return null;
            }

            return arguments.Where(a => string.Equals(a.Key, name, StringComparison.OrdinalIgnoreCase)).Select(a => a.Value).FirstOrDefault();
        }

        /// <summary>
        /// A property of a record, its name matched ignoring case.
        /// </summary>
        public static object Property(object record, string name)
        {
            PropertyInfo property = record.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property == null)
            {
                throw new QueryException("InvalidParameterCombination", string.Format(CultureInfo.InvariantCulture, "{0} has no property {1}", record.GetType().Name, name));
            }

            return property.GetValue(record, null);
        }

        private static List<object> Sort(List<object> records, string sortBy)
        {
            IOrderedEnumerable<object> sorted = null;
            foreach (string term in sortBy.Split(',').Select(t => t.Trim()).Where(t => t.Length > 0))
            {
                bool descending = term[0] == '-';
                string name = term.TrimStart('+', '-');
                Func<object, object> key = r => Property(r, name);
                var comparer = Comparer<object>.Create(CompareValues);
                sorted = sorted == null
                    ? (descending ? records.OrderByDescending(key, comparer) : records.OrderBy(key, comparer))
                    : (descending ? sorted.ThenByDescending(key, comparer) : sorted.ThenBy(key, comparer));
            }

            return sorted == null ? records : sorted.ToList();
        }

        private static int CompareValues(object left, object right)
        {
            if (left == null || right == null)
            {
                return left == null ? (right == null ? 0 : -1) : 1;
            }

            if (left is string || right is string)
            {
                return string.Compare(left.ToString(), right.ToString(), StringComparison.OrdinalIgnoreCase);
            }

            if (left is IComparable && left.GetType() == right.GetType())
            {
                return ((IComparable)left).CompareTo(right);
            }

            return string.Compare(left.ToString(), right.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Converts a value given in a query to the type of the property it is compared with.
        /// </summary>
        private static object Convert(object value, Type type)
        {
            if (value == null)
            {
                return null;
            }

            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsInstanceOfType(value))
            {
                return value;
            }

            try
            {
                if (type.IsEnum)
                {
                    return value is string ? Enum.Parse(type, (string)value, true) : Enum.ToObject(type, value);
                }

                if (type == typeof(Guid))
                {
                    return new Guid(value.ToString());
                }

                if (type == typeof(DateTime))
                {
                    return value is DateTime ? value : DateTime.Parse(value.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
                }

                if (type == typeof(TimeSpan))
                {
                    return TimeSpan.Parse(value.ToString(), CultureInfo.InvariantCulture);
                }

                if (type == typeof(string))
                {
                    return System.Convert.ToString(value, CultureInfo.InvariantCulture);
                }

                return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is ArgumentException || e is OverflowException)
            {
                throw new QueryException("InvalidFilter", string.Format(CultureInfo.InvariantCulture, "'{0}' is not a {1}", value, type.Name));
            }
        }

        /// <summary>
        /// Equality of a property value and a query value: wildcards in strings (when allowed),
        /// any element for arrays, the value converted to the property's type.
        /// </summary>
        private static bool Matches(object propertyValue, object value, bool wildcards)
        {
            if (propertyValue == null || value == null)
            {
                return propertyValue == null && value == null;
            }

            if (propertyValue is IEnumerable && !(propertyValue is string))
            {
                return ((IEnumerable)propertyValue).Cast<object>().Any(e => Matches(e, value, wildcards));
            }

            if (propertyValue is string)
            {
                string text = System.Convert.ToString(value, CultureInfo.InvariantCulture);
                return wildcards ? Wildcard.Matches(text, (string)propertyValue) : string.Equals(text, (string)propertyValue, StringComparison.OrdinalIgnoreCase);
            }

            return CompareValues(propertyValue, Convert(value, propertyValue.GetType())) == 0;
        }

        /// <summary>
        /// Parses a filter script into a predicate over records:
        /// { Prop -op value [-and|-or ...] }, with -not, parentheses, $variables, $NULL, $true, $false,
        /// quoted strings and numbers; operators -eq -ne -like -notlike -gt -ge -lt -le -in -notin -contains.
        /// </summary>
        private sealed class FilterParser
        {
            private readonly List<string> tokens = new List<string>();
            private readonly Dictionary<string, object> variables;
            private readonly string text;
            private int position;

            public FilterParser(string text, Dictionary<string, object> variables)
            {
                this.text = text;
                this.variables = variables;
                this.Tokenize();
            }

            public Func<object, bool> Parse()
            {
                var expression = this.ParseOr();
                if (this.position != this.tokens.Count)
                {
                    throw this.Error();
                }

                return expression;
            }

            private QueryException Error()
            {
                return new QueryException("InvalidFilter", "Cannot parse the filter " + this.text);
            }

            private void Tokenize()
            {
                int i = 0;
                while (i < this.text.Length)
                {
                    char c = this.text[i];
                    if (char.IsWhiteSpace(c) || c == '{' || c == '}')
                    {
                        i++;
                    }
                    else if (c == '(' || c == ')' || c == ',')
                    {
                        this.tokens.Add(c.ToString());
                        i++;
                    }
                    else if (c == '"' || c == '\'')
                    {
                        int end = this.text.IndexOf(c, i + 1);
                        if (end < 0)
                        {
                            throw this.Error();
                        }

                        // The quoted text runs literally to the next quote of the same kind:
                        // unlike PowerShell, a doubled quote inside the string ends it instead of
                        // standing for one quote, and a double-quoted string expands neither
                        // $variables nor backtick escapes.
                        this.tokens.Add("\"" + this.text.Substring(i + 1, end - i - 1));
                        i = end + 1;
                    }
                    else
                    {
                        var word = new StringBuilder();
                        while (i < this.text.Length && !char.IsWhiteSpace(this.text[i]) && "(){},\"'".IndexOf(this.text[i]) < 0)
                        {
                            word.Append(this.text[i++]);
                        }

                        this.tokens.Add(word.ToString());
                    }
                }
            }

            private string Peek()
            {
                return this.position < this.tokens.Count ? this.tokens[this.position] : null;
            }

            private string Next()
            {
                if (this.position >= this.tokens.Count)
                {
                    throw this.Error();
                }

                return this.tokens[this.position++];
            }

            private bool Accept(string token)
            {
                if (string.Equals(this.Peek(), token, StringComparison.OrdinalIgnoreCase))
                {
                    this.position++;
                    return true;
                }

                return false;
            }

            private Func<object, bool> ParseOr()
            {
                var left = this.ParseAnd();
                while (this.Accept("-or"))
                {
                    var l = left;
                    var r = this.ParseAnd();
                    left = x => l(x) || r(x);
                }

                return left;
            }

            private Func<object, bool> ParseAnd()
            {
                var left = this.ParseNot();
                while (this.Accept("-and"))
                {
                    var l = left;
                    var r = this.ParseNot();
                    left = x => l(x) && r(x);
                }

                return left;
            }

            private Func<object, bool> ParseNot()
            {
                if (this.Accept("-not") || this.Accept("!"))
                {
                    var inner = this.ParseNot();
                    return x => !inner(x);
                }

                if (this.Accept("("))
                {
                    var inner = this.ParseOr();
                    if (!this.Accept(")"))
                    {
                        throw this.Error();
                    }

                    return inner;
                }

                return this.ParseComparison();
            }

            private Func<object, bool> ParseComparison()
            {
                string name = this.Next();
                string op = this.Next().ToLowerInvariant();
                object value = this.ParseValue();
                switch (op)
                {
                    case "-eq":
                    case "-ieq":
                        return r => Matches(Property(r, name), value, false);
                    case "-ne":
                    case "-ine":
                        // For a collection property this holds only when no element equals the
                        // value, whereas PowerShell's -ne on a collection yields the unequal
                        // elements and so holds when any element differs.
                        return r => !Matches(Property(r, name), value, false);
                    case "-like":
                    case "-ilike":
                        return r => Matches(Property(r, name), value, true);
                    case "-notlike":
                        return r => !Matches(Property(r, name), value, true);
                    case "-in":
                        return r => Values(value).Any(v => Matches(Property(r, name), v, false));
                    case "-notin":
                        return r => !Values(value).Any(v => Matches(Property(r, name), v, false));
                    case "-contains":
                        return r => Matches(Property(r, name), value, false);
                    case "-gt":
                        return r => Order(Property(r, name), value) is int o && o > 0;
                    case "-ge":
                        return r => Order(Property(r, name), value) is int o && o >= 0;
                    case "-lt":
                        return r => Order(Property(r, name), value) is int o && o < 0;
                    case "-le":
                        return r => Order(Property(r, name), value) is int o && o <= 0;
                    // Case-sensitive forms such as -ceq, -clike and -cne, and the operators
                    // -notcontains, -match and -notmatch, all of which PowerShell accepts, reach
                    // this branch and fail as InvalidFilter.
                    default:
                        throw this.Error();
                }
            }

            private static IEnumerable<object> Values(object value)
            {
                return value is IEnumerable && !(value is string) ? ((IEnumerable)value).Cast<object>() : new[] { value };
            }

            /// <summary>Orders a property value against a query value; a null never satisfies an order.</summary>
            private static int? Order(object propertyValue, object value)
            {
                if (propertyValue == null || value == null)
                {
                    return null;
                }

                return CompareValues(propertyValue, Convert(value, propertyValue.GetType()));
            }

            private object ParseValue()
            {
                string token = this.Next();
                if (token.StartsWith("\"", StringComparison.Ordinal))
                {
                    return token.Substring(1);
                }

                if (token.StartsWith("@", StringComparison.Ordinal) || token == "(")
                {
                    // An array literal: @( a, b ) or ( a, b ).
                    if (token != "(" && !this.Accept("("))
                    {
                        throw this.Error();
                    }

                    var items = new List<object>();
                    while (!this.Accept(")"))
                    {
                        this.Accept(",");
                        items.Add(this.ParseValue());
                    }

                    return items;
                }

                if (token.StartsWith("$", StringComparison.Ordinal))
                {
                    switch (token.ToLowerInvariant())
                    {
                        case "$null":
                            return null;
                        case "$true":
                            return true;
                        case "$false":
                            return false;
                    }

                    object value;
                    if (this.variables.TryGetValue(token, out value) || this.variables.TryGetValue(token.Substring(1), out value))
                    {
                        return value;
                    }

                    // An undefined variable fails the query here, where PowerShell outside strict
                    // mode would read it as $null.
                    throw new QueryException("InvalidFilter", "The filter uses the undefined variable " + token);
                }

                long number;
                // Unlike PowerShell, hex literals such as 0x10 and size suffixes such as 1kb are
                // not numbers here: neither parse accepts them, so such tokens are kept as plain
                // strings.
                if (long.TryParse(token, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                {
                    return number;
                }

                double real;
                if (double.TryParse(token, NumberStyles.Float, CultureInfo.InvariantCulture, out real))
                {
                    return real;
                }

                return token;
            }
        }
    }
}
