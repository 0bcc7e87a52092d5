// Stands in for the domain controller's evaluation of an LDAP search filter (RFC 4515): and, or,
// not, presence, equality and substring items, with \XX escapes. Values compare without regard to
// case; objectSid compares the binary SID (given as escaped octets or as an S-1-... string);
// objectCategory=<class> matches the class's default category, as Active Directory does.
using System.Collections.Generic;
using System.Globalization;
using System.Security.Principal;
using System.Text;

namespace System.DirectoryServices
{
    /// <summary>
    /// A parsed search filter.
    /// </summary>
    internal abstract class LdapFilter
    {
        /// <summary>Parses a filter.</summary>
        /// <exception cref="ArgumentException">The filter is not valid.</exception>
        public static LdapFilter Parse(string text)
        {
            int position = 0;
            try
            {
                LdapFilter filter = ParseFilter(text.Trim(), ref position);
                if (position == text.Trim().Length)
                {
                    return filter;
                }
            }
            catch (Exception e) when (e is IndexOutOfRangeException || e is ArgumentOutOfRangeException || e is FormatException)
            {
            }

            throw new ArgumentException("The (" + text + ") search filter is invalid.");
        }

        /// <summary>Gets whether an object matches the filter.</summary>
        public abstract bool Matches(DirectoryObject entry);

        private static LdapFilter ParseFilter(string text, ref int position)
        {
            Expect(text, ref position, '(');
            LdapFilter filter;
            switch (text[position])
            {
                case '&':
                case '|':
                    char kind = text[position++];
                    var parts = new List<LdapFilter>();
                    while (text[position] == '(')
                    {
                        parts.Add(ParseFilter(text, ref position));
                    }

                    filter = new Combination(kind == '&', parts);
                    break;
                case '!':
                    position++;
                    filter = new Negation(ParseFilter(text, ref position));
                    break;
                default:
                    int equals = text.IndexOf('=', position);
                    int end = text.IndexOf(')', position);
                    if (equals < 0 || end < equals)
                    {
                        throw new FormatException();
                    }

                    // Everything before the first = becomes the attribute name. Ordering (>=, <=),
                    // approximate (~=) and extensible (attr:rule:=value) items therefore name an
                    // attribute that no object has and match nothing in this stub. A domain
                    // controller evaluates those items, including its bitwise matching rules.
                    filter = new Item(text.Substring(position, equals - position), text.Substring(equals + 1, end - equals - 1));
                    position = end;
                    break;
            }

            Expect(text, ref position, ')');
            return filter;
        }

        private static void Expect(string text, ref int position, char expected)
        {
            if (text[position] != expected)
            {
                throw new FormatException();
            }

            position++;
        }

        private sealed class Combination : LdapFilter
        {
            private readonly bool all;
            private readonly List<LdapFilter> parts;

            public Combination(bool all, List<LdapFilter> parts)
            {
                this.all = all;
                this.parts = parts;
            }

            public override bool Matches(DirectoryObject entry)
            {
                return this.all ? this.parts.TrueForAll(p => p.Matches(entry)) : this.parts.Exists(p => p.Matches(entry));
            }
        }

        private sealed class Negation : LdapFilter
        {
            private readonly LdapFilter inner;

            public Negation(LdapFilter inner)
            {
                this.inner = inner;
            }

            public override bool Matches(DirectoryObject entry)
            {
                return !this.inner.Matches(entry);
            }
        }

        /// <summary>
        /// attribute=value, where the value may hold * wildcards (a lone * tests presence).
        /// </summary>
        private sealed class Item : LdapFilter
        {
            private readonly string attribute;
            private readonly string raw;
            private readonly List<byte[]> pieces = new List<byte[]>();

            public Item(string attribute, string value)
            {
                this.attribute = attribute.Trim();
                this.raw = value;
                foreach (string piece in value.Split('*'))
                {
                    this.pieces.Add(Unescape(piece));
                }
            }

            public override bool Matches(DirectoryObject entry)
            {
                IList<object> values = entry.Get(this.attribute);
                if (this.raw == "*")
                {
                    return values.Count > 0;
                }

                if (string.Equals(this.attribute, "objectCategory", StringComparison.OrdinalIgnoreCase) && this.raw.IndexOf('=') < 0)
                {
                    return this.MatchesCategory(values);
                }

                foreach (object value in values)
                {
                    if (this.MatchesValue(value))
                    {
                        return true;
                    }
                }

                return false;
            }

            private bool MatchesValue(object value)
            {
                byte[] binary = value as byte[];
                if (binary != null)
                {
                    byte[] wanted = this.pieces.Count == 1 ? this.pieces[0] : null;
                    if (wanted != null && this.raw.StartsWith("S-", StringComparison.OrdinalIgnoreCase))
                    {
                        SecurityIdentifier sid = new SecurityIdentifier(this.raw);
                        wanted = new byte[sid.BinaryLength];
                        sid.GetBinaryForm(wanted, 0);
                    }

                    return wanted != null && Convert.ToBase64String(wanted) == Convert.ToBase64String(binary);
                }

                string text = Convert.ToString(value, CultureInfo.InvariantCulture);
                List<string> parts = this.pieces.ConvertAll(p => Encoding.UTF8.GetString(p));
                if (parts.Count == 1)
                {
                    return string.Equals(text, parts[0], StringComparison.OrdinalIgnoreCase);
                }

                if (!text.StartsWith(parts[0], StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }

                int at = parts[0].Length;
                for (int i = 1; i < parts.Count - 1; i++)
                {
                    int found = text.IndexOf(parts[i], at, StringComparison.OrdinalIgnoreCase);
                    if (found < 0)
                    {
                        return false;
                    }

                    at = found + parts[i].Length;
                }

                string last = parts[parts.Count - 1];
                return text.Length - at >= last.Length && text.EndsWith(last, StringComparison.OrdinalIgnoreCase);
            }

            /// <summary>
            /// A class name stands for its default object category (user and person: Person).
            /// </summary>
            private bool MatchesCategory(IList<object> values)
            {
                // Only user is mapped to another name. Any other class name is taken as the
                // category's own common name. A class whose default category is named differently,
                // such as domainDNS with Domain-DNS, matches nothing here, whereas a domain
                // controller finds the default category through the schema.
                string category = this.raw.Equals("user", StringComparison.OrdinalIgnoreCase) ? "person" : this.raw;
                foreach (object value in values)
                {
                    if (((string)value).StartsWith("CN=" + category + ",", StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }

                return false;
            }

            private static byte[] Unescape(string piece)
            {
                var bytes = new List<byte>();
                for (int i = 0; i < piece.Length; i++)
                {
                    if (piece[i] == '\\')
                    {
                        bytes.Add(byte.Parse(piece.Substring(i + 1, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                        i += 2;
                    }
                    else
                    {
                        bytes.AddRange(Encoding.UTF8.GetBytes(piece[i].ToString()));
                    }
                }

                return bytes.ToArray();
            }
        }
    }
}
