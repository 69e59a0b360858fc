// Stand-in for SQL Server: rewrites the T-SQL that the program's code sends into MariaDB's dialect.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerBridge
{
    public static class TSql
    {
        /// <summary>
        /// Rewrites one command text (may hold several statements) from T-SQL into MariaDB's dialect.
        /// dateColumns: the DATE columns of each table (by table name), so that such a column compared with a
        /// string or a parameter is compared as SQL Server does.
        /// </summary>
        public static string Translate(string sql, IDictionary<string, HashSet<string>> dateColumns = null)
        {
            if (string.IsNullOrWhiteSpace(sql))
            {
                return sql;
            }
            var t = Tok.Split(sql);
            // A routine definition (FrmRunScript re-running a procedure's text) is MariaDB already.
            if (IsRoutineDdl(t))
            {
                return Tok.Join(t);
            }
            Catalog(t);
            Schema(t);
            DateCompare(t, dateColumns);
            Functions(t);
            Top(t);
            SelectLists(t);
            Delete(t);
            IfExistsDrop(t);
            Calls(t);
            return Tok.Join(t);
        }

        // Words that never name a table, an alias or a procedure.
        static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "select", "insert", "update", "delete", "replace", "merge", "with", "set", "declare", "if", "else", "elseif",
            "begin", "end", "call", "create", "drop", "alter", "truncate", "show", "use", "grant", "revoke", "do",
            "lock", "unlock", "start", "commit", "rollback", "savepoint", "release", "explain", "describe", "desc",
            "analyze", "optimize", "repair", "check", "flush", "kill", "load", "prepare", "execute", "exec",
            "deallocate", "rename", "return", "while", "loop", "repeat", "until", "leave", "iterate", "open", "close",
            "fetch", "print", "go", "values", "table", "signal", "resignal", "get", "help", "raiserror", "throw",
            "waitfor", "break", "continue", "case", "when", "then", "from", "where", "join", "inner", "left", "right",
            "full", "cross", "outer", "natural", "straight_join", "on", "using", "group", "order", "having", "union",
            "except", "intersect", "limit", "into", "as", "and", "or", "not", "is", "null", "in", "exists", "like",
            "between", "distinct", "all", "top", "for", "window", "low_priority", "quick", "ignore", "tran",
            "transaction"
        };

        static readonly HashSet<string> SelectEnd = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "from", "into", "where", "group", "order", "having", "union", "except", "intersect", "limit", "for", "window"
        };

        static readonly HashSet<string> FromEnd = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "where", "group", "order", "having", "union", "except", "intersect", "limit", "for", "window", "into"
        };

        // --- SQL Server catalog objects -> information_schema -------------------------------------------

        const string SysObjects =
            "(SELECT TABLE_NAME AS name, TABLE_NAME AS object_id, IF(TABLE_TYPE = 'VIEW', 'V', 'U') AS type, " +
            "0 AS is_ms_shipped FROM information_schema.TABLES WHERE TABLE_SCHEMA = DATABASE() " +
            "UNION ALL SELECT ROUTINE_NAME, ROUTINE_NAME, IF(ROUTINE_TYPE = 'PROCEDURE', 'P', 'FN'), 0 " +
            "FROM information_schema.ROUTINES WHERE ROUTINE_SCHEMA = DATABASE())";

        // definition: the full CREATE text, so the SQL runner can drop and re-create the routine.
        const string SysSqlModules =
            "(SELECT r.ROUTINE_NAME AS object_id, CONCAT('CREATE ', r.ROUTINE_TYPE, ' ', r.ROUTINE_NAME, '(', " +
            "IFNULL((SELECT GROUP_CONCAT(CONCAT_WS(' ', IF(r.ROUTINE_TYPE = 'PROCEDURE', x.PARAMETER_MODE, NULL), " +
            "x.PARAMETER_NAME, x.DTD_IDENTIFIER) ORDER BY x.ORDINAL_POSITION SEPARATOR ', ') " +
            "FROM information_schema.PARAMETERS x WHERE x.SPECIFIC_SCHEMA = r.ROUTINE_SCHEMA " +
            "AND x.SPECIFIC_NAME = r.ROUTINE_NAME AND x.ORDINAL_POSITION > 0), ''), ')', " +
            "IF(r.ROUTINE_TYPE = 'FUNCTION', CONCAT(' RETURNS ', r.DTD_IDENTIFIER), ''), CHAR(10), " +
            "r.ROUTINE_DEFINITION) AS definition FROM information_schema.ROUTINES r WHERE r.ROUTINE_SCHEMA = DATABASE())";

        const string InfoColumns =
            "(SELECT * FROM information_schema.`COLUMNS` WHERE TABLE_SCHEMA = DATABASE())";

        const string SysDatabases =
            "(SELECT SCHEMA_NAME AS name FROM information_schema.SCHEMATA)";

        static void Catalog(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                string sub = null;
                int end = i;
                if (Path(t, i, out end, "master", ".", "dbo", ".", "sysdatabases"))
                {
                    // Only a name column comes back, while SQL Server's sysdatabases also carries
                    // columns such as dbid and crdate.
                    sub = SysDatabases;
                }
                else if (Path(t, i, out end, "sys", ".", "objects"))
                {
                    // These rows differ from SQL Server's sys.objects: object_id is the table or
                    // routine name rather than an integer, every function is typed FN, and only
                    // tables, views and routines are listed, so keys, constraints and triggers
                    // never appear.
                    sub = SysObjects;
                }
                else if (Path(t, i, out end, "sys", ".", "sql_modules"))
                {
                    // In SQL Server definition holds the routine's text as it was written; here it
                    // is rebuilt from information_schema as a CREATE header with the parameters, a
                    // line break, then the stored body.
                    sub = SysSqlModules;
                }
                else if (Path(t, i, out end, "INFORMATION_SCHEMA", ".", "COLUMNS"))
                {
                    sub = InfoColumns;
                }
                if (sub == null)
                {
                    continue;
                }
                // A derived table needs an alias: keep the caller's, or use the object's own name.
                int n = Next(t, end - 1);
                bool aliased = n < t.Count && (t[n].Is("as") || (t[n].IsName && !Keywords.Contains(t[n].Text)));
                if (!aliased)
                {
                    sub += " `" + t[end - 1].Name + "`";
                }
                i += Replace(t, i, end, sub) - 1;
            }
        }

        // --- dbo. prefix, empty schema part (from .Table), DROP PROC ----------------------------------

        static void Schema(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Is("dbo") && i + 1 < t.Count && t[i + 1].Is("."))
                {
                    t.RemoveRange(i, 2);
                    i--;
                }
                else if (t[i].Is(".") && i + 1 < t.Count && t[i + 1].IsName)
                {
                    int p = Prev(t, i);
                    if (p >= 0 && p < i - 1 && (t[p].Is("from") || t[p].Is("join") || t[p].Is("into") || t[p].Is("update")))
                    {
                        t.RemoveAt(i);
                        i--;
                    }
                }
                else if (t[i].Is("drop"))
                {
                    int n = Next(t, i);
                    if (n < t.Count && t[n].Is("proc"))
                    {
                        t[n] = new Tok(Kind.Word, "PROCEDURE");
                    }
                }
            }
        }

        // --- a DATE column compared with a string -----------------------------------------------------

        static readonly HashSet<string> Comparisons = new HashSet<string> { "=", "<>", "!=", "<", ">", "<=", ">=" };

        // SQL Server converts the string (or nvarchar parameter) to date, so '2026-12-14 10:30:00' equals the
        // date 2026-12-14; MariaDB would compare both as datetime. The string side gets CAST(.. AS DATE) where
        // the column is a DATE column of a table the text names.
        static void DateCompare(List<Tok> t, IDictionary<string, HashSet<string>> dateColumns)
        {
            if (dateColumns == null)
            {
                return;
            }
            var cols = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            HashSet<string> found;
            foreach (var x in t)
            {
                if (x.IsName && dateColumns.TryGetValue(x.Name, out found))
                {
                    cols.UnionWith(found);
                }
            }
            for (int i = 0; i < t.Count && cols.Count > 0; i++)
            {
                int op = Next(t, i), v = Next(t, op);
                if (!t[i].IsName || !cols.Contains(t[i].Name) || v >= t.Count || !Comparisons.Contains(t[op].Text))
                {
                    continue;
                }
                if (t[v].K == Kind.Str || (t[v].K == Kind.Word && t[v].Text.StartsWith("@")))
                {
                    Replace(t, v, v + 1, "CAST(" + t[v].Text + " AS DATE)");
                }
            }
        }

        // --- isnull, getdate, convert, cast types, IDENT_CURRENT ---------------------------------------

        static readonly Dictionary<string, string> DateStyles = new Dictionary<string, string>
        {
            { "103", "%d/%m/%Y" }, { "108", "%H:%i:%s" }, { "112", "%Y%m%d" }, { "120", "%Y-%m-%d %H:%i:%s" }
        };

        static void Functions(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].K != Kind.Word)
                {
                    continue;
                }
                int open = Next(t, i);
                if (open >= t.Count || !t[open].Is("(") || IsDotted(t, i))
                {
                    continue;
                }
                int close = Close(t, open);
                var args = Args(t, open, close);
                string name = t[i].Text.ToLowerInvariant();
                if (name == "isnull" && args.Count == 2)
                {
                    // IFNULL can give a wider result than SQL Server's ISNULL, which takes the
                    // type of its first argument: ISNULL on a null varchar(2) column with 'abcd'
                    // yields 'ab' in SQL Server but 'abcd' here.
                    t[i] = new Tok(Kind.Word, "IFNULL");
                }
                else if (name == "getdate" && Next(t, open) == close)
                {
                    // NOW() without a precision gives whole seconds, while GETDATE() keeps
                    // fractions of a second.
                    t[i] = new Tok(Kind.Word, "NOW");
                }
                else if (name == "ident_current" && args.Count == 1 && t[args[0].Item1].K == Kind.Str)
                {
                    string table = t[args[0].Item1].Text.Trim('\'').Replace("[", "").Replace("]", "");
                    if (table.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase))
                    {
                        table = table.Substring(4);
                    }
                    // For a table that has never held a row this yields AUTO_INCREMENT - 1, which
                    // is 0 for a fresh table, whereas SQL Server's IDENT_CURRENT gives the
                    // identity seed there.
                    Replace(t, i, close + 1, "(SELECT AUTO_INCREMENT - 1 FROM information_schema.TABLES " +
                        "WHERE TABLE_SCHEMA = DATABASE() AND TABLE_NAME = '" + table + "')");
                }
                else if (name == "convert" && (args.Count == 2 || args.Count == 3))
                {
                    string type = SqlType(t, args[0].Item1, args[0].Item2);
                    if (type == null || SqlType(t, args[1].Item1, args[1].Item2) != null)
                    {
                        continue;   // MariaDB's own CONVERT(expr, type)
                    }
                    string style = args.Count == 3 ? Text(t, args[2].Item1, args[2].Item2).Trim() : null;
                    string fmt;
                    if (style != null && type.StartsWith("CHAR") && DateStyles.TryGetValue(style, out fmt))
                    {
                        Replace(t, args[1].Item2, close + 1, ", '" + fmt + "')");
                        Replace(t, i, Next(t, args[1].Item1 - 1), "DATE_FORMAT(");
                    }
                    else
                    {
                        // Any style other than 103, 108, 112 and 120, and every style on a
                        // conversion to a non-character type, is dropped here, where SQL Server
                        // would format or parse by it; CONVERT(datetime, '14/12/2026', 103)
                        // becomes CAST('14/12/2026' AS DATETIME) without the day-first reading.
                        Replace(t, args[1].Item2, close + 1, " AS " + type + ")");
                        Replace(t, i, Next(t, args[1].Item1 - 1), "CAST(");
                    }
                }
                else if (name == "cast" && args.Count == 1)
                {
                    // cast(x as nvarchar(n)) and the like: only the type after the last AS changes.
                    for (int j = close - 1; j > open; j--)
                    {
                        if (t[j].Is("as"))
                        {
                            string type = SqlType(t, Next(t, j), close);
                            if (type != null)
                            {
                                Replace(t, Next(t, j), close, type);
                            }
                            break;
                        }
                    }
                }
            }
        }

        // T-SQL type written in t[a..b) as a MariaDB CAST type, or null when it is not a type.
        static string SqlType(List<Tok> t, int a, int b)
        {
            int i = Next(t, a - 1);
            if (i >= b || t[i].K != Kind.Word)
            {
                return null;
            }
            var size = new List<string>();
            int j = Next(t, i);
            if (j < b && t[j].Is("("))
            {
                int c = Close(t, j);
                size = Args(t, j, c).Select(r => Text(t, r.Item1, r.Item2).Trim()).ToList();
                j = Next(t, c);
            }
            if (j < b)
            {
                return null;
            }
            switch (t[i].Text.ToLowerInvariant())
            {
                case "bit":
                    // CAST(5 AS bit) is 1 in SQL Server, but CAST(5 AS UNSIGNED) stays 5.
                    return "UNSIGNED";
                case "tinyint":
                case "smallint":
                case "int":
                case "bigint":
                    // SIGNED is a 64-bit integer, so CAST(300 AS tinyint), an overflow error in
                    // SQL Server, gives 300 here.
                    return "SIGNED";
                case "char":
                case "nchar":
                case "varchar":
                case "nvarchar":
                case "text":
                case "ntext":
                case "sysname":
                    // Without a length SQL Server cuts a CAST or CONVERT to varchar at 30
                    // characters; the bare CHAR used here keeps the whole value.
                    return size.Count == 1 && size[0].All(char.IsDigit) ? "CHAR(" + size[0] + ")" : "CHAR";
                case "datetime":
                case "datetime2":
                case "smalldatetime":
                    // MariaDB's CAST AS DATETIME keeps no fraction of a second, while SQL Server's
                    // datetime keeps milliseconds and datetime2 up to seven digits.
                    return "DATETIME";
                case "date":
                    return "DATE";
                case "time":
                    return "TIME";
                case "float":
                case "real":
                    // SQL Server's real is single precision, so a value cast to real here keeps
                    // more digits than it would there.
                    return "DOUBLE";
                case "money":
                    return "DECIMAL(19,4)";
                case "decimal":
                case "numeric":
                    return size.Count > 0 ? "DECIMAL(" + string.Join(",", size) + ")" : "DECIMAL(18,0)";
                default:
                    return null;
            }
        }

        // --- TOP n / TOP(n) -> LIMIT n at the end of the same (sub)query -------------------------------

        static void Top(List<Tok> t)
        {
            for (int s = 0; s < t.Count; s++)
            {
                if (!t[s].Is("select"))
                {
                    continue;
                }
                int j = Next(t, s);
                if (j < t.Count && (t[j].Is("distinct") || t[j].Is("all")))
                {
                    j = Next(t, j);
                }
                if (j >= t.Count || !t[j].Is("top"))
                {
                    continue;
                }
                int k = Next(t, j);
                if (k >= t.Count)
                {
                    continue;
                }
                string n;
                int after;
                if (t[k].Is("("))
                {
                    int c = Close(t, k);
                    n = Text(t, k + 1, c).Trim();
                    after = c + 1;
                }
                else
                {
                    n = t[k].Text;
                    after = k + 1;
                }
                if (after < t.Count && t[after].K == Kind.Space)
                {
                    after++;
                }
                t.RemoveRange(j, after - j);
                int end = QueryEnd(t, s);
                while (end > s + 1 && t[end - 1].K == Kind.Space)
                {
                    end--;
                }
                Insert(t, end, " LIMIT " + n);
            }
        }

        // Index of the token that ends the query starting at t[s]: its closing ')', a ';' or the end.
        static int QueryEnd(List<Tok> t, int s)
        {
            int depth = 0;
            for (int i = s + 1; i < t.Count; i++)
            {
                if (t[i].Is("("))
                {
                    depth++;
                }
                else if (t[i].Is(")") && --depth < 0)
                {
                    return i;
                }
                else if (t[i].Is(";") && depth == 0)
                {
                    return i;
                }
            }
            return t.Count;
        }

        // --- select list: `alias = expr` -> `expr AS alias`; `*` after other items -> `t.*` -------------

        static void SelectLists(List<Tok> t)
        {
            for (int s = 0; s < t.Count; s++)
            {
                if (!t[s].Is("select"))
                {
                    continue;
                }
                int start = Next(t, s);
                if (start < t.Count && (t[start].Is("distinct") || t[start].Is("all")))
                {
                    start = Next(t, start);
                }
                // Items of the list as [from, to) ranges, split on top-level commas.
                var items = new List<Tuple<int, int>>();
                int depth = 0, itemStart = start, end = t.Count;
                for (int i = start; i < t.Count; i++)
                {
                    if (t[i].Is("("))
                    {
                        depth++;
                    }
                    else if (t[i].Is(")") && --depth < 0)
                    {
                        end = i;
                        break;
                    }
                    else if (depth == 0 && (t[i].Is(";") || (t[i].K == Kind.Word && SelectEnd.Contains(t[i].Text))))
                    {
                        end = i;
                        break;
                    }
                    else if (depth == 0 && t[i].Is(","))
                    {
                        items.Add(Tuple.Create(itemStart, i));
                        itemStart = i + 1;
                    }
                }
                items.Add(Tuple.Create(itemStart, end));
                string star = null;
                for (int k = items.Count - 1; k >= 0; k--)
                {
                    int a = Next(t, items[k].Item1 - 1), b = items[k].Item2;
                    if (a >= b)
                    {
                        continue;
                    }
                    int eq = Next(t, a);
                    if (eq < b && t[eq].Is("=") && (t[a].K == Kind.Quoted || (t[a].K == Kind.Word && !t[a].Text.StartsWith("@") && !Keywords.Contains(t[a].Text))))
                    {
                        string alias = t[a].Text;
                        int last = b;
                        while (last > eq + 1 && t[last - 1].K == Kind.Space)
                        {
                            last--;
                        }
                        Insert(t, last, " AS " + alias);
                        int from = eq + 1;
                        if (from < t.Count && t[from].K == Kind.Space)
                        {
                            from++;
                        }
                        t.RemoveRange(a, from - a);
                    }
                    else if (k > 0 && t[a].Is("*") && Next(t, a) >= b)
                    {
                        if (star == null)
                        {
                            star = string.Join(", ", FromRefs(t, end).Select(r => r + ".*"));
                        }
                        if (star.Length > 0)
                        {
                            Replace(t, a, a + 1, star);
                        }
                    }
                }
            }
        }

        // Names (alias, else table name) of the tables listed in the FROM clause at t[from].
        static List<string> FromRefs(List<Tok> t, int from)
        {
            var refs = new List<string>();
            if (from >= t.Count || !t[from].Is("from"))
            {
                return refs;
            }
            bool expect = true;
            for (int i = Next(t, from); i < t.Count; i = Next(t, i))
            {
                if (t[i].Is(")") || t[i].Is(";") || (t[i].K == Kind.Word && FromEnd.Contains(t[i].Text)))
                {
                    break;
                }
                if (t[i].Is(",") || t[i].Is("join"))
                {
                    expect = true;
                    continue;
                }
                if (t[i].Is("("))
                {
                    i = Close(t, i);
                    if (!expect)
                    {
                        continue;
                    }
                }
                else if (!expect || !t[i].IsName)
                {
                    continue;
                }
                expect = false;
                string name = t[i].Is(")") ? null : t[i].Text;
                int n = Next(t, i);
                while (n + 1 < t.Count && t[n].Is(".") && t[n + 1].IsName)
                {
                    name = t[n + 1].Text;
                    i = n + 1;
                    n = Next(t, i);
                }
                if (n < t.Count && t[n].Is("as"))
                {
                    i = n;
                    n = Next(t, n);
                }
                if (n < t.Count && t[n].IsName && !Keywords.Contains(t[n].Text))
                {
                    name = t[n].Text;
                    i = n;
                }
                if (name != null)
                {
                    refs.Add(name);
                }
            }
            return refs;
        }

        // --- delete T where ... -> delete FROM T where ... ---------------------------------------------

        static void Delete(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("delete"))
                {
                    continue;
                }
                int n = Next(t, i);
                if (n >= t.Count || !t[n].IsName || Keywords.Contains(t[n].Text))
                {
                    continue;
                }
                int m = Next(t, n);
                while (m + 1 < t.Count && t[m].Is(".") && t[m + 1].IsName)
                {
                    m = Next(t, m + 1);
                }
                if (m < t.Count && (t[m].Is("from") || t[m].Is(",")))
                {
                    continue;   // multi-table DELETE a FROM ..., same in both dialects
                }
                Insert(t, n, "FROM ");
            }
        }

        // --- IF EXISTS (...) BEGIN DROP PROC x; END -> DROP PROCEDURE IF EXISTS x --------------------

        static void IfExistsDrop(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("if"))
                {
                    continue;
                }
                int e = Next(t, i), o = Next(t, e);
                if (o >= t.Count || !t[e].Is("exists") || !t[o].Is("("))
                {
                    continue;
                }
                var seq = new List<int>();
                for (int j = Next(t, Close(t, o)); j < t.Count && seq.Count < 7; j = Next(t, j))
                {
                    seq.Add(j);
                    if (t[j].Is("end"))
                    {
                        break;
                    }
                }
                // BEGIN DROP <kind> <name> [;] END
                if (seq.Count < 5 || !t[seq[0]].Is("begin") || !t[seq[1]].Is("drop") || !t[seq.Last()].Is("end"))
                {
                    continue;
                }
                int nameEnd = seq.Count == 6 ? seq[4] : seq.Last();
                if (seq.Count == 6 && !t[seq[4]].Is(";"))
                {
                    continue;
                }
                // The EXISTS condition is discarded: the drop then depends only on whether the
                // named object exists, whatever test SQL Server would have run.
                string text = "DROP " + t[seq[2]].Text + " IF EXISTS " + Text(t, seq[3], nameEnd).Trim();
                Replace(t, i, seq.Last() + 1, text);
            }
        }

        // --- exec p args / bare `p args` at the start of a statement -> CALL p(args, NULL...) --------------

        static void Calls(List<Tok> t)
        {
            for (int i = Next(t, -1); i < t.Count; i = Next(t, i))
            {
                int end = StatementEnd(t, i);
                int name = i;
                if (t[i].Is("exec") || t[i].Is("execute"))
                {
                    name = Next(t, i);
                    if (name >= end || !t[name].IsName || t[name].Is("immediate") || Enumerable.Range(name, end - name).Any(k => t[k].Is("using")))
                    {
                        i = end;
                        continue;
                    }
                }
                else if (t[i].K != Kind.Word || t[i].Text.StartsWith("@") || Keywords.Contains(t[i].Text) || !ArgStart(t, Next(t, i), end))
                {
                    i = end;
                    continue;
                }
                int first = Next(t, name);
                var args = new List<string>();
                if (first < end)
                {
                    foreach (var a in Args(t, first - 1, end))
                    {
                        int p = Next(t, a.Item1 - 1), q = Next(t, p);
                        if (q < a.Item2 && t[p].Text.StartsWith("@") && t[q].Is("="))
                        {
                            // SQL Server binds @name = value by name in any order; here only the
                            // value's position counts, so named arguments given out of the
                            // procedure's order land on other parameters.
                            p = q + 1;  // @name = value: MariaDB passes by position
                        }
                        args.Add(Text(t, p, a.Item2).Trim());
                    }
                }
                int last = end;
                while (last > name && t[last - 1].K == Kind.Space)
                {
                    last--;
                }
                int added = Replace(t, i, last, Call(t[name].Name, args));
                i = StatementEnd(t, i + added - 1);
            }
        }

        // T-SQL fills left-out trailing parameters with their defaults; MariaDB wants every one, so the
        // call is built at run time with NULL for each parameter past the ones given.
        static string Call(string proc, List<string> args)
        {
            return "BEGIN NOT ATOMIC DECLARE n INT; SELECT COUNT(*) INTO n FROM information_schema.PARAMETERS " +
                "WHERE SPECIFIC_SCHEMA = DATABASE() AND SPECIFIC_NAME = '" + proc + "' AND ROUTINE_TYPE = 'PROCEDURE'; " +
                "EXECUTE IMMEDIATE CONCAT('CALL `" + proc + "`(', SUBSTRING(CONCAT('" +
                string.Concat(args.Select(a => ", ?")) + "', REPEAT(', NULL', n - " + args.Count + ")), 3), ')')" +
                (args.Count > 0 ? " USING " + string.Join(", ", args) : "") + "; END";
        }

        static bool ArgStart(List<Tok> t, int n, int end)
        {
            return n >= end || t[n].K == Kind.Str || t[n].K == Kind.Num || t[n].Is("-") || t[n].Text.StartsWith("@");
        }

        static int StatementEnd(List<Tok> t, int i)
        {
            int depth = 0;
            for (; i < t.Count; i++)
            {
                if (t[i].Is("("))
                {
                    depth++;
                }
                else if (t[i].Is(")"))
                {
                    depth--;
                }
                else if (t[i].Is(";") && depth <= 0)
                {
                    return i;
                }
            }
            return t.Count;
        }

        static bool IsRoutineDdl(List<Tok> t)
        {
            int i = Next(t, -1);
            if (i >= t.Count || !t[i].Is("create"))
            {
                return false;
            }
            for (int n = 0; n < 6 && i < t.Count; n++, i = Next(t, i))
            {
                if (t[i].Is("procedure") || t[i].Is("function") || t[i].Is("trigger") || t[i].Is("event"))
                {
                    return true;
                }
            }
            return false;
        }

        // --- token helpers ------------------------------------------------------------------------------

        static int Next(List<Tok> t, int i)
        {
            i++;
            while (i < t.Count && t[i].K == Kind.Space)
            {
                i++;
            }
            return i;
        }

        static int Prev(List<Tok> t, int i)
        {
            i--;
            while (i >= 0 && t[i].K == Kind.Space)
            {
                i--;
            }
            return i;
        }

        static bool IsDotted(List<Tok> t, int i)
        {
            return i > 0 && t[i - 1].Is(".");
        }

        // Index of the ')' matching the '(' at t[open] (or the end).
        static int Close(List<Tok> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Is("("))
                {
                    depth++;
                }
                else if (t[i].Is(")") && --depth == 0)
                {
                    return i;
                }
            }
            return t.Count;
        }

        // Top-level comma-separated ranges strictly between t[open] and t[close].
        static List<Tuple<int, int>> Args(List<Tok> t, int open, int close)
        {
            var r = new List<Tuple<int, int>>();
            if (Next(t, open) >= close)
            {
                return r;
            }
            int depth = 0, a = open + 1;
            for (int i = open + 1; i < close; i++)
            {
                if (t[i].Is("("))
                {
                    depth++;
                }
                else if (t[i].Is(")"))
                {
                    depth--;
                }
                else if (t[i].Is(",") && depth == 0)
                {
                    r.Add(Tuple.Create(a, i));
                    a = i + 1;
                }
            }
            r.Add(Tuple.Create(a, close));
            return r;
        }

        // Matches a dotted name such as sys.objects starting at t[i] (unquoted, so a rewrite does not match
        // again); end is the index after it.
        static bool Path(List<Tok> t, int i, out int end, params string[] parts)
        {
            end = i + parts.Length;
            if (end > t.Count || (i > 0 && t[i - 1].Is(".")))
            {
                return false;
            }
            for (int k = 0; k < parts.Length; k++)
            {
                if (!t[i + k].Is(parts[k]))
                {
                    return false;
                }
            }
            return true;
        }

        static string Text(List<Tok> t, int a, int b)
        {
            var sb = new StringBuilder();
            for (int i = a; i < b && i < t.Count; i++)
            {
                sb.Append(t[i].Text);
            }
            return sb.ToString();
        }

        static void Insert(List<Tok> t, int a, string text)
        {
            t.InsertRange(a, Tok.Split(text));
        }

        // Replaces t[a..b) with the tokens of text; returns how many tokens were inserted.
        static int Replace(List<Tok> t, int a, int b, string text)
        {
            var n = Tok.Split(text);
            t.RemoveRange(a, Math.Min(b, t.Count) - a);
            t.InsertRange(a, n);
            return n.Count;
        }

        enum Kind { Space, Str, Word, Quoted, Num, Sym }

        sealed class Tok
        {
            public readonly Kind K;
            public readonly string Text;

            public Tok(Kind k, string text)
            {
                K = k;
                Text = text;
            }

            public bool IsName => K == Kind.Word || K == Kind.Quoted;

            // Name without quotes, for matching.
            public string Name => K == Kind.Quoted ? Text.Substring(1, Text.Length - 2).Replace("``", "`") : Text;

            public bool Is(string s) => (K == Kind.Word || K == Kind.Sym) && string.Equals(Text, s, StringComparison.OrdinalIgnoreCase);

            public static string Join(List<Tok> t) => string.Concat(t.Select(x => x.Text));

            // Splits T-SQL text into tokens; strings keep '' escapes (no backslash escapes, as in T-SQL),
            // N'..' loses its N, [name] becomes `name`, and a `--comment` gets the space MariaDB needs.
            public static List<Tok> Split(string s)
            {
                var r = new List<Tok>();
                int i = 0;
                while (i < s.Length)
                {
                    char c = s[i];
                    int st = i;
                    if (char.IsWhiteSpace(c))
                    {
                        while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                        r.Add(new Tok(Kind.Space, s.Substring(st, i - st)));
                    }
                    else if (c == '-' && At(s, i + 1) == '-')
                    {
                        while (i < s.Length && s[i] != '\n') i++;
                        string line = s.Substring(st, i - st);
                        r.Add(new Tok(Kind.Space, line.Length > 2 && !char.IsWhiteSpace(line[2]) ? "-- " + line.Substring(2) : line));
                    }
                    else if (c == '/' && At(s, i + 1) == '*')
                    {
                        int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                        i = e < 0 ? s.Length : e + 2;
                        r.Add(new Tok(Kind.Space, s.Substring(st, i - st)));
                    }
                    else if ((c == 'N' || c == 'n') && At(s, i + 1) == '\'')
                    {
                        i = Quote(s, i + 1, '\'');
                        r.Add(new Tok(Kind.Str, s.Substring(st + 1, i - st - 1)));
                    }
                    else if (c == '\'' || c == '"')
                    {
                        // A double-quoted text stays a string token as written; SQL Server, with
                        // QUOTED_IDENTIFIER on as its client libraries set it, reads "name" as an
                        // identifier, while MariaDB in its default mode reads it as a string.
                        i = Quote(s, i, c);
                        r.Add(new Tok(Kind.Str, s.Substring(st, i - st)));
                    }
                    else if (c == '`')
                    {
                        i = Quote(s, i, '`');
                        r.Add(new Tok(Kind.Quoted, s.Substring(st, i - st)));
                    }
                    else if (c == '[')
                    {
                        i = Quote(s, i, ']');
                        string name = s.Substring(st + 1, Math.Max(0, i - st - 2)).Replace("]]", "]");
                        r.Add(new Tok(Kind.Quoted, "`" + name.Replace("`", "``") + "`"));
                    }
                    else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                    {
                        while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                        r.Add(new Tok(Kind.Word, s.Substring(st, i - st)));
                    }
                    else if (char.IsDigit(c))
                    {
                        while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                        r.Add(new Tok(Kind.Num, s.Substring(st, i - st)));
                    }
                    else
                    {
                        string two = i + 1 < s.Length ? s.Substring(i, 2) : "";
                        i += two == "<>" || two == "<=" || two == ">=" || two == "!=" || two == ":=" ? 2 : 1;
                        r.Add(new Tok(Kind.Sym, s.Substring(st, i - st)));
                    }
                }
                return r;
            }

            static char At(string s, int i) => i < s.Length ? s[i] : '\0';

            // Index after the closing quote of the literal opened at s[i]; a doubled quote stays inside.
            static int Quote(string s, int i, char close)
            {
                i++;
                while (i < s.Length)
                {
                    if (s[i] == close)
                    {
                        if (At(s, i + 1) == close)
                        {
                            i += 2;
                            continue;
                        }
                        return i + 1;
                    }
                    i++;
                }
                return s.Length;
            }
        }
    }
}
