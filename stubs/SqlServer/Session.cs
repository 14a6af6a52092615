// One client connection of the SQL Server stand-in: TDS messages in, SQLite work, TDS tokens out.
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public sealed class Session
{
    const byte PKT_SQLBATCH = 1, PKT_RPC = 3, PKT_REPLY = 4, PKT_ATTENTION = 6, PKT_LOGIN7 = 16, PKT_TRANSACTION = 14, PKT_PRELOGIN = 18;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

    readonly Stream mo_Stream;
    readonly SqliteConnection mo_Db;
    SqliteTransaction mo_Transaction;
    long ml_TransactionId;
    int mi_PacketSize = 4096;

    public Session(Stream stream, string connString)
    {
        mo_Stream = stream;
        mo_Db = new SqliteConnection(connString);
        mo_Db.Open();
    }

    public void Run()
    {
        try
        {
            while (true)
            {
                byte type;
                byte[] msg = ReadMessage(out type);
                if (msg == null) return;
                var w = new TokenWriter();
                switch (type)
                {
                    case PKT_PRELOGIN: Send(PreLoginReply()); continue;
                    // Any LOGIN7 is answered with a login acknowledgement, and the user name and
                    // password in it are not checked. SQL Server checks them.
                    case PKT_LOGIN7: LoginReply(w); break;
                    case PKT_SQLBATCH: Batch(msg, w); break;
                    case PKT_RPC: Rpc(msg, w); break;
                    case PKT_TRANSACTION: TransactionRequest(msg, w); break;
                    // The previous request has already finished by the time an attention is read,
                    // so nothing is cancelled; only the DONE with the attention bit is sent.
                    case PKT_ATTENTION: w.Done(0xFD, 0x20, 0, 0); break;
                    default: w.Error(50000, "Unsupported request type " + type); w.Done(0xFD, 0x02, 0, 0); break;
                }
                Send(w.ToArray());
            }
        }
        finally
        {
            mo_Transaction?.Dispose();
            mo_Db.Dispose();
        }
    }

    #region packets
    byte[] ReadMessage(out byte type)
    {
        type = 0;
        var ms = new MemoryStream();
        var header = new byte[8];
        while (true)
        {
            if (!ReadFull(header, 8)) return null;
            type = header[0];
            int len = (header[2] << 8) | header[3];
            var body = new byte[len - 8];
            if (!ReadFull(body, body.Length)) return null;
            ms.Write(body, 0, body.Length);
            if ((header[1] & 0x01) != 0) return ms.ToArray();
        }
    }

    bool ReadFull(byte[] buf, int count)
    {
        int got = 0;
        while (got < count)
        {
            int n = mo_Stream.Read(buf, got, count - got);
            if (n <= 0) return false;
            got += n;
        }
        return true;
    }

    void Send(byte[] payload)
    {
        int max = mi_PacketSize - 8;
        byte packetId = 1;
        int offset = 0;
        do
        {
            int n = Math.Min(max, payload.Length - offset);
            bool last = offset + n >= payload.Length;
            var pkt = new byte[n + 8];
            pkt[0] = PKT_REPLY;
            pkt[1] = (byte)(last ? 0x01 : 0x00);
            pkt[2] = (byte)((n + 8) >> 8);
            pkt[3] = (byte)(n + 8);
            pkt[6] = packetId++;
            Buffer.BlockCopy(payload, offset, pkt, 8, n);
            mo_Stream.Write(pkt, 0, pkt.Length);
            offset += n;
        } while (offset < payload.Length);
        mo_Stream.Flush();
    }
    #endregion

    #region login
    static byte[] PreLoginReply()
    {
        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, terminator.
        byte[][] data = {
            new byte[] { 11, 0, 0x0C, 0x38, 0, 0 },
            new byte[] { 0x02 },
            new byte[] { 0x00 },
            new byte[] { 0, 0, 0, 0 },
            new byte[] { 0x00 } };
        var ms = new MemoryStream();
        int offset = data.Length * 5 + 1;
        for (int i = 0; i < data.Length; i++)
        {
            ms.WriteByte((byte)i);
            ms.WriteByte((byte)(offset >> 8)); ms.WriteByte((byte)offset);
            ms.WriteByte((byte)(data[i].Length >> 8)); ms.WriteByte((byte)data[i].Length);
            offset += data[i].Length;
        }
        ms.WriteByte(0xFF);
        foreach (var d in data) ms.Write(d, 0, d.Length);
        return ms.ToArray();
    }

    void LoginReply(TokenWriter w)
    {
        w.EnvChangeString(1, "Cars", "master");
        w.EnvChangeBytes(7, Collation, Array.Empty<byte>());
        // The packet size stays 4096 whatever the client asked for in LOGIN7. SQL Server would
        // agree to the requested size.
        w.EnvChangeString(4, mi_PacketSize.ToString(), mi_PacketSize.ToString());
        // LOGINACK
        var ack = new TokenWriter();
        ack.U8(1);
        ack.Raw(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        ack.BVarChar("Microsoft SQL Server");
        ack.Raw(new byte[] { 11, 0, 0x0C, 0x38 });
        w.U8(0xAD); w.U16((ushort)ack.Length); w.Raw(ack.ToArray());
        w.Done(0xFD, 0, 0, 0);
    }
    #endregion

    #region requests
    static int SkipAllHeaders(byte[] msg)
    {
        return BitConverter.ToInt32(msg, 0);
    }

    void Batch(byte[] msg, TokenWriter w)
    {
        int pos = SkipAllHeaders(msg);
        string sql = Encoding.Unicode.GetString(msg, pos, msg.Length - pos);
        Execute(sql, new List<SqliteParameter>(), w, false);
    }

    void Rpc(byte[] msg, TokenWriter w)
    {
        var r = new TdsReader(msg, SkipAllHeaders(msg));
        ushort nameLen = r.U16();
        if (nameLen == 0xFFFF) r.U16();            // procedure id (10 = sp_executesql)
        else r.Skip(nameLen * 2);
        r.U16();                                    // option flags
        string sql = null;
        var parameters = new List<SqliteParameter>();
        int index = 0;
        while (!r.AtEnd)
        {
            string name = r.BVarChar();
            r.U8();                                 // status
            object value = r.TypedValue();
            if (index == 0) sql = value as string;
            else if (index > 1) parameters.Add(new SqliteParameter(name, ToSqlite(value)));
            index++;
        }
        Execute(sql ?? "", parameters, w, true);
    }

    static object ToSqlite(object value)
    {
        switch (value)
        {
            case null: return DBNull.Value;
            case bool b: return b ? 1L : 0L;
            case DateTime d: return TSql.FormatDate(d);
            case decimal m: return (double)m;
            case float f: return (double)f;
            default: return value;
        }
    }

    void TransactionRequest(byte[] msg, TokenWriter w)
    {
        var r = new TdsReader(msg, SkipAllHeaders(msg));
        ushort request = r.U16();
        try
        {
            if (request == 5)
            {
                mo_Transaction ??= mo_Db.BeginTransaction();
                ml_TransactionId++;
                w.EnvChangeBytes(8, BitConverter.GetBytes(ml_TransactionId), Array.Empty<byte>());
            }
            else if (request == 7 || request == 8)
            {
                if (request == 7) mo_Transaction?.Commit(); else mo_Transaction?.Rollback();
                mo_Transaction?.Dispose();
                mo_Transaction = null;
                w.EnvChangeBytes((byte)(request == 7 ? 9 : 10), Array.Empty<byte>(), BitConverter.GetBytes(ml_TransactionId));
            }
            w.Done(0xFD, 0, 0, 0);
        }
        catch (SqliteException e)
        {
            w.Error(3902, e.Message);
            w.Done(0xFD, 0x02, 0, 0);
        }
    }

    void Execute(string sql, List<SqliteParameter> parameters, TokenWriter w, bool rpc)
    {
        byte done = rpc ? (byte)0xFF : (byte)0xFD;
        try
        {
            using var cmd = mo_Db.CreateCommand();
            cmd.Transaction = mo_Transaction;
            cmd.CommandText = TSql.Rewrite(sql);
            foreach (var p in parameters)
                if (cmd.CommandText.Contains(p.ParameterName, StringComparison.OrdinalIgnoreCase)) cmd.Parameters.Add(p);
            using var reader = cmd.ExecuteReader();
            do
            {
                if (reader.FieldCount > 0)
                {
                    long rows = ResultSet.Write(reader, w);
                    w.Done(done, 0x10 | 0x01, 0xC1, rows);
                }
            } while (reader.NextResult());
            int affected = reader.RecordsAffected;
            if (affected >= 0) w.Done(done, 0x10 | 0x01, 0xC3, affected);
        }
        catch (SqliteException e)
        {
            Console.Error.WriteLine("SQL error: " + e.Message + " in: " + sql);
            // Only SQLite error 19, a constraint failure, is told apart, as 2627. Every other
            // SQLite error goes out as 102 whatever its cause, where SQL Server gives each error
            // its own number.
            w.Error(e.SqliteErrorCode == 19 ? 2627 : 102, e.Message);
            w.Done(done, 0x02 | 0x01, 0, 0);
        }
        if (rpc)
        {
            w.U8(0x79); w.I32(0);                   // RETURNSTATUS
            w.Done(0xFE, 0, 0, 0);
        }
        else
        {
            w.Done(0xFD, 0, 0, 0);
        }
    }
    #endregion
}
