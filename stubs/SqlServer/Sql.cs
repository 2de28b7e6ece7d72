// Stand-in for Microsoft SQL Server, used to run the clinic program without one; it is not part of the program.
// This file is the SQL side: the short list of T-SQL rewrites, the functions registered in SQLite, running
// statements on a client's own SQLite connection and typing the result columns as SQL Server would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStub
{
    /// <summary>
    /// Only these eight column types are ever sent, so SQL Server types such as smallint, tinyint,
    /// date, time, char and money arrive as one of them rather than as their own type.
    /// </summary>
    enum Kind { Int, BigInt, Bit, Float, Decimal, DateTime, NVarChar, VarBinary }

    sealed class ResultSet { public string[] Names; public Kind[] Kinds; public byte[] Scales; public List<object[]> Rows; }

    /// <summary>What one statement gave: rows, a row count (-1: none) and a transaction change (ENVCHANGE 8/9/10).</summary>
    sealed class Outcome { public ResultSet Rs; public long Count = -1; public ushort CurCmd; public byte TxEnv; public long TxId; }

    /// <summary>Raw rows of one SQLite statement with the declared column types.</summary>
    sealed class RawRows { public string[] Names, Decl; public List<object[]> Rows = new List<object[]>(); }

    sealed class SqlError : Exception
    {
        public readonly int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    static class TSql
    {
        public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        /// <summary>Drops comments and replaces each string literal ('…' or N'…') by \u0001n\u0002, so that the
        /// rewrites below never touch the contents of a literal.</summary>
        public static string Mask(string s, List<string> lits)
        {
            var sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i], n = i + 1 < s.Length ? s[i + 1] : '\0';
                bool nPrefix = (c == 'N' || c == 'n') && n == '\'' && (i == 0 || !(char.IsLetterOrDigit(s[i - 1]) || s[i - 1] == '_' || s[i - 1] == '@'));
                if (c == '\'' || nPrefix)
                {
                    if (nPrefix) i++;
                    int j = i + 1;
                    var lit = new StringBuilder();
                    while (j < s.Length)
                    {
                        if (s[j] == '\'')
                        {
                            if (j + 1 < s.Length && s[j + 1] == '\'') { lit.Append("''"); j += 2; continue; }
                            break;
                        }
                        lit.Append(s[j++]);
                    }
                    sb.Append('\u0001').Append(lits.Count).Append('\u0002');
                    lits.Add(lit.ToString());
                    i = j;
                }
                else if (c == '-' && n == '-') { while (i < s.Length && s[i] != '\n') i++; sb.Append('\n'); }
                else if (c == '/' && n == '*') { int j = s.IndexOf("*/", i + 2, StringComparison.Ordinal); i = j < 0 ? s.Length : j + 1; sb.Append(' '); }
                else if (c == '[' || c == '"')
                {
                    int j = s.IndexOf(c == '[' ? ']' : '"', i + 1);
                    if (j < 0) j = s.Length - 1;
                    sb.Append(s, i, j - i + 1);
                    i = j;
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }

        public static string Unmask(string s, List<string> lits)
        {
            return Regex.Replace(s, "\u0001(\\d+)\u0002", m => "'" + lits[int.Parse(m.Groups[1].Value)] + "'");
        }

        public static string FirstWord(string s)
        {
            var m = Regex.Match(s, @"^\s*(\w+)");
            return m.Success ? m.Groups[1].Value.ToUpperInvariant() : "";
        }

        static readonly Regex SetOption = new Regex(@"\GSET\s+(FMTONLY|NOCOUNT|ANSI_\w+|QUOTED_IDENTIFIER|TRANSACTION\s+ISOLATION|TEXTSIZE|ARITHABORT|CONCAT_NULL_YIELDS_NULL|DATEFORMAT|DATEFIRST|LANGUAGE|XACT_ABORT|IDENTITY_INSERT|LOCK_TIMEOUT|DEADLOCK_PRIORITY|NUMERIC_ROUNDABORT|ROWCOUNT|STATISTICS|NO_BROWSETABLE|IMPLICIT_TRANSACTIONS)\b(?!\s*=)", I);
        static readonly Regex LineStart = new Regex(@"\G[ \t]*(INSERT|UPDATE|DELETE|CREATE|ALTER|DROP|SET|DECLARE|PRINT|USE|EXEC|EXECUTE|TRUNCATE)\b", I);

        /// <summary>Splits a batch (masked) into statements: at ';' and, as T-SQL scripts do without ';', before a
        /// line that starts with a statement keyword and before SET of a session option, all outside parentheses. SELECT never starts a new statement
        /// this way (INSERT … SELECT, CREATE VIEW … AS SELECT), nor SET inside an UPDATE.</summary>
        public static List<string> Split(string m)
        {
            var list = new List<string>();
            int depth = 0, start = 0;
            for (int i = 0; i < m.Length; i++)
            {
                char c = m[i];
                if (c == '[' || c == '"') { int j = m.IndexOf(c == '[' ? ']' : '"', i + 1); if (j > 0) i = j; }
                else if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (c == ';' && depth <= 0) { list.Add(m.Substring(start, i - start)); start = i + 1; }
                else if (char.IsWhiteSpace(c) && depth <= 0)
                {
                    var k = SetOption.Match(m, i + 1);
                    if (!k.Success && c == '\n') k = LineStart.Match(m, i + 1);
                    if (!k.Success || m.Substring(start, i - start).Trim().Length == 0) continue;
                    if (k.Groups[1].Value.ToUpperInvariant() == "SET" && FirstWord(m.Substring(start, i - start)) == "UPDATE") continue;
                    list.Add(m.Substring(start, i - start));
                    start = i + 1;
                }
            }
            list.Add(m.Substring(start));
            return list.Select(x => x.Trim()).Where(x => x.Length > 0).ToList();
        }

        // The rewrites, in order. Each is a regular expression on the masked statement and its replacement.
        static readonly Regex[] RuleRe;
        static readonly string[] RuleTo;
        static TSql()
        {
            string[,] rules =
            {
                { @"\[dbo\]\.|\bdbo\.", "" },
                { @"\bWITH\s*\(\s*NOLOCK\s*\)", "" },
                { @"\bWITH\s*\([^()]*=[^()]*\)", "" },                          // index options
                { @"\bTEXTIMAGE_ON\s+\[?\w+\]?|\bON\s+\[PRIMARY\]", "" },
                { @"\b(NON)?CLUSTERED\b|\bNOT\s+FOR\s+REPLICATION\b", "" },
                { @"\(\s*MAX\s*\)", "" },
                { @"\bCOLLATE\s+(?!NOCASE\b|BINARY\b|RTRIM\b|TSQL\b)\w+", "" },
                { @"\bISNULL\s*\(", "coalesce(" },
                { @"\bSCOPE_IDENTITY\s*\(\s*\)|@@IDENTITY\b", "last_insert_rowid()" },
                { @"@@ROWCOUNT\b", "changes()" },
                { @"\bCURRENT_TIMESTAMP\b", "getdate()" },
                { @"\bCONVERT\s*\(\s*(\[?\w+\]?\s*(?:\(\s*\d+\s*(?:,\s*\d+\s*)?\))?)\s*,", "tsql_convert('$1'," },
                { @"\b(DATEDIFF)\s*\(\s*(\w+)\s*,", "tsql_$1('$2'," },
                { @"\bTOP\s+100\s+PERCENT\b", "" },
                { @"^\s*BEGIN\s+TRAN(SACTION)?\b.*$", "BEGIN IMMEDIATE" },
                { @"^\s*(COMMIT|ROLLBACK)(\s+(TRAN|TRANSACTION|WORK)\b.*)?$", "$1" },
                { @"^\s*SAVE\s+TRAN(SACTION)?\s+", "SAVEPOINT " },
            };
            RuleRe = new Regex[rules.GetLength(0)];
            RuleTo = new string[RuleRe.Length];
            for (int i = 0; i < RuleRe.Length; i++)
            {
                RuleRe[i] = new Regex(rules[i, 0], I | RegexOptions.Singleline);
                RuleTo[i] = rules[i, 1];
            }
        }

        static readonly Regex IdentityCol = new Regex(@"(\[\w+\]|""\w+""|\b\w+)\s+\[?(?:INT|INTEGER|BIGINT|SMALLINT)\]?\s+(?:NOT\s+NULL\s+)?IDENTITY\s*(?:\(\s*\d+\s*,\s*\d+\s*\))?(?:\s+NOT\s+NULL)?(\s+(?:CONSTRAINT\s+\S+\s+)?PRIMARY\s+KEY)?", I);
        static readonly Regex TextCol = new Regex(@"(?<=(?:^|[,(])\s*(?:\[[^\]]+\]|""[^""]+""|\w+)\s+)(\[?(?:N?VARCHAR|N?CHAR|N?TEXT|SYSNAME)\]?(?:\s*\(\s*\d+\s*\))?)", I);
        static readonly Regex Top = new Regex(@"\bTOP\s*\(\s*(\d+|@\w+)\s*\)|\bTOP\s+(\d+|@\w+)", I);
        static readonly Regex Cast = new Regex(@"\bCAST\s*\(", I);

        /// <summary>Turns one masked T-SQL statement into SQLite.</summary>
        public static string Rewrite(string s)
        {
            for (int i = 0; i < RuleRe.Length; i++) s = RuleRe[i].Replace(s, RuleTo[i]);
            if (Regex.IsMatch(s, @"^\s*CREATE\s+TABLE\b", I))
            {
                // INT IDENTITY(1,1) as the key becomes SQLite's INTEGER PRIMARY KEY AUTOINCREMENT, also when the
                // key is declared as a table constraint; text columns compare case-insensitively (as *_CI_AS).
                foreach (Match m in IdentityCol.Matches(s))
                {
                    string name = m.Groups[1].Value, bare = name.Trim('[', ']', '"');
                    var pk = new Regex(@",\s*(?:CONSTRAINT\s+\S+\s+)?PRIMARY\s+KEY\s*\(\s*(?:\[" + bare + @"\]|""" + bare + @"""|" + bare + @")\s*(?:ASC|DESC)?\s*\)", I);
                    bool key = m.Groups[2].Success || pk.IsMatch(s);
                    s = s.Replace(m.Value, name + (key ? " INTEGER PRIMARY KEY AUTOINCREMENT" : " INTEGER"));
                    if (key) s = pk.Replace(s, "");
                }
                s = TextCol.Replace(s, "$1 COLLATE TSQL");
            }
            Match c;
            while ((c = Cast.Match(s)).Success)
            {
                int open = c.Index + c.Length - 1, close = Matching(s, open);
                if (close < 0) break;
                string inner = s.Substring(open + 1, close - open - 1);
                int asPos = -1;
                foreach (Match a in Regex.Matches(inner, @"\bAS\b", I))
                    if (Depth(inner, a.Index) == 0) asPos = a.Index;
                if (asPos < 0) break;
                s = s.Substring(0, c.Index) + "tsql_convert('" + inner.Substring(asPos + 2).Trim() + "', " + inner.Substring(0, asPos) + ")" + s.Substring(close + 1);
            }
            Match t;
            while ((t = Top.Match(s)).Success)
            {
                string n = t.Groups[1].Success ? t.Groups[1].Value : t.Groups[2].Value;
                s = s.Remove(t.Index, t.Length);
                int end = s.Length;
                for (int i = t.Index, d = 0; i < s.Length; i++)
                {
                    if (s[i] == '(') d++;
                    else if (s[i] == ')' && --d < 0) { end = i; break; }
                }
                s = s.Substring(0, end) + " LIMIT " + n + " " + s.Substring(end);
            }
            return s;
        }

        static int Matching(string s, int open)
        {
            for (int i = open, d = 0; i < s.Length; i++)
            {
                if (s[i] == '(') d++;
                else if (s[i] == ')' && --d == 0) return i;
            }
            return -1;
        }

        static int Depth(string s, int pos)
        {
            int d = 0;
            for (int i = 0; i < pos; i++) d += s[i] == '(' ? 1 : s[i] == ')' ? -1 : 0;
            return d;
        }

        // ---- dates: stored as 'yyyy-MM-dd HH:mm:ss.fff' on SQL Server's 1/300 s grid ----

        public static readonly Regex StoredDate = new Regex(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}\.\d{3}$");
        static readonly string[] DateFormats =
        {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF",
            "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.FFF", "yyyyMMdd HH:mm",
            "dd.MM.yyyy", "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy HH:mm", "yyyy-MM-dd HH:mm:ss.FFFFFFFzzz", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK",
        };
        static readonly Dictionary<int, string> Styles = new Dictionary<int, string>
        {
            { 1, "MM/dd/yy" }, { 101, "MM/dd/yyyy" }, { 2, "yy.MM.dd" }, { 102, "yyyy.MM.dd" }, { 3, "dd/MM/yy" }, { 103, "dd/MM/yyyy" },
            { 4, "dd.MM.yy" }, { 104, "dd.MM.yyyy" }, { 5, "dd-MM-yy" }, { 105, "dd-MM-yyyy" }, { 8, "HH:mm:ss" }, { 108, "HH:mm:ss" },
            { 10, "MM-dd-yy" }, { 110, "MM-dd-yyyy" }, { 11, "yy/MM/dd" }, { 111, "yyyy/MM/dd" }, { 12, "yyMMdd" }, { 112, "yyyyMMdd" },
            { 14, "HH:mm:ss:fff" }, { 114, "HH:mm:ss:fff" }, { 20, "yyyy-MM-dd HH:mm:ss" }, { 120, "yyyy-MM-dd HH:mm:ss" },
            { 21, "yyyy-MM-dd HH:mm:ss.fff" }, { 121, "yyyy-MM-dd HH:mm:ss.fff" }, { 23, "yyyy-MM-dd" }, { 126, "yyyy-MM-ddTHH:mm:ss.fff" },
        };

        public static string Fmt(DateTime dt)
        {
            double t300 = Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
            return dt.Date.AddMilliseconds(Math.Round(t300 * 10 / 3)).ToString("yyyy-MM-dd HH:mm:ss.fff", Inv);
        }

        public static bool TryDate(object v, out DateTime dt, string format = null)
        {
            dt = default(DateTime);
            // The formats are fixed and read with the invariant culture, and SET DATEFORMAT and
            // SET LANGUAGE are dropped before they reach this code. SQL Server uses those settings
            // to read ambiguous date strings.
            string s = v is long && (long)v >= 10000101 && (long)v <= 99991231 ? v.ToString() : v as string;   // yyyyMMdd
            if (s == null) return false;
            s = s.Trim();
            return (format != null && DateTime.TryParseExact(s, format, Inv, DateTimeStyles.None, out dt))
                || DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.None, out dt);
        }

        static DateTime Date(object v)
        {
            DateTime dt;
            if (TryDate(v, out dt)) return dt;
            if (v is long || v is double) return new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v, Inv));
            throw new SqlError(241, "Conversion failed when converting date and/or time from character string.");
        }

        // DATEDIFF(day, a, b): the program counts days only
        static object DateDiff(object p, object a, object b)
        {
            // Any datepart other than day raises error 155 here. SQL Server also accepts year,
            // month, hour and the other dateparts.
            if (!"day".Equals(Str(p), StringComparison.OrdinalIgnoreCase))
                throw new SqlError(155, "'" + p + "' is not a recognized datepart option.");
            if (IsNull(a) || IsNull(b)) return null;
            return (long)(Date(b).Date - Date(a).Date).Days;
        }

        // ---- CONVERT / CAST ----

        public static bool IsNull(object v) { return v == null || v is DBNull; }

        public static string Str(object v)
        {
            if (IsNull(v)) return "";
            if (v is double) return ((double)v).ToString("R", Inv);
            if (v is byte[]) return "0x" + Convert.ToHexString((byte[])v);
            return Convert.ToString(v, Inv);
        }

        static double Num(object v, string type)
        {
            if (v is long || v is double) return Convert.ToDouble(v, Inv);
            double d;
            if (v is string && double.TryParse(((string)v).Trim(), NumberStyles.Float, Inv, out d)) return d;
            throw new SqlError(245, "Conversion failed when converting the value '" + Str(v) + "' to data type " + type + ".");
        }

        public static object Convert2(object type, object v, object style)
        {
            if (IsNull(v)) return null;
            var m = Regex.Match(((string)type).Replace("[", "").Replace("]", ""), @"^\s*(\w+)\s*(?:\(\s*(\d+)\s*(?:,\s*(\d+)\s*)?\))?");
            string name = m.Groups[1].Value.ToLowerInvariant();
            int len = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : -1, scale = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 0;
            string fmt = null;
            if (!IsNull(style)) Styles.TryGetValue((int)Num(style, "int"), out fmt);
            DateTime dt;
            switch (name)
            {
                // A character type without a length is not cut here. In CONVERT and CAST, SQL
                // Server gives such a type a length of 30.
                case "varchar": case "nvarchar": case "char": case "nchar": case "text": case "ntext": case "sysname":
                    string s = fmt != null && TryDate(v, out dt) ? dt.ToString(fmt, Inv) : Str(v);
                    if (len > 0 && s.Length > len) s = s.Substring(0, len);
                    if (len > 0 && name.EndsWith("char") && !name.Contains("var")) s = s.PadRight(len);
                    return s;
                case "int": case "bigint": case "smallint": case "tinyint":
                    long l;
                    if (v is string && long.TryParse(((string)v).Trim(), NumberStyles.Integer, Inv, out l)) return l;
                    if (v is string) throw new SqlError(245, "Conversion failed when converting the varchar value '" + v + "' to data type " + name + ".");
                    // A value outside the range of the target integer type comes back as a long
                    // here, whereas SQL Server raises an arithmetic overflow error. For example,
                    // 3000000000 converted to int stays 3000000000.
                    return (long)Math.Truncate(Num(v, name));
                case "float": case "real": return Num(v, name);
                case "decimal": case "numeric": return Math.Round(Num(v, name), scale, MidpointRounding.AwayFromZero);
                case "money": case "smallmoney": return Math.Round(Num(v, name), 4, MidpointRounding.AwayFromZero);
                case "bit":
                    if (v is string && bool.TryParse((string)v, out bool b)) return b ? 1L : 0L;
                    return Num(v, name) != 0 ? 1L : 0L;
                case "datetime": case "smalldatetime": case "datetime2": case "datetimeoffset":
                    return Fmt(TryDate(v, out dt, fmt) ? dt : Date(v));
                case "date":
                    return Fmt((TryDate(v, out dt, fmt) ? dt : Date(v)).Date);
                case "time":
                    // time gives whole seconds only, as "HH:mm:ss". SQL Server's time keeps the
                    // fraction of the second.
                    return (TryDate(v, out dt, fmt) ? dt : Date(v)).ToString("HH:mm:ss", Inv);
                // Any text is accepted and upper-cased here. SQL Server raises a conversion error
                // for a value that is not a GUID.
                case "uniqueidentifier": return Str(v).ToUpperInvariant();
                // Text becomes UTF-8 bytes here. SQL Server gives the bytes of the value's own
                // encoding, which is UTF-16 for nvarchar.
                case "varbinary": case "binary": case "image": return v is byte[] ? v : Encoding.UTF8.GetBytes(Str(v));
            }
            throw new SqlError(243, "Type " + type + " is not a defined system type.");
        }

        // ---- LIKE as SQL Server reads it: % _ [set] [^set], case-insensitive ----

        static readonly Dictionary<string, Regex> LikeCache = new Dictionary<string, Regex>();

        /// <summary>
        /// Matching is always case-insensitive here. SQL Server follows the collation of the
        /// compared value.
        /// </summary>
        public static object Like(object pattern, object value, object escape)
        {
            if (IsNull(pattern) || IsNull(value)) return null;
            string p = Str(pattern), key = p + "\u0000" + Str(escape);
            Regex re;
            lock (LikeCache)
            {
                if (!LikeCache.TryGetValue(key, out re))
                {
                    var sb = new StringBuilder("^");
                    char esc = IsNull(escape) || Str(escape).Length == 0 ? '\uffff' : Str(escape)[0];
                    for (int i = 0; i < p.Length; i++)
                    {
                        char c = p[i];
                        if (c == esc && i + 1 < p.Length) sb.Append(Regex.Escape(p[++i].ToString()));
                        else if (c == '%') sb.Append(".*");
                        else if (c == '_') sb.Append('.');
                        else if (c == '[' && p.IndexOf(']', i + 1) > i + 1)
                        {
                            int j = p.IndexOf(']', i + 1);
                            string set = p.Substring(i + 1, j - i - 1);
                            bool neg = set.StartsWith("^");
                            sb.Append(neg ? "[^" : "[").Append((neg ? set.Substring(1) : set).Replace("\\", "\\\\").Replace("[", "\\[")).Append(']');
                            i = j;
                        }
                        else sb.Append(Regex.Escape(c.ToString()));
                    }
                    re = new Regex(sb.Append('$').ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
                    if (LikeCache.Count > 5000) LikeCache.Clear();
                    LikeCache[key] = re;
                }
            }
            return re.IsMatch(Str(value)) ? 1L : 0L;
        }

        /// <summary>Registers the SQL Server functions that SQLite lacks or does differently.</summary>
        public static void RegisterBuiltins(SqliteConnection c)
        {
            // TSQL compares ordinally, ignoring case and trailing spaces, so rows sort by code
            // point. SQL Server's collations sort by linguistic rules, so the order of non-ASCII
            // text can differ.
            c.CreateCollation("TSQL", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
            c.CreateFunction("getdate", () => (object)Fmt(DateTime.Now));
            c.CreateFunction("tsql_dt", (object v) => { DateTime d; return TryDate(v, out d) ? Fmt(d) : v; }, true);
            c.CreateFunction("tsql_convert", (object t, object v) => Convert2(t, v, null), true);
            c.CreateFunction("tsql_convert", (object t, object v, object s) => Convert2(t, v, s), true);
            c.CreateFunction("tsql_datediff", (object p, object a, object b) => DateDiff(p, a, b), true);
            c.CreateFunction("year", (object d) => IsNull(d) ? null : (object)(long)Date(d).Year, true);
            c.CreateFunction("concat", (object[] a) => (object)string.Concat(a.Select(Str)), true);
            c.CreateFunction("like", (object p, object v) => Like(p, v, null), true);
            c.CreateFunction("like", (object p, object v, object e) => Like(p, v, e), true);
        }
    }

    /// <summary>The data file and the scalar functions of the schema.</summary>
    sealed class Db
    {
        sealed class Udf { public string Name, Returns, Body; public string[] Params; }

        readonly string m_path;
        readonly List<Udf> m_functions = new List<Udf>();
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;
        static readonly Regex FunctionRe = new Regex(@"^\s*CREATE\s+FUNCTION\s+(?:(?:\[dbo\]|dbo)\.)?\[?(\w+)\]?\s*\((.*?)\)\s*RETURNS\s+(\[?\w+\]?(?:\s*\([^)]*\))?)\s+(?:WITH\s+\w+\s+)?AS\s+BEGIN\s+RETURN\s*(.*?);?\s*END\s*;?\s*$", I | RegexOptions.Singleline);

        public Db(string schemaPath, string dataPath)
        {
            m_path = Path.GetFullPath(dataPath);
            var statements = new List<string>();
            foreach (string batch in Regex.Split(File.ReadAllText(schemaPath), @"^\s*GO\s*(?:\d+\s*)?$", RegexOptions.Multiline | I))
            {
                var lits = new List<string>();
                string masked = TSql.Mask(batch, lits);
                var f = FunctionRe.Match(masked);
                // Only a scalar function whose body is a single RETURN expression becomes a SQLite
                // function here. SQL Server also allows multi-statement and table-valued
                // functions.
                if (f.Success)
                {
                    string body = f.Groups[4].Value.Trim();
                    body = TSql.Unmask(TSql.Rewrite(Regex.IsMatch(body, @"^SELECT\b", I) ? body : "SELECT " + body), lits);
                    var ps = Regex.Matches(f.Groups[2].Value, @"@\w+").Cast<Match>().Select(x => x.Value).ToArray();
                    m_functions.Add(new Udf { Name = f.Groups[1].Value, Returns = f.Groups[3].Value, Params = ps, Body = body });
                    continue;
                }
                foreach (string st in TSql.Split(masked))
                {
                    string kw = TSql.FirstWord(st);
                    if (kw == "SET" || kw == "USE" || kw == "PRINT" || Regex.IsMatch(st, @"^CREATE\s+DATABASE\b|^ALTER\s+TABLE\s+\S+\s+(NO)?CHECK\s+CONSTRAINT\b", I)) continue;
                    statements.Add(TSql.Unmask(TSql.Rewrite(st), lits));
                }
            }
            MergeAlterTable(statements);
            if (!File.Exists(m_path)) Create(statements);
        }

        /// <summary>SQLite cannot add constraints to a table, so ALTER TABLE … ADD CONSTRAINT of the schema is moved
        /// into the CREATE TABLE of that table (DEFAULT … FOR col goes into the column).</summary>
        static void MergeAlterTable(List<string> statements)
        {
            for (int i = 0; i < statements.Count; i++)
            {
                var m = Regex.Match(statements[i], @"^ALTER\s+TABLE\s+(\S+)\s+(?:WITH\s+(?:NO)?CHECK\s+)?ADD\s+((?:CONSTRAINT\s+\S+\s+)?(?:FOREIGN|CHECK|UNIQUE|PRIMARY|DEFAULT)\b.*)$", I | RegexOptions.Singleline);
                if (!m.Success) continue;
                string table = m.Groups[1].Value.Trim('[', ']', '"');
                var create = new Regex(@"^CREATE\s+TABLE\s+(?:\[" + table + @"\]|""" + table + @"""|" + table + @")\s*\(", I);
                int j = statements.FindIndex(s => create.IsMatch(s));
                if (j < 0) continue;
                string clause = m.Groups[2].Value.Trim(), target = statements[j];
                var def = Regex.Match(clause, @"^(?:CONSTRAINT\s+\S+\s+)?DEFAULT\s+(.*)\s+FOR\s+(\S+)$", I | RegexOptions.Singleline);
                if (def.Success)
                {
                    string col = Regex.Escape(def.Groups[2].Value.Trim('[', ']', '"'));
                    var colRe = new Regex(@"([(,]\s*(?:\[" + col + @"\]|""" + col + @"""|\b" + col + @")\s+\[?\w+\]?(?:\s*\([^()]*\))?(?:\s+COLLATE\s+TSQL)?)", I);
                    statements[j] = colRe.Replace(target, "$1 DEFAULT " + def.Groups[1].Value.Trim(), 1);
                }
                else
                {
                    int close = target.LastIndexOf(')');
                    statements[j] = target.Substring(0, close) + ",\n  " + clause + target.Substring(close);
                }
                statements.RemoveAt(i--);
            }
        }

        void Create(List<string> statements)
        {
            string tmp = m_path + ".creating";
            File.Delete(tmp);
            try { CreateIn(tmp, statements); }
            catch { SqliteConnection.ClearAllPools(); File.Delete(tmp); throw; }
            foreach (string ext in new[] { "", "-wal", "-shm" })
                if (File.Exists(tmp + ext)) File.Move(tmp + ext, m_path + ext, true);
        }

        void CreateIn(string tmp, List<string> statements)
        {
            using (var c = Open(tmp))
            {
                Session.ExecRaw(c.Handle, "PRAGMA foreign_keys=OFF; PRAGMA journal_mode=WAL; BEGIN", null);
                foreach (string s in statements)
                {
                    try { Session.ExecRaw(c.Handle, s, null); }
                    catch (SqlError e) { throw new SqlError(e.Number, e.Message + "\n  in statement: " + s); }
                }
                // Dates typed in SQL as literals ('20240105', '2024-01-05') are stored in the one ISO form too.
                var tables = Session.ExecRaw(c.Handle, "SELECT name FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite_%'", null);
                foreach (var t in tables.Rows.Select(r => (string)r[0]))
                {
                    var cols = Session.ExecRaw(c.Handle, "PRAGMA table_info(\"" + t + "\")", null).Rows
                        .Where(r => Regex.IsMatch(Convert.ToString(r[2]), "DATE", I)).Select(r => "\"" + r[1] + "\"").ToList();
                    if (cols.Count == 0) continue;
                    string set = "UPDATE \"" + t + "\" SET " + string.Join(", ", cols.Select(x => x + " = tsql_dt(" + x + ")"));
                    Session.ExecRaw(c.Handle, set, null);
                    Session.ExecRaw(c.Handle, "CREATE TRIGGER \"tsql_dt_" + t + "_i\" AFTER INSERT ON \"" + t + "\" BEGIN " + set + " WHERE rowid = NEW.rowid; END", null);
                    Session.ExecRaw(c.Handle, "CREATE TRIGGER \"tsql_dt_" + t + "_u\" AFTER UPDATE OF " + string.Join(", ", cols) + " ON \"" + t + "\" BEGIN " + set + " WHERE rowid = NEW.rowid; END", null);
                }
                Session.ExecRaw(c.Handle, "COMMIT", null);
            }
        }

        public SqliteConnection Open() { return Open(m_path); }

        SqliteConnection Open(string path)
        {
            var c = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
            c.Open();
            raw.sqlite3_busy_timeout(c.Handle, 20000);
            Session.ExecRaw(c.Handle, "PRAGMA foreign_keys=ON; PRAGMA trusted_schema=ON", null);
            TSql.RegisterBuiltins(c);
            foreach (var f in m_functions)
            {
                Udf u = f;
                c.CreateFunction(u.Name, (object[] a) =>
                {
                    var prm = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < u.Params.Length; i++) prm[u.Params[i]] = i < a.Length ? a[i] : null;
                    var r = Session.ExecRaw(c.Handle, u.Body, prm);
                    object v = r.Rows.Count > 0 ? r.Rows[0][0] : null;
                    return TSql.Convert2(u.Returns, v, null);
                });
            }
            return c;
        }
    }

    /// <summary>One client's SQLite connection and session settings.</summary>
    sealed class Session : IDisposable
    {
        static long s_nextTx;
        readonly SqliteConnection m_conn;
        bool m_noCount, m_fmtOnly;
        long m_txId;

        public Session(Db db) { m_conn = db.Open(); }

        public void Dispose() { m_conn.Dispose(); }

        public void Interrupt() { try { raw.sqlite3_interrupt(m_conn.Handle); } catch (Exception) { } }

        bool InTran { get { return raw.sqlite3_get_autocommit(m_conn.Handle) == 0; } }

        /// <summary>The reset that a pooled connection asks for when it is taken again.</summary>
        public void Reset(bool keepTransaction)
        {
            if (!keepTransaction && InTran) ExecRaw(m_conn.Handle, "ROLLBACK", null);
            m_noCount = m_fmtOnly = false;
        }

        /// <summary>Transaction manager request: 5 begin, 7 commit, 8 rollback, 9 save.</summary>
        public void Tm(int request, string name, List<Outcome> outs)
        {
            if (request == 8 && !InTran) { outs.Add(new Outcome { TxEnv = 10, TxId = m_txId }); return; }
            string sql = request == 5 ? "BEGIN TRANSACTION" : request == 7 ? "COMMIT" : request == 9 ? "SAVE TRANSACTION " + name
                : string.IsNullOrEmpty(name) ? "ROLLBACK" : "ROLLBACK TO " + name;
            Run(sql, null, outs);
        }

        static readonly bool s_trace = Environment.GetEnvironmentVariable("SQLSERVER_STUB_TRACE") == "1";

        public void Run(string batch, Dictionary<string, object> prm, List<Outcome> outs)
        {
            if (s_trace) Console.Error.WriteLine("batch: " + batch + (prm == null ? "" : "  [" + string.Join(", ", prm.Select(p => p.Key + "=" + TSql.Str(p.Value))) + "]"));
            var lits = new List<string>();
            foreach (string st in TSql.Split(TSql.Mask(batch, lits)))
            {
                string kw = TSql.FirstWord(st);
                if (kw == "SET")
                {
                    var m = Regex.Match(st, @"^SET\s+(NOCOUNT|FMTONLY)\s+(ON|OFF)\b", RegexOptions.IgnoreCase);
                    if (m.Success && m.Groups[1].Value.ToUpperInvariant() == "NOCOUNT") m_noCount = m.Groups[2].Value.ToUpperInvariant() == "ON";
                    else if (m.Success) m_fmtOnly = m.Groups[2].Value.ToUpperInvariant() == "ON";
                    continue;
                }
                if (kw == "USE" || kw == "PRINT" || (m_fmtOnly && kw != "SELECT")) continue;
                if (kw == "EXEC" || kw == "EXECUTE" || kw == "DECLARE" || kw == "IF" || kw == "WHILE" || kw == "RETURN")
                    throw new SqlError(50000, kw + " is not supported by the SQL Server stand-in (stubs/SqlServer).");
                string sql = TSql.Unmask(TSql.Rewrite(st), lits);
                bool wasTx = InTran;
                var o = new Outcome();
                try
                {
                    long changes;
                    var rows = ExecRaw(m_conn.Handle, sql, prm ?? new Dictionary<string, object>(), out changes);
                    if (rows.Names != null)   // DONE's CurCmd: SELECT 0xC1, INSERT 0xC3, DELETE 0xC4, UPDATE 0xC5
                    {
                        o.Rs = Typed(rows);
                        o.CurCmd = 0xC1;
                        o.Count = rows.Rows.Count;
                        // With FMTONLY ON, a SELECT is still executed and only its rows are
                        // dropped, while every other statement is skipped. SQL Server returns the
                        // metadata without running the query.
                        if (m_fmtOnly) o.Rs.Rows.Clear();
                    }
                    else if (kw == "INSERT" || kw == "UPDATE" || kw == "DELETE")
                        o.Count = Math.Max(0, changes);
                    o.CurCmd = (ushort)(kw == "INSERT" ? 0xC3 : kw == "DELETE" ? 0xC4 : kw == "UPDATE" ? 0xC5 : o.CurCmd);
                }
                catch (SqlError)
                {
                    if (wasTx && !InTran) outs.Add(new Outcome { TxEnv = 10, TxId = m_txId });
                    throw;
                }
                if (m_noCount) o.Count = -1;
                if (!wasTx && InTran) { o.TxEnv = 8; o.TxId = m_txId = Interlocked.Increment(ref s_nextTx); }
                else if (wasTx && !InTran) { o.TxEnv = (byte)(kw == "ROLLBACK" ? 10 : 9); o.TxId = m_txId; }
                outs.Add(o);
            }
        }

        public static RawRows ExecRaw(sqlite3 db, string sql, Dictionary<string, object> prm)
        {
            long changes;
            return ExecRaw(db, sql, prm, out changes);
        }

        /// <summary>Runs SQL (one or more statements) on the connection; returns the rows of the last statement
        /// that has columns, and the number of rows changed by the last one.</summary>
        public static RawRows ExecRaw(sqlite3 db, string sql, Dictionary<string, object> prm, out long changes)
        {
            var result = new RawRows();
            changes = -1;
            string tail = sql;
            while (!string.IsNullOrWhiteSpace(tail))
            {
                sqlite3_stmt st;
                string rest;
                int rc = raw.sqlite3_prepare_v2(db, tail, out st, out rest);
                if (rc != raw.SQLITE_OK) throw Error(db, rc, sql);
                tail = rest;
                if (st == null || st.IsInvalid) continue;
                using (st)
                {
                    for (int i = 1, n = raw.sqlite3_bind_parameter_count(st); i <= n; i++)
                    {
                        string name = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                        object v;
                        if (name == null || prm == null || !prm.TryGetValue(name, out v))
                            throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
                        Bind(st, i, v);
                    }
                    int cols = raw.sqlite3_column_count(st);
                    var rows = new List<object[]>();
                    while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
                    {
                        var row = new object[cols];
                        for (int i = 0; i < cols; i++)
                        {
                            switch (raw.sqlite3_column_type(st, i))
                            {
                                case raw.SQLITE_INTEGER: row[i] = raw.sqlite3_column_int64(st, i); break;
                                case raw.SQLITE_FLOAT: row[i] = raw.sqlite3_column_double(st, i); break;
                                case raw.SQLITE_TEXT: row[i] = raw.sqlite3_column_text(st, i).utf8_to_string(); break;
                                case raw.SQLITE_BLOB: row[i] = raw.sqlite3_column_blob(st, i).ToArray(); break;
                            }
                        }
                        rows.Add(row);
                    }
                    if (rc != raw.SQLITE_DONE) throw Error(db, rc, sql);
                    if (cols > 0)
                    {
                        result.Names = new string[cols];
                        result.Decl = new string[cols];
                        for (int i = 0; i < cols; i++)
                        {
                            result.Names[i] = raw.sqlite3_column_name(st, i).utf8_to_string() ?? "";
                            result.Decl[i] = raw.sqlite3_column_decltype(st, i).utf8_to_string();
                        }
                        result.Rows = rows;
                    }
                    else changes = raw.sqlite3_changes(db);
                }
            }
            return result;
        }

        static void Bind(sqlite3_stmt st, int i, object v)
        {
            if (TSql.IsNull(v)) raw.sqlite3_bind_null(st, i);
            else if (v is long || v is int || v is short || v is byte) raw.sqlite3_bind_int64(st, i, Convert.ToInt64(v));
            else if (v is bool) raw.sqlite3_bind_int64(st, i, (bool)v ? 1 : 0);
            else if (v is double || v is float || v is decimal) raw.sqlite3_bind_double(st, i, Convert.ToDouble(v, TSql.Inv));
            else if (v is byte[]) raw.sqlite3_bind_blob(st, i, (byte[])v);
            else raw.sqlite3_bind_text(st, i, TSql.Str(v));
        }

        static SqlError Error(sqlite3 db, int rc, string sql)
        {
            int ext = raw.sqlite3_extended_errcode(db);
            string msg = raw.sqlite3_errmsg(db).utf8_to_string(), kw = TSql.FirstWord(sql);
            switch (ext)
            {
                case 787: return new SqlError(547, "The " + kw + " statement conflicted with a FOREIGN KEY constraint (" + msg + ").");
                case 275: return new SqlError(547, "The " + kw + " statement conflicted with a CHECK constraint (" + msg + ").");
                case 1555:
                // SQL Server reports a duplicate in a unique index as error 2601 and names the
                // constraint in error 2627. Here both cases give 2627 with SQLite's message.
                case 2067: return new SqlError(2627, "Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key (" + msg + ").");
                case 1299:
                    var m = Regex.Match(msg, @"failed: (\w+)\.(\w+)");
                    return new SqlError(515, "Cannot insert the value NULL into column '" + m.Groups[2].Value + "', table '" + m.Groups[1].Value + "'; column does not allow nulls. " + kw + " fails.");
            }
            // A lock wait here ends after the 20-second busy timeout that Open sets, and SET
            // LOCK_TIMEOUT is ignored. SQL Server waits without limit unless LOCK_TIMEOUT is set.
            if ((rc & 0xFF) == raw.SQLITE_BUSY || (rc & 0xFF) == raw.SQLITE_LOCKED) return new SqlError(1222, "Lock request time out period exceeded (" + msg + ").");
            return new SqlError(50000, msg);
        }

        // ---- typing the columns of a result as SQL Server would send them ----

        static Kind? FromDecl(string decl, out byte scale)
        {
            scale = 0;
            if (decl == null) return null;
            string u = decl.Replace("[", "").Replace("]", "").ToUpperInvariant();
            if (u == "" || u == "TEXT" || u == "BLOB") return null;
            // Types are matched by substring. SMALLINT and TINYINT become Int, CHAR and VARCHAR
            // become NVarChar, and TIME also falls through to NVarChar. SQL Server describes each
            // column with its own type.
            if (u.Contains("BIGINT")) return Kind.BigInt;
            if (u.Contains("INT")) return Kind.Int;
            if (u.StartsWith("BIT")) return Kind.Bit;
            if (u.Contains("DATE")) return Kind.DateTime;
            if (u.Contains("FLOAT") || u.Contains("REAL") || u.Contains("DOUB")) return Kind.Float;
            if (u.Contains("MONEY")) { scale = 4; return Kind.Decimal; }
            if (u.StartsWith("DEC") || u.StartsWith("NUMERIC"))
            {
                var m = Regex.Match(u, @",\s*(\d+)");
                scale = (byte)Math.Min(28, m.Success ? int.Parse(m.Groups[1].Value) : 0);
                return Kind.Decimal;
            }
            if (u.Contains("BINARY") || u.Contains("IMAGE") || u.Contains("BLOB")) return Kind.VarBinary;
            return Kind.NVarChar;
        }

        static bool TryValue(Kind k, byte scale, object v, out object o)
        {
            o = null;
            if (v == null) return true;
            double d = 0;
            bool num = v is long || v is double || (v is string && double.TryParse((string)v, NumberStyles.Float, TSql.Inv, out d));
            if (num && !(v is string)) d = Convert.ToDouble(v, TSql.Inv);
            switch (k)
            {
                case Kind.Int:
                    if (num && d == Math.Floor(d) && d >= int.MinValue && d <= int.MaxValue) o = (int)d;
                    break;
                case Kind.BigInt:
                    if (v is long) o = v;
                    else if (num && d == Math.Floor(d) && Math.Abs(d) < 9e18) o = (long)d;
                    break;
                case Kind.Bit:
                    bool b;
                    if (num) o = d != 0;
                    else if (v is string && bool.TryParse((string)v, out b)) o = b;
                    break;
                case Kind.Float: if (num) o = d; break;
                case Kind.Decimal:
                    // Non-integer values pass through a double here, so digits beyond roughly 15
                    // significant ones are lost. SQL Server's decimal keeps every digit of its
                    // precision.
                    if (num && Math.Abs(d) < 7.9e27) o = v is long ? (decimal)(long)v : Math.Round((decimal)d, scale, MidpointRounding.AwayFromZero);
                    break;
                case Kind.DateTime:
                    DateTime dt;
                    if (TSql.TryDate(v, out dt)) o = DateTime.ParseExact(TSql.Fmt(dt), "yyyy-MM-dd HH:mm:ss.fff", TSql.Inv);
                    break;
                case Kind.NVarChar: if (!(v is byte[])) o = TSql.Str(v); break;
                case Kind.VarBinary: o = v as byte[]; break;
            }
            return o != null;
        }

        /// <summary>Column types: from the declared type of the column where SQLite knows one and every value fits
        /// it, otherwise from the values (an integer that fits is int, as COUNT(*) is; text in the stored date form is
        /// datetime).</summary>
        static ResultSet Typed(RawRows r)
        {
            int n = r.Names.Length;
            var rs = new ResultSet { Names = r.Names, Kinds = new Kind[n], Scales = new byte[n], Rows = r.Rows };
            for (int i = 0; i < n; i++)
            {
                byte scale;
                Kind? k = FromDecl(r.Decl[i], out scale);
                var values = r.Rows.Select(row => row[i]).Where(v => v != null).ToList();
                if (k == Kind.Int && !values.All(v => TryValue(Kind.Int, 0, v, out _))) k = Kind.BigInt;
                if (k == null || !values.All(v => TryValue(k.Value, scale, v, out _)))
                {
                    scale = 0;
                    // An expression column with no rows, or with only nulls, is sent as nvarchar.
                    // SQL Server types such a column from the expression, even when the result is
                    // empty.
                    if (values.Count == 0) k = Kind.NVarChar;
                    else if (values.All(v => v is long)) k = values.All(v => TryValue(Kind.Int, 0, v, out _)) ? Kind.Int : Kind.BigInt;
                    else if (values.All(v => v is long || v is double)) k = Kind.Float;
                    else if (values.All(v => v is string && TSql.StoredDate.IsMatch((string)v))) k = Kind.DateTime;
                    else if (values.All(v => v is byte[])) k = Kind.VarBinary;
                    else k = Kind.NVarChar;
                }
                rs.Kinds[i] = k.Value;
                rs.Scales[i] = scale;
                foreach (var row in r.Rows)
                {
                    object o;
                    if (!TryValue(k.Value, scale, row[i], out o)) o = TSql.Str(row[i]);
                    row[i] = o;
                }
            }
            return rs;
        }
    }
}
