// Result sets of the SQL Server stand-in: column types as SQL Server would give them, then the rows.
using System.Globalization;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public static class ResultSet
{
    enum Col { Bit, Int4, Int8, Float, Money, DateTime, Text, Binary }

    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    static readonly DateTime BaseDate = new DateTime(1900, 1, 1);

    /// <summary>Writes COLMETADATA and the rows; returns the row count.</summary>
    public static long Write(SqliteDataReader reader, TokenWriter w)
    {
        int n = reader.FieldCount;
        var declared = new string[n];
        var rows = new List<object[]>();
        while (reader.Read())
        {
            var row = new object[n];
            reader.GetValues(row);
            if (rows.Count == 0)
                for (int i = 0; i < n; i++) declared[i] = reader.GetDataTypeName(i);
            rows.Add(row);
        }
        if (rows.Count == 0)
            for (int i = 0; i < n; i++) declared[i] = SafeTypeName(reader, i);

        // SQL Server takes a column's type from its definition. Here the type is guessed from the
        // SQLite declared type name and the values read, so the same query can report another type
        // when the rows differ.
        var types = new Col[n];
        for (int i = 0; i < n; i++) types[i] = ColumnType(declared[i], rows, i);

        w.U8(0x81); w.U16((ushort)n);
        for (int i = 0; i < n; i++)
        {
            // Every column goes out with user type 0 and flags 0x0001, nullable, whatever the
            // schema says. SQL Server reports each column's real nullability.
            w.U32(0); w.U16(0x0001);
            switch (types[i])
            {
                case Col.Bit: w.U8(0x68); w.U8(1); break;
                case Col.Int4: w.U8(0x26); w.U8(4); break;
                case Col.Int8: w.U8(0x26); w.U8(8); break;
                case Col.Float: w.U8(0x6D); w.U8(8); break;
                case Col.Money: w.U8(0x6E); w.U8(8); break;
                case Col.DateTime: w.U8(0x6F); w.U8(8); break;
                case Col.Binary: w.U8(0xA5); w.U16(0xFFFF); break;
                // Text goes as nvarchar(max) with the same collation bytes, whatever length the
                // column was declared with.
                default: w.U8(0xE7); w.U16(0xFFFF); w.Raw(Collation); break;
            }
            w.BVarChar(reader.GetName(i));
        }
        foreach (var row in rows)
        {
            w.U8(0xD1);
            for (int i = 0; i < n; i++) WriteValue(w, types[i], row[i]);
        }
        return rows.Count;
    }

    static string SafeTypeName(SqliteDataReader reader, int i)
    {
        try { return reader.GetDataTypeName(i); } catch { return "TEXT"; }
    }

    static Col ColumnType(string declared, List<object[]> rows, int i)
    {
        string t = (declared ?? "").ToUpperInvariant();
        // An expression column has no declared type; SQLite names the storage class of the first
        // row's value, so a NULL there is settled from the other rows.
        if (t == "" || t == "NULL")
        {
            object first = rows.Select(r => r[i]).FirstOrDefault(v => v != null && v != DBNull.Value);
            t = first switch { long => "INTEGER", double => "REAL", byte[] => "BLOB", _ => "TEXT" };
        }
        Col c;
        if (t.Contains("BIT")) c = Col.Bit;
        else if (t.Contains("BIGINT")) c = Col.Int8;
        else if (t.Contains("INT")) c = Col.Int4;
        else if (t.Contains("MONEY")) c = Col.Money;
        else if (t.Contains("FLOAT") || t.Contains("REAL") || t.Contains("DOUBLE") || t.Contains("NUMERIC") || t.Contains("DECIMAL")) c = Col.Float;
        else if (t.Contains("DATE") || t.Contains("TIME")) c = Col.DateTime;
        else if (t.Contains("IMAGE") || t.Contains("BINARY") || t.Contains("BLOB")) c = Col.Binary;
        else c = Col.Text;
        if (c == Col.Int4 && rows.Any(r => r[i] is long l && (l > int.MaxValue || l < int.MinValue))) c = Col.Int8;
        // A value of another storage class than the declared type (text in an int column) goes as text.
        if ((c == Col.Int4 || c == Col.Int8 || c == Col.Bit) && rows.Any(r => r[i] is string || r[i] is double)) c = Col.Text;
        return c;
    }

    static void WriteValue(TokenWriter w, Col type, object v)
    {
        bool isNull = v == null || v == DBNull.Value;
        switch (type)
        {
            case Col.Bit:
                if (isNull) w.U8(0); else { w.U8(1); w.U8((byte)(Convert.ToInt64(v) != 0 ? 1 : 0)); }
                break;
            case Col.Int4:
                if (isNull) w.U8(0); else { w.U8(4); w.I32((int)Convert.ToInt64(v)); }
                break;
            case Col.Int8:
                if (isNull) w.U8(0); else { w.U8(8); w.I64(Convert.ToInt64(v)); }
                break;
            case Col.Float:
                if (isNull || !TryDouble(v, out double d)) w.U8(0); else { w.U8(8); w.Raw(BitConverter.GetBytes(d)); }
                break;
            case Col.Money:
                if (isNull || !TryDouble(v, out double m)) w.U8(0);
                else
                {
                    long units = (long)Math.Round((decimal)m * 10000m);
                    w.U8(8); w.I32((int)(units >> 32)); w.U32((uint)units);
                }
                break;
            case Col.DateTime:
                if (isNull || !TryDate(v, out DateTime dt)) w.U8(0);
                else
                {
                    TimeSpan span = dt - BaseDate;
                    int days = (int)Math.Floor(span.TotalDays);
                    double ms = (dt - BaseDate.AddDays(days)).TotalMilliseconds;
                    w.U8(8); w.I32(days); w.U32((uint)Math.Round(ms * 3 / 10));
                }
                break;
            case Col.Binary:
                w.Plp(isNull ? null : v as byte[] ?? Encoding.UTF8.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture)));
                break;
            default:
                w.Plp(isNull ? null : Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture)));
                break;
        }
    }

    static bool TryDouble(object v, out double d)
    {
        if (v is string s) return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
        return true;
    }

    static bool TryDate(object v, out DateTime d)
    {
        if (v is string s) return DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        d = default;
        return false;
    }
}
