// Part of the delivery-controller stand-in: the query options of the monitoring OData service
// (OData V2 URI conventions: $filter expressions, $orderby, $select and $expand paths), read and
// applied to the entity objects the monitoring service answers with.
namespace ControllerStandIn
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Xml;

    /// <summary>
    /// A request the service cannot answer (unknown resource, bad query): answered with the
    /// status and message given.
    /// </summary>
    internal sealed class ODataException : Exception
    {
        public ODataException(int status, string message)
            : base(message)
        {
            this.Status = status;
        }

        public int Status { get; private set; }
    }

    /// <summary>
    /// An expression of $filter or $orderby, evaluated against an entity object; a member path
    /// through a null navigation gives null.
    /// </summary>
    internal abstract class ODataExpression
    {
        public abstract object Evaluate(object item);

        /// <summary>Parses a $filter or one $orderby expression.</summary>
        public static ODataExpression Parse(string text)
        {
            var parser = new Parser(text);
            var expression = parser.ParseOr();
            parser.ExpectEnd();
            return expression;
        }

        /// <summary>Parses "$orderby": expressions each followed by asc or desc.</summary>
        public static List<KeyValuePair<ODataExpression, bool>> ParseOrderBy(string text)
        {
            var parser = new Parser(text);
            var result = new List<KeyValuePair<ODataExpression, bool>>();
            do
            {
                var expression = parser.ParseOr();
                bool descending = false;
                if (parser.TryWord("desc"))
                {
                    descending = true;
                }
                else
                {
                    parser.TryWord("asc");
                }

                result.Add(new KeyValuePair<ODataExpression, bool>(expression, descending));
            }
            while (parser.TryPunctuation(","));
            parser.ExpectEnd();
            return result;
        }

        /// <summary>Orders items by "$orderby".</summary>
        public static IEnumerable<object> OrderBy(IEnumerable<object> items, string orderBy)
        {
            if (string.IsNullOrWhiteSpace(orderBy))
            {
                return items;
            }

            IOrderedEnumerable<object> ordered = null;
            foreach (var key in ParseOrderBy(orderBy))
            {
                var expression = key.Key;
                Func<object, object> selector = item => expression.Evaluate(item);
                ordered = ordered == null
                    ? (key.Value ? items.OrderByDescending(selector, ValueComparer.Instance) : items.OrderBy(selector, ValueComparer.Instance))
                    : (key.Value ? ordered.ThenByDescending(selector, ValueComparer.Instance) : ordered.ThenBy(selector, ValueComparer.Instance));
            }

            return ordered;
        }

        /// <summary>Keeps the items "$filter" holds true for.</summary>
        public static IEnumerable<object> Filter(IEnumerable<object> items, string filter)
        {
            if (string.IsNullOrWhiteSpace(filter))
            {
                return items;
            }

            var expression = Parse(filter);
            return items.Where(item => expression.Evaluate(item) is bool && (bool)expression.Evaluate(item));
        }

        /// <summary>Reads a URI literal (a service operation's parameter value); empty text is null.</summary>
        public static object Literal(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }

            var parser = new Parser(text);
            var expression = parser.ParseOr() as Constant;
            if (expression == null)
            {
                throw new ODataException(400, "Not a literal: " + text);
            }

            return expression.Value;
        }

        /// <summary>Compares values of the entity properties (numbers of any type, strings, dates, guids; null first).</summary>
        internal sealed class ValueComparer : IComparer<object>
        {
            public static readonly ValueComparer Instance = new ValueComparer();

            public int Compare(object x, object y)
            {
                if (x == null || y == null)
                {
                    return x == null ? (y == null ? 0 : -1) : 1;
                }

                if (IsNumber(x) && IsNumber(y))
                {
                    return Convert.ToDecimal(x, CultureInfo.InvariantCulture).CompareTo(Convert.ToDecimal(y, CultureInfo.InvariantCulture));
                }

                if (x is string && y is string)
                {
                    return string.CompareOrdinal((string)x, (string)y);
                }

                if (x is Guid && y is string)
                {
                    return ((Guid)x).CompareTo(new Guid((string)y));
                }

                if (x is string && y is Guid)
                {
                    return new Guid((string)x).CompareTo((Guid)y);
                }

                if (x.GetType() == y.GetType() && x is IComparable)
                {
                    return ((IComparable)x).CompareTo(y);
                }

                throw new ODataException(400, string.Format(CultureInfo.InvariantCulture, "Cannot compare {0} with {1}", x.GetType().Name, y.GetType().Name));
            }

            public static bool IsNumber(object value)
            {
                return value is int || value is long || value is double || value is decimal || value is float || value is short || value is byte;
            }
        }

        private sealed class Constant : ODataExpression
        {
            public Constant(object value)
            {
                this.Value = value;
            }

            public object Value { get; private set; }

            public override object Evaluate(object item)
            {
                return this.Value;
            }
        }

        /// <summary>A property path (Session/Machine/Name) from the item.</summary>
        private sealed class Member : ODataExpression
        {
            private readonly string[] path;

            public Member(string path)
            {
                this.path = path.Split('/');
            }

            public override object Evaluate(object item)
            {
                object value = item;
                foreach (var name in this.path)
                {
                    if (value == null)
                    {
                        return null;
                    }

                    PropertyInfo property = value.GetType().GetProperty(name);
                    if (property == null)
                    {
                        throw new ODataException(400, string.Format(CultureInfo.InvariantCulture, "No property '{0}' on type {1}", name, value.GetType().Name));
                    }

                    value = property.GetValue(value, null);
                }

                return value;
            }
        }

        private sealed class Unary : ODataExpression
        {
            private readonly string op;
            private readonly ODataExpression operand;

            public Unary(string op, ODataExpression operand)
            {
                this.op = op;
                this.operand = operand;
            }

            public override object Evaluate(object item)
            {
                object value = this.operand.Evaluate(item);
                if (value == null)
                {
                    return null;
                }

                return this.op == "not" ? (object)!(bool)value : -Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            }
        }

        private sealed class Binary : ODataExpression
        {
            private readonly string op;
            private readonly ODataExpression left;
            private readonly ODataExpression right;

            public Binary(string op, ODataExpression left, ODataExpression right)
            {
                this.op = op;
                this.left = left;
                this.right = right;
            }

            public override object Evaluate(object item)
            {
                object l = this.left.Evaluate(item);
                switch (this.op)
                {
                    case "and":
                        return true.Equals(l) && true.Equals(this.right.Evaluate(item));
                    case "or":
                        return true.Equals(l) || true.Equals(this.right.Evaluate(item));
                }

                object r = this.right.Evaluate(item);
                switch (this.op)
                {
                    case "eq":
                        return (l == null || r == null) ? l == r : ValueComparer.Instance.Compare(l, r) == 0;
                    case "ne":
                        return (l == null || r == null) ? l != r : ValueComparer.Instance.Compare(l, r) != 0;
                    case "gt":
                        return l != null && r != null && ValueComparer.Instance.Compare(l, r) > 0;
                    case "ge":
                        return l != null && r != null && ValueComparer.Instance.Compare(l, r) >= 0;
                    case "lt":
                        return l != null && r != null && ValueComparer.Instance.Compare(l, r) < 0;
                    case "le":
                        return l != null && r != null && ValueComparer.Instance.Compare(l, r) <= 0;
                }

                if (l == null || r == null)
                {
                    return null;
                }

                // Arithmetic is always done in decimal here, so the operand types are not kept.
                // For example, 5 div 2 gives 2.5, where OData integer operands give an integer
                // result. The result is still compared correctly, because ValueComparer compares
                // any two numbers as decimals.
                decimal a = Convert.ToDecimal(l, CultureInfo.InvariantCulture), b = Convert.ToDecimal(r, CultureInfo.InvariantCulture);
                switch (this.op)
                {
                    case "add": return a + b;
                    case "sub": return a - b;
                    case "mul": return a * b;
                    case "div": return a / b;
                    default: return a % b;
                }
            }
        }

        /// <summary>A canonical function (substringof, startswith, tolower, year, ...).</summary>
        private sealed class Call : ODataExpression
        {
            private readonly string name;
            private readonly List<ODataExpression> arguments;

            public Call(string name, List<ODataExpression> arguments)
            {
                this.name = name;
                this.arguments = arguments;
            }

            public override object Evaluate(object item)
            {
                var a = this.arguments.Select(x => x.Evaluate(item)).ToArray();
                // In this stub, cast returns its first argument unconverted and ignores the type
                // name, and isof only tests that the first argument is not null. In OData, cast
                // converts the value to the named type, and isof tests whether the value is of
                // that type.
                if (this.name == "cast" || this.name == "isof")
                {
                    return this.name == "cast" ? a[0] : (object)(a[0] != null);
                }

                if (a.Any(x => x == null))
                {
                    return this.name == "substringof" || this.name == "startswith" || this.name == "endswith" ? (object)false : null;
                }

                switch (this.name)
                {
                    case "substringof": return ((string)a[1]).IndexOf((string)a[0], StringComparison.Ordinal) >= 0;
                    case "startswith": return ((string)a[0]).StartsWith((string)a[1], StringComparison.Ordinal);
                    case "endswith": return ((string)a[0]).EndsWith((string)a[1], StringComparison.Ordinal);
                    case "tolower": return ((string)a[0]).ToLowerInvariant();
                    case "toupper": return ((string)a[0]).ToUpperInvariant();
                    case "trim": return ((string)a[0]).Trim();
                    case "length": return ((string)a[0]).Length;
                    case "indexof": return ((string)a[0]).IndexOf((string)a[1], StringComparison.Ordinal);
                    case "concat": return string.Concat(a);
                    case "replace": return ((string)a[0]).Replace((string)a[1], (string)a[2]);
                    case "substring":
                        return a.Length == 2 ? ((string)a[0]).Substring(Convert.ToInt32(a[1], CultureInfo.InvariantCulture))
                            : ((string)a[0]).Substring(Convert.ToInt32(a[1], CultureInfo.InvariantCulture), Convert.ToInt32(a[2], CultureInfo.InvariantCulture));
                    case "year": return ((DateTime)a[0]).Year;
                    case "month": return ((DateTime)a[0]).Month;
                    case "day": return ((DateTime)a[0]).Day;
                    case "hour": return ((DateTime)a[0]).Hour;
                    case "minute": return ((DateTime)a[0]).Minute;
                    case "second": return ((DateTime)a[0]).Second;
                    case "round": return Math.Round(Convert.ToDecimal(a[0], CultureInfo.InvariantCulture));
                    case "floor": return Math.Floor(Convert.ToDecimal(a[0], CultureInfo.InvariantCulture));
                    case "ceiling": return Math.Ceiling(Convert.ToDecimal(a[0], CultureInfo.InvariantCulture));
                    default: throw new ODataException(400, "Unknown function " + this.name);
                }
            }
        }

        /// <summary>Recursive-descent reader of the OData V2 expression syntax.</summary>
        private sealed class Parser
        {
            private static readonly string[] Comparisons = { "eq", "ne", "gt", "ge", "lt", "le" };
            private readonly string text;
            private int position;

            public Parser(string text)
            {
                this.text = text ?? string.Empty;
            }

            public void ExpectEnd()
            {
                this.SkipSpaces();
                if (this.position < this.text.Length)
                {
                    throw this.Error("end of expression");
                }
            }

            public ODataExpression ParseOr()
            {
                var left = this.ParseAnd();
                while (this.TryWord("or"))
                {
                    left = new Binary("or", left, this.ParseAnd());
                }

                return left;
            }

            public bool TryWord(string word)
            {
                this.SkipSpaces();
                int end = this.position + word.Length;
                if (end <= this.text.Length && string.CompareOrdinal(this.text, this.position, word, 0, word.Length) == 0
                    && (end == this.text.Length || !IsNameChar(this.text[end])))
                {
                    this.position = end;
                    return true;
                }

                return false;
            }

            public bool TryPunctuation(string punctuation)
            {
                this.SkipSpaces();
                if (string.CompareOrdinal(this.text, this.position, punctuation, 0, punctuation.Length) == 0)
                {
                    this.position += punctuation.Length;
                    return true;
                }

                return false;
            }

            private static bool IsNameChar(char c)
            {
                return char.IsLetterOrDigit(c) || c == '_' || c == '.' || c == '/';
            }

            private ODataExpression ParseAnd()
            {
                var left = this.ParseComparison();
                while (this.TryWord("and"))
                {
                    left = new Binary("and", left, this.ParseComparison());
                }

                return left;
            }

            private ODataExpression ParseComparison()
            {
                var left = this.ParseAdditive();
                foreach (var op in Comparisons)
                {
                    if (this.TryWord(op))
                    {
                        return new Binary(op, left, this.ParseAdditive());
                    }
                }

                return left;
            }

            private ODataExpression ParseAdditive()
            {
                var left = this.ParseMultiplicative();
                while (true)
                {
                    if (this.TryWord("add"))
                    {
                        left = new Binary("add", left, this.ParseMultiplicative());
                    }
                    else if (this.TryWord("sub"))
                    {
                        left = new Binary("sub", left, this.ParseMultiplicative());
                    }
                    else
                    {
                        return left;
                    }
                }
            }

            private ODataExpression ParseMultiplicative()
            {
                var left = this.ParseUnary();
                while (true)
                {
                    string op = this.TryWord("mul") ? "mul" : this.TryWord("div") ? "div" : this.TryWord("mod") ? "mod" : null;
                    if (op == null)
                    {
                        return left;
                    }

                    left = new Binary(op, left, this.ParseUnary());
                }
            }

            private ODataExpression ParseUnary()
            {
                if (this.TryWord("not"))
                {
                    return new Unary("not", this.ParseUnary());
                }

                this.SkipSpaces();
                if (this.position < this.text.Length && this.text[this.position] == '-' && this.position + 1 < this.text.Length && !char.IsDigit(this.text[this.position + 1]))
                {
                    this.position++;
                    return new Unary("-", this.ParseUnary());
                }

                return this.ParsePrimary();
            }

            private ODataExpression ParsePrimary()
            {
                this.SkipSpaces();
                if (this.position >= this.text.Length)
                {
                    throw this.Error("a value");
                }

                char c = this.text[this.position];
                if (c == '(')
                {
                    this.position++;
                    var inner = this.ParseOr();
                    if (!this.TryPunctuation(")"))
                    {
                        throw this.Error(")");
                    }

                    return inner;
                }

                if (c == '\'')
                {
                    return new Constant(this.ReadQuoted());
                }

                if (char.IsDigit(c) || c == '-')
                {
                    return new Constant(this.ReadNumber());
                }

                int start = this.position;
                while (this.position < this.text.Length && IsNameChar(this.text[this.position]))
                {
                    this.position++;
                }

                string name = this.text.Substring(start, this.position - start);
                if (name.Length == 0)
                {
                    throw this.Error("a name");
                }

                if (this.position < this.text.Length && this.text[this.position] == '\'')
                {
                    return new Constant(TypedLiteral(name, this.ReadQuoted()));
                }

                switch (name)
                {
                    case "true": return new Constant(true);
                    case "false": return new Constant(false);
                    case "null": return new Constant(null);
                }

                if (this.TryPunctuation("("))
                {
                    var arguments = new List<ODataExpression>();
                    if (!this.TryPunctuation(")"))
                    {
                        do
                        {
                            this.SkipSpaces();
                            arguments.Add(this.text[this.position] == '\'' && name == "cast" ? new Constant(this.ReadQuoted()) : this.ParseOr());
                        }
                        while (this.TryPunctuation(","));
                        if (!this.TryPunctuation(")"))
                        {
                            throw this.Error(")");
                        }
                    }

                    return new Call(name, arguments);
                }

                return new Member(name);
            }

            private static object TypedLiteral(string type, string value)
            {
                switch (type)
                {
                    case "datetime":
                        return XmlConvert.ToDateTime(value, XmlDateTimeSerializationMode.Unspecified);
                    case "datetimeoffset":
                        // A datetimeoffset literal becomes a UTC DateTime in this stub, so its
                        // offset is dropped and it compares only with DateTime values. In OData it
                        // stays an Edm.DateTimeOffset. Compared with a DateTimeOffset property,
                        // ValueComparer finds the types differ and throws a 400.
                        return XmlConvert.ToDateTimeOffset(value).UtcDateTime;
                    case "guid":
                        return new Guid(value);
                    case "time":
                        return XmlConvert.ToTimeSpan(value);
                    default:
                        throw new ODataException(400, "Unknown literal type " + type);
                }
            }

            private string ReadQuoted()
            {
                var builder = new StringBuilder();
                this.position++;
                while (true)
                {
                    if (this.position >= this.text.Length)
                    {
                        throw this.Error("closing quote");
                    }

                    char c = this.text[this.position++];
                    if (c == '\'')
                    {
                        if (this.position < this.text.Length && this.text[this.position] == '\'')
                        {
                            builder.Append('\'');
                            this.position++;
                            continue;
                        }

                        return builder.ToString();
                    }

                    builder.Append(c);
                }
            }

            private object ReadNumber()
            {
                int start = this.position;
                if (this.text[this.position] == '-')
                {
                    this.position++;
                }

                while (this.position < this.text.Length && (char.IsDigit(this.text[this.position]) || this.text[this.position] == '.' || this.text[this.position] == 'E' || this.text[this.position] == 'e'
                    || ((this.text[this.position] == '+' || this.text[this.position] == '-') && (this.text[this.position - 1] == 'E' || this.text[this.position - 1] == 'e'))))
                {
                    this.position++;
                }

                string digits = this.text.Substring(start, this.position - start);
                char suffix = this.position < this.text.Length ? char.ToUpperInvariant(this.text[this.position]) : ' ';
                if (suffix == 'L' || suffix == 'M' || suffix == 'D' || suffix == 'F')
                {
                    this.position++;
                }

                if (suffix == 'L')
                {
                    return long.Parse(digits, CultureInfo.InvariantCulture);
                }

                if (suffix == 'M')
                {
                    return decimal.Parse(digits, NumberStyles.Float, CultureInfo.InvariantCulture);
                }

                // The F suffix gives a double here, like D. In OData, F marks an Edm.Single
                // literal.
                if (suffix == 'D' || suffix == 'F' || digits.IndexOfAny(new[] { '.', 'E', 'e' }) >= 0)
                {
                    return double.Parse(digits, NumberStyles.Float, CultureInfo.InvariantCulture);
                }

                long number = long.Parse(digits, CultureInfo.InvariantCulture);
                return number >= int.MinValue && number <= int.MaxValue ? (object)(int)number : number;
            }

            private void SkipSpaces()
            {
                while (this.position < this.text.Length && char.IsWhiteSpace(this.text[this.position]))
                {
                    this.position++;
                }
            }

            private ODataException Error(string expected)
            {
                return new ODataException(400, string.Format(CultureInfo.InvariantCulture, "Syntax error at position {0} in '{1}': expected {2}", this.position, this.text, expected));
            }
        }
    }

    /// <summary>
    /// What of an entity is written: its selected properties and, per navigation, whether it is
    /// expanded and what of the related entities is written ($select and $expand paths).
    /// </summary>
    internal sealed class Projection
    {
        private readonly Dictionary<string, Projection> expanded = new Dictionary<string, Projection>(StringComparer.Ordinal);
        private HashSet<string> selected;

        /// <summary>Everything, nothing expanded.</summary>
        public static Projection All
        {
            get { return new Projection(); }
        }

        public static Projection Parse(string select, string expand)
        {
            var projection = new Projection();
            foreach (var path in Paths(expand))
            {
                var node = projection;
                foreach (var name in path)
                {
                    node = node.Expand(name);
                }
            }

            foreach (var path in Paths(select))
            {
                var node = projection;
                for (int i = 0; i < path.Length; i++)
                {
                    if (i == path.Length - 1)
                    {
                        node.selected = node.selected ?? new HashSet<string>(StringComparer.Ordinal);
                        node.selected.Add(path[i]);
                    }
                    else
                    {
                        // Each navigation named before the last segment of a $select path is
                        // expanded here even when $expand does not name it. In OData V2, a
                        // navigation traversed in $select must also appear in $expand.
                        node.selected = node.selected ?? new HashSet<string>(StringComparer.Ordinal);
                        node.selected.Add(path[i]);
                        node = node.Expand(path[i]);
                    }
                }
            }

            return projection;
        }

        /// <summary>Whether a primitive property is written.</summary>
        public bool Selects(string property)
        {
            return this.selected == null || this.selected.Contains("*") || this.selected.Contains(property);
        }

        /// <summary>The projection of an expanded navigation, or null when it is not expanded.</summary>
        public Projection Expanded(string navigation)
        {
            Projection node;
            return this.expanded.TryGetValue(navigation, out node) ? node : null;
        }

        private static IEnumerable<string[]> Paths(string option)
        {
            return string.IsNullOrWhiteSpace(option)
                ? Enumerable.Empty<string[]>()
                : option.Split(',').Select(p => p.Trim()).Where(p => p.Length > 0).Select(p => p.Split('/'));
        }

        private Projection Expand(string navigation)
        {
            Projection node;
            if (!this.expanded.TryGetValue(navigation, out node))
            {
                node = new Projection();
                this.expanded.Add(navigation, node);
            }

            return node;
        }
    }
}
