// Stand-in for the filter languages of Outlook's Items.Restrict/Find and Redemption's ExecSQL/Find:
// one expression evaluator over the items of the store.
//   Jet form:   [Email1Address] = 'a@b.c' OR [UnRead] = True AND [ReceivedTime] >= '1/2/2024 10:00'
//   DASL form:  @SQL="urn:schemas:httpmail:subject" LIKE '%x%' AND "http://schemas.microsoft.com/mapi/proptag/0x0E04001F" = 'Me'
//   SQL form:   SELECT Subject, "http://..." FROM Folder WHERE ReceivedTime > '2024-01-02 10:00:00Z'
//               ORDER BY LastModificationTime DESC   (also SELECT COUNT(*) ...)
// Operands: [Name], "Name", bare names (an item property such as Subject, ReceivedTime, UnRead,
// Email1Address, a user property, or a DASL name), 'strings', numbers, True/False. Operators: =, <>,
// <, >, <=, >=, LIKE (% and _), IS [NOT] NULL, AND, OR, NOT, parentheses. Text compares ignore case;
// a date compares with a string parsed as a date (local time unless it says otherwise).
namespace Microsoft.Office.Interop.Outlook
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;

    /// <summary>
    /// Compiles a filter string once into a tree of delegates and then tests items against it.
    /// Parse and ParseQuery tokenize the text, and the nested Parser builds one function per
    /// operator, with OR binding looser than AND and NOT. Each function reads item values through
    /// Value at test time. Outlook keeps its Jet and DASL syntaxes apart, but this stub accepts one
    /// grammar for both. So here a Jet filter may use LIKE, and DASL names may appear beside
    /// bracketed property names.
    /// </summary>
    internal sealed class ItemFilter
    {
        readonly Func<OlItemBase, bool> _test;

        ItemFilter(Func<OlItemBase, bool> test) { _test = test; }

        internal bool Matches(OlItemBase item) => _test(item);

        internal static ItemFilter And(ItemFilter a, ItemFilter b) => a == null ? b : b == null ? a : new ItemFilter(i => a.Matches(i) && b.Matches(i));

        internal static ItemFilter Parse(string filter)
        {
            var text = filter.Trim();
            if (text.StartsWith("@SQL=", StringComparison.OrdinalIgnoreCase)) text = text.Substring(5);
            if (text.Length == 0) return new ItemFilter(i => true);
            var p = new Parser(Tokenize(text));
            var e = p.Expr();
            p.End();
            return new ItemFilter(i => Truth(e(i)));
        }

        /// <summary>A parsed "SELECT ... FROM Folder [WHERE ...] [ORDER BY ... [DESC]]".</summary>
        internal sealed class Query
        {
            internal List<string> Columns = new List<string>();
            internal bool Count;
            internal ItemFilter Where;
            internal string OrderBy;
            internal bool Descending;

            internal List<OlItemBase> Run(IEnumerable<OlItemBase> items)
            {
                var list = Where == null ? items.ToList() : items.Where(Where.Matches).ToList();
                if (OrderBy != null)
                    list = (Descending ? list.OrderByDescending(i => Value(i, OrderBy), Comparer) : list.OrderBy(i => Value(i, OrderBy), Comparer)).ToList();
                return list;
            }
        }

        internal static Query ParseQuery(string sql)
        {
            var tokens = Tokenize(sql.Trim());
            var p = new Parser(tokens);
            var q = new Query();
            p.Keyword("SELECT");
            do
            {
                if (p.IsKeyword("COUNT"))
                {
                    p.Next();
                    p.Expect("(");
                    p.Expect("*");
                    p.Expect(")");
                    q.Count = true;
                }
                else if (p.Peek.Kind == TokenKind.Symbol && p.Peek.Text == "*")
                {
                    p.Next();
                }
                else
                {
                    q.Columns.Add(p.Next().Text);
                }
            } while (p.Accept(","));
            p.Keyword("FROM");
            p.Next();
            if (p.IsKeyword("WHERE"))
            {
                p.Next();
                var e = p.Expr();
                q.Where = new ItemFilter(i => Truth(e(i)));
            }
            if (p.IsKeyword("ORDER"))
            {
                p.Next();
                p.Keyword("BY");
                q.OrderBy = p.Next().Text;
                if (p.IsKeyword("DESC")) { p.Next(); q.Descending = true; }
                else if (p.IsKeyword("ASC")) p.Next();
            }
            p.End();
            return q;
        }

        // ---- values ----

        static readonly Dictionary<string, string> Urns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["urn:schemas:httpmail:subject"] = "Subject",
            ["urn:schemas:httpmail:textdescription"] = "Body",
            ["urn:schemas:httpmail:htmldescription"] = "HTMLBody",
            ["urn:schemas:httpmail:datereceived"] = "ReceivedTime",
            ["urn:schemas:httpmail:date"] = "SentOn",
            ["urn:schemas:httpmail:fromemail"] = "SenderEmailAddress",
            ["urn:schemas:httpmail:fromname"] = "SenderName",
            ["urn:schemas:httpmail:displayto"] = "To",
            ["urn:schemas:httpmail:displaycc"] = "CC",
            ["urn:schemas:httpmail:read"] = "UnRead",
            ["urn:schemas:httpmail:importance"] = "Importance",
            ["urn:schemas-microsoft-com:office:office#Keywords"] = "Categories",
        };

        /// <summary>The value of a property of an item by Outlook name, user property or DASL name.</summary>
        internal static object Value(OlItemBase item, string name)
        {
            if (name.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
                return MapiProps.Get(item, MapiProps.TagOf(item.Store, name));
            // Only the DASL names in this table are understood. Any other urn: name falls through
            // to the property and user-property lookups below and yields null, while Outlook
            // resolves such names from its schemas.
            if (Urns.TryGetValue(name, out var mapped))
            {
                var v = Value(item, mapped);
                return mapped == "UnRead" ? (object)!(bool)v : v;
            }
            // EntryID and any public property, Body and HTMLBody included, can be filtered on
            // here, whereas Outlook's Jet filter does not accept properties such as Body and
            // EntryID.
            if (name.Equals("EntryID", StringComparison.OrdinalIgnoreCase)) return item.Id;
            var prop = item.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (prop != null && prop.GetIndexParameters().Length == 0) return prop.GetValue(item);
            var user = new UserProperty(item, name);
            if (item.Props.ContainsKey(user.Key)) return user.Value;
            return null;
        }

        internal static readonly IComparer<object> Comparer = Comparer<object>.Create((a, b) => Compare(a, b));

        static int Compare(object a, object b)
        {
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a is DateTime || b is DateTime)
                return ToUtc(a).CompareTo(ToUtc(b));
            if (IsNumber(a) || IsNumber(b))
            {
                if (TryNumber(a, out var x) && TryNumber(b, out var y)) return x.CompareTo(y);
            }
            if (a is bool || b is bool) return ToBool(a).CompareTo(ToBool(b));
            return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
        }

        static bool IsNumber(object o) => o is int || o is long || o is double || o is short || o is decimal || o is float || o is Enum;

        static bool TryNumber(object o, out double d)
        {
            if (o is Enum) { d = Convert.ToInt32(o); return true; }
            if (o is string s) return double.TryParse(s, NumberStyles.Any, CultureInfo.InvariantCulture, out d);
            try { d = Convert.ToDouble(o, CultureInfo.InvariantCulture); return true; }
            catch (Exception) { d = 0; return false; }
        }

        static bool ToBool(object o)
        {
            if (o is bool b) return b;
            if (o is string s) return s.Equals("True", StringComparison.OrdinalIgnoreCase) || s == "1";
            return Convert.ToInt32(o) != 0;
        }

        static DateTime ToUtc(object o)
        {
            if (o is DateTime t) return t.Kind == DateTimeKind.Utc ? t : t.ToUniversalTime();
            return DateTime.Parse(Convert.ToString(o, CultureInfo.InvariantCulture), CultureInfo.CurrentCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeLocal);
        }

        static bool Truth(object o) => o is bool b ? b : o != null && ToBool(o);

        static bool Like(object value, string pattern)
        {
            if (value == null) return false;
            var texts = value is string[] list ? list : new[] { Convert.ToString(value, CultureInfo.InvariantCulture) };
            var rx = "^" + Regex.Escape(pattern).Replace("%", ".*").Replace("_", ".") + "$";
            return texts.Any(t => Regex.IsMatch(t, rx, RegexOptions.IgnoreCase | RegexOptions.Singleline));
        }

        static bool Equal(object a, object b)
        {
            if (a is string[] list) return list.Any(x => Compare(x, b) == 0);
            return Compare(a, b) == 0;
        }

        // ---- parser ----

        enum TokenKind { Name, Text, Number, Symbol, End }

        struct Token
        {
            public TokenKind Kind;
            public string Text;
        }

        static List<Token> Tokenize(string s)
        {
            var list = new List<Token>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '[')
                {
                    int end = s.IndexOf(']', i);
                    list.Add(new Token { Kind = TokenKind.Name, Text = s.Substring(i + 1, end - i - 1) });
                    i = end + 1;
                }
                else if (c == '"' || c == '\'')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (i < s.Length)
                    {
                        if (s[i] == c && i + 1 < s.Length && s[i + 1] == c) { sb.Append(c); i += 2; }
                        else if (s[i] == c) break;
                        else sb.Append(s[i++]);
                    }
                    i++;
                    list.Add(new Token { Kind = c == '"' ? TokenKind.Name : TokenKind.Text, Text = sb.ToString() });
                }
                else if (char.IsDigit(c) || (c == '-' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
                {
                    int start = i++;
                    while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    list.Add(new Token { Kind = TokenKind.Number, Text = s.Substring(start, i - start) });
                }
                else if (char.IsLetter(c) || c == '_' || c == '@')
                {
                    int start = i;
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == ':' || s[i] == '#' || s[i] == '-' && i > start)) i++;
                    list.Add(new Token { Kind = TokenKind.Name, Text = s.Substring(start, i - start) });
                }
                else
                {
                    string two = i + 1 < s.Length ? s.Substring(i, 2) : null;
                    if (two == "<>" || two == "<=" || two == ">=" || two == "!=") { list.Add(new Token { Kind = TokenKind.Symbol, Text = two == "!=" ? "<>" : two }); i += 2; }
                    else { list.Add(new Token { Kind = TokenKind.Symbol, Text = c.ToString() }); i++; }
                }
            }
            list.Add(new Token { Kind = TokenKind.End, Text = "" });
            return list;
        }

        sealed class Parser
        {
            readonly List<Token> _t;
            int _p;

            internal Parser(List<Token> tokens) { _t = tokens; }

            internal Token Peek => _t[_p];
            internal Token Next() => _t[_p++];
            internal bool IsKeyword(string k) => Peek.Kind == TokenKind.Name && Peek.Text.Equals(k, StringComparison.OrdinalIgnoreCase);

            internal void Keyword(string k)
            {
                if (!IsKeyword(k)) throw Error("expected " + k);
                _p++;
            }

            internal bool Accept(string symbol)
            {
                if (Peek.Kind == TokenKind.Symbol && Peek.Text == symbol) { _p++; return true; }
                return false;
            }

            internal void Expect(string symbol)
            {
                if (!Accept(symbol)) throw Error("expected " + symbol);
            }

            internal void End()
            {
                if (Peek.Kind != TokenKind.End) throw Error("unexpected '" + Peek.Text + "'");
            }

            COMException Error(string what) => new COMException("Cannot parse condition: " + what + ".");

            internal Func<OlItemBase, object> Expr()
            {
                var left = Term();
                while (IsKeyword("OR"))
                {
                    _p++;
                    var l = left;
                    var r = Term();
                    left = i => Truth(l(i)) || Truth(r(i));
                }
                return left;
            }

            Func<OlItemBase, object> Term()
            {
                var left = Factor();
                while (IsKeyword("AND"))
                {
                    _p++;
                    var l = left;
                    var r = Factor();
                    left = i => Truth(l(i)) && Truth(r(i));
                }
                return left;
            }

            Func<OlItemBase, object> Factor()
            {
                if (IsKeyword("NOT"))
                {
                    _p++;
                    var f = Factor();
                    return i => !Truth(f(i));
                }
                if (Accept("("))
                {
                    var e = Expr();
                    Expect(")");
                    return e;
                }
                var left = Operand();
                if (IsKeyword("IS"))
                {
                    _p++;
                    bool not = false;
                    if (IsKeyword("NOT")) { _p++; not = true; }
                    Keyword("NULL");
                    return i => (left(i) == null) != not;
                }
                if (IsKeyword("LIKE"))
                {
                    _p++;
                    var pattern = Next().Text;
                    return i => Like(left(i), pattern);
                }
                if (Peek.Kind == TokenKind.Symbol && new[] { "=", "<>", "<", ">", "<=", ">=" }.Contains(Peek.Text))
                {
                    var op = Next().Text;
                    var right = Operand();
                    switch (op)
                    {
                        case "=": return i => Equal(left(i), right(i));
                        case "<>": return i => !Equal(left(i), right(i));
                        case "<": return i => Cmp(left(i), right(i)) is int c && c < 0;
                        case ">": return i => Cmp(left(i), right(i)) is int c && c > 0;
                        case "<=": return i => Cmp(left(i), right(i)) is int c && c <= 0;
                        default: return i => Cmp(left(i), right(i)) is int c && c >= 0;
                    }
                }
                return left;
            }

            static int? Cmp(object a, object b) => a == null || b == null ? (int?)null : Compare(a, b);

            Func<OlItemBase, object> Operand()
            {
                var t = Next();
                switch (t.Kind)
                {
                    case TokenKind.Text: return i => t.Text;
                    case TokenKind.Number:
                        var n = double.Parse(t.Text, CultureInfo.InvariantCulture);
                        return i => n;
                    case TokenKind.Name:
                        if (t.Text.Equals("True", StringComparison.OrdinalIgnoreCase)) return i => true;
                        if (t.Text.Equals("False", StringComparison.OrdinalIgnoreCase)) return i => false;
                        return i => Value(i, t.Text);
                    default:
                        throw Error("unexpected '" + t.Text + "'");
                }
            }
        }
    }
}
