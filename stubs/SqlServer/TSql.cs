// T-SQL to SQLite for the SQL Server stand-in: the statements the program sends, and the schema script.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public static class TSql
{
    /// <summary>How dates are kept, so that they order and compare as text.</summary>
    public static string FormatDate(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

    static readonly Regex ConvertDate = new(@"CONVERT\s*\(\s*DATETIME\s*,\s*'(\d{4}-\d{2}-\d{2})'\s*,\s*102\s*\)", RegexOptions.IgnoreCase);
    static readonly Regex ConvertVarchar = new(@"CONVERT\s*\(\s*N?VARCHAR\s*,\s*([^()]+?)\s*\)", RegexOptions.IgnoreCase);
    static readonly Regex Top = new(@"\bTOP\s+\(?\s*(\d+)\s*\)?\s*", RegexOptions.IgnoreCase);
    static readonly Regex Identity = new(@"@@IDENTITY", RegexOptions.IgnoreCase);
    static readonly Regex NumberIntoWord = new(@"(?<![\w.@])(\d+)(?=[A-Za-z_])");

    public static string Rewrite(string sql)
    {
        sql = ConvertDate.Replace(sql, m => "'" + m.Groups[1].Value + " 00:00:00.000'");
        var sb = new StringBuilder();
        int limit = -1;
        foreach (var (text, literal) in Split(sql))
        {
            if (literal) { sb.Append(text); continue; }
            string t = text;
            if (t.EndsWith("N") && (t.Length == 1 || !char.IsLetterOrDigit(t[t.Length - 2]) && t[t.Length - 2] != '_'))
                t = t.Substring(0, t.Length - 1);
            t = t.Replace("+", "||");
            t = Identity.Replace(t, "last_insert_rowid()");
            t = NumberIntoWord.Replace(t, "$1 ");
            t = ConvertVarchar.Replace(t, "CAST($1 AS TEXT)");
            var top = Top.Match(t);
            if (top.Success && limit < 0)
            {
                // Only the first TOP is removed, and its count becomes one LIMIT at the end of the
                // whole statement text, wherever that TOP stood.
                limit = int.Parse(top.Groups[1].Value);
                t = t.Substring(0, top.Index) + t.Substring(top.Index + top.Length);
            }
            sb.Append(t);
        }
        string result = sb.ToString().TrimEnd().TrimEnd(';');
        if (limit >= 0) result += " LIMIT " + limit;
        return result;
    }

    /// <summary>Cuts SQL into literal ('..') and non-literal pieces.</summary>
    static IEnumerable<(string, bool)> Split(string sql)
    {
        int start = 0, i = 0;
        while (i < sql.Length)
        {
            if (sql[i] == '\'')
            {
                if (i > start) yield return (sql.Substring(start, i - start), false);
                int j = i + 1;
                while (j < sql.Length)
                {
                    if (sql[j] == '\'' && j + 1 < sql.Length && sql[j + 1] == '\'') j += 2;
                    else if (sql[j] == '\'') break;
                    else j++;
                }
                j = Math.Min(j + 1, sql.Length);
                yield return (sql.Substring(i, j - i), true);
                start = i = j;
            }
            else i++;
        }
        if (start < sql.Length) yield return (sql.Substring(start), false);
    }

    static readonly Regex IdentityColumn = new(@"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+NOT\s+NULL)?\s+PRIMARY\s+KEY", RegexOptions.IgnoreCase);
    static readonly Regex TextType = new(@"\b(nvarchar|varchar|nchar|char)\s*\(\s*(\d+|max)\s*\)|\bntext\b", RegexOptions.IgnoreCase);

    /// <summary>The schema script's T-SQL DDL as SQLite takes it.</summary>
    public static string Ddl(string sql)
    {
        sql = Regex.Replace(sql, @"^\s*GO\s*$", ";", RegexOptions.Multiline | RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\[?dbo\]?\.", "", RegexOptions.IgnoreCase);
        // The seed and step of IDENTITY are dropped. SQLite's AUTOINCREMENT starts at 1 and steps
        // by 1, where SQL Server would use the given values.
        sql = IdentityColumn.Replace(sql, "INTEGER PRIMARY KEY AUTOINCREMENT");
        sql = TextType.Replace(sql, m => (m.Groups[1].Success ? m.Groups[1].Value : "ntext") + " COLLATE NOCASE");
        return sql;
    }
}

public static class Schema
{
    public static void Create(string connString, string script)
    {
        using var db = new SqliteConnection(connString);
        db.Open();
        using (var wal = db.CreateCommand()) { wal.CommandText = "PRAGMA journal_mode=WAL"; wal.ExecuteNonQuery(); }
        using var tx = db.BeginTransaction();
        using var cmd = db.CreateCommand();
        cmd.Transaction = tx;
        cmd.CommandText = TSql.Ddl(script);
        cmd.ExecuteNonQuery();
        tx.Commit();
    }
}
