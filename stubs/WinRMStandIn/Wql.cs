// Stands in for the WQL query engine of WMI behind a WS-Management enumeration with the WQL
// filter dialect: parses "SELECT * | p1, p2 FROM Class [WHERE condition]" and tests instances
// against the condition (=, <>, !=, <, >, <=, >=, LIKE, IS [NOT] NULL, AND, OR, NOT, brackets;
// strings in '' or "" with \ escapes, numbers, TRUE/FALSE).
namespace WinRMStandIn
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// One parsed WQL SELECT query.
    /// </summary>
    internal sealed class Wql
    {
        private readonly List<string> tokens = new List<string>();
        private int position;
        private Func<WmiObject, bool> condition = _ => true;

        private Wql()
        {
        }

        /// <summary>Gets the selected property names; null for "*".</summary>
        public string[] Properties { get; private set; }

        /// <summary>Gets the class name.</summary>
        public string ClassName { get; private set; }

        /// <summary>
        /// Parses a query.
        /// </summary>
        /// <exception cref="FormatException">The text is not a WQL SELECT query this engine reads.</exception>
        public static Wql Parse(string text)
        {
            var query = new Wql();
            query.Tokenize(text ?? string.Empty);
            // Only SELECT queries are read here. Real WQL also has ASSOCIATORS OF and REFERENCES
            // OF queries, which this stub rejects with a FormatException.
            query.Expect("SELECT");
            var properties = new List<string>();
            if (query.Peek() == "*")
            {
                query.position++;
            }
            else
            {
                do
                {
                    properties.Add(query.Identifier());
                }
                while (query.Accept(","));
            }

            query.Properties = properties.Count == 0 ? null : properties.ToArray();
            query.Expect("FROM");
            query.ClassName = query.Identifier();
            if (query.Accept("WHERE"))
            {
                query.condition = query.Or();
            }

            if (query.position < query.tokens.Count)
            {
                throw new FormatException("Unexpected '" + query.tokens[query.position] + "' in the query");
            }

            return query;
        }

        /// <summary>Tests an instance against the WHERE condition.</summary>
        public bool Matches(WmiObject instance)
        {
            return this.condition(instance);
        }

        private Func<WmiObject, bool> Or()
        {
            Func<WmiObject, bool> left = this.And();
            while (this.Accept("OR"))
            {
                Func<WmiObject, bool> a = left, b = this.And();
                left = i => a(i) || b(i);
            }

            return left;
        }

        private Func<WmiObject, bool> And()
        {
            Func<WmiObject, bool> left = this.Not();
            while (this.Accept("AND"))
            {
                Func<WmiObject, bool> a = left, b = this.Not();
                left = i => a(i) && b(i);
            }

            return left;
        }

        private Func<WmiObject, bool> Not()
        {
            if (this.Accept("NOT"))
            {
                Func<WmiObject, bool> inner = this.Not();
                return i => !inner(i);
            }

            if (this.Accept("("))
            {
                Func<WmiObject, bool> inner = this.Or();
                this.Expect(")");
                return inner;
            }

            string property = this.Identifier();
            if (this.Accept("IS"))
            {
                bool not = this.Accept("NOT");
                this.Expect("NULL");
                return i => i.Values(property).Any() == not;
            }

            string op = this.Next();
            string literal = this.Next();
            string value = Literal(literal);
            switch (op.ToUpperInvariant())
            {
                case "=":
                    return i => i.Values(property).Any(v => Compare(v, value) == 0);
                case "<>":
                case "!=":
                    return i => i.Values(property).Any() && i.Values(property).All(v => Compare(v, value) != 0);
                case "<":
                    return i => i.Values(property).Any(v => Compare(v, value) < 0);
                case ">":
                    return i => i.Values(property).Any(v => Compare(v, value) > 0);
                case "<=":
                    return i => i.Values(property).Any(v => Compare(v, value) <= 0);
                case ">=":
                    return i => i.Values(property).Any(v => Compare(v, value) >= 0);
                case "LIKE":
                    // Regex.Escape turns '[' into a literal, so a pattern such as '[a-c]%' matches
                    // only text that starts with "[a-c]". Real WQL LIKE reads [ ] and [^ ] as
                    // character sets, and only % and _ get their WQL meaning here.
                    var pattern = new Regex("^" + Regex.Escape(value).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                    return i => i.Values(property).Any(v => pattern.IsMatch(v));
                default:
                    throw new FormatException("Unknown operator '" + op + "'");
            }
        }

        /// <summary>Compares numbers as numbers, booleans as booleans, else text without case.</summary>
        private static int Compare(string actual, string expected)
        {
            double a, b;
            // The stub compares any two values that both parse as numbers numerically, whatever
            // the property's type. Real WMI compares by the property's CIM type, so for a string
            // property holding "10" tested with < '9' the stub says false, where a string
            // comparison would say true.
            if (double.TryParse(actual, NumberStyles.Float, CultureInfo.InvariantCulture, out a) &&
                double.TryParse(expected, NumberStyles.Float, CultureInfo.InvariantCulture, out b))
            {
                return a.CompareTo(b);
            }

            bool x, y;
            if (bool.TryParse(actual, out x) && bool.TryParse(expected, out y))
            {
                return x.CompareTo(y);
            }

            return string.Compare(actual, expected, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The value of a literal token: a quoted string unescaped, else the token.</summary>
        private static string Literal(string token)
        {
            if (token.Length >= 2 && (token[0] == '\'' || token[0] == '"'))
            {
                var text = new StringBuilder();
                for (int i = 1; i < token.Length - 1; i++)
                {
                    if (token[i] == '\\' && i + 1 < token.Length - 1)
                    {
                        i++;
                    }

                    text.Append(token[i]);
                }

                return text.ToString();
            }

            if (Regex.IsMatch(token, @"^[A-Za-z_]\w*$") && !string.Equals(token, "TRUE", StringComparison.OrdinalIgnoreCase) && !string.Equals(token, "FALSE", StringComparison.OrdinalIgnoreCase))
            {
                throw new FormatException("Expected a value, found '" + token + "'");
            }

            return token;
        }

        private void Tokenize(string text)
        {
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '\'' || c == '"')
                {
                    int start = i++;
                    while (i < text.Length && text[i] != c)
                    {
                        i += text[i] == '\\' ? 2 : 1;
                    }

                    if (i >= text.Length)
                    {
                        throw new FormatException("Unterminated string in the query");
                    }

                    this.tokens.Add(text.Substring(start, ++i - start));
                }
                else if ("<>!=".IndexOf(c) >= 0)
                {
                    int length = i + 1 < text.Length && (text.Substring(i, 2) == "<>" || text.Substring(i, 2) == "!=" || text.Substring(i, 2) == "<=" || text.Substring(i, 2) == ">=") ? 2 : 1;
                    this.tokens.Add(text.Substring(i, length));
                    i += length;
                }
                else if ("(),*".IndexOf(c) >= 0)
                {
                    this.tokens.Add(c.ToString());
                    i++;
                }
                else
                {
                    int start = i;
                    while (i < text.Length && !char.IsWhiteSpace(text[i]) && "'\"<>!=(),*".IndexOf(text[i]) < 0)
                    {
                        i++;
                    }

                    this.tokens.Add(text.Substring(start, i - start));
                }
            }
        }

        private string Peek()
        {
            return this.position < this.tokens.Count ? this.tokens[this.position] : null;
        }

        private string Next()
        {
            string token = this.Peek();
            if (token == null)
            {
                throw new FormatException("The query ends too early");
            }

            this.position++;
            return token;
        }

        private bool Accept(string keyword)
        {
            if (string.Equals(this.Peek(), keyword, StringComparison.OrdinalIgnoreCase))
            {
                this.position++;
                return true;
            }

            return false;
        }

        private void Expect(string keyword)
        {
            if (!this.Accept(keyword))
            {
                throw new FormatException("Expected " + keyword + " at '" + (this.Peek() ?? "the end") + "'");
            }
        }

        private string Identifier()
        {
            string token = this.Next();
            if (!Regex.IsMatch(token, @"^[A-Za-z_]\w*$"))
            {
                throw new FormatException("Expected a name, found '" + token + "'");
            }

            return token;
        }
    }
}
