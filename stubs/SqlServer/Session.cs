// Stand-in for Microsoft SQL Server: speaks TDS 7.4 to SqlClient and hands every statement on to PostgreSQL.
// One Session per client connection: login, requests and transactions, each statement run through one Npgsql connection.
using System.Data;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;
using static SqlServer.TdsWriter;

namespace SqlServer;

/// <summary>An RPC parameter: Ordinal is its place among all the RPC's parameters, ByRef marks an output.</summary>
record Param(int Ordinal, string Name, bool ByRef, SqlType Type, object? Value);

sealed partial class Session(TcpClient client)
{
    /// <summary>SQL Server built-ins that SqlClient or Entity Framework call, created once per database.</summary>
    const string BuiltIns = """
        CREATE OR REPLACE FUNCTION serverproperty(name text) RETURNS text LANGUAGE sql IMMUTABLE
        AS $$ SELECT CASE lower(name) WHEN 'engineedition' THEN '2' END $$
        """;
    static readonly HashSet<string> Prepared = [];

    readonly NetworkStream stream = client.GetStream();
    readonly TdsWriter w = new();
    int packetSize = 4096;
    NpgsqlConnection? pg;
    NpgsqlTransaction? tx;
    long txId;

    [GeneratedRegex(@"^\s*exec(?:ute)?\s+", RegexOptions.IgnoreCase)]
    private static partial Regex ExecPrefix();

    /// <summary>[@target =] [dbo.]name [@a [out], @b [out], ...]</summary>
    [GeneratedRegex(@"^\s*(?:(?<target>@\w+)\s*=\s*)?(?:dbo\.)?(?<name>[a-z_]\w*)(?:\s+(?<arg>@\w+(?:\s+out(?:put)?)?)(?:\s*,\s*(?<arg>@\w+(?:\s+out(?:put)?)?))*)?\s*;?\s*$", RegexOptions.IgnoreCase)]
    private static partial Regex Call();

    /// <summary>Words that look like a call without arguments but are statements.</summary>
    [GeneratedRegex(@"^(?:select|values|commit|rollback|begin|end|abort|checkpoint|vacuum|analyze)$", RegexOptions.IgnoreCase)]
    private static partial Regex Keyword();

    /// <summary>A string literal (left alone) or an @name.</summary>
    [GeneratedRegex(@"'[^']*'|(?<![@\w])@\w+")]
    private static partial Regex ParamRef();

    public async Task RunAsync()
    {
        try
        {
            if (await ReceiveAsync(stream) is not { Type: 0x12 }) return;
            PreLogin();
            await w.SendAsync(stream, packetSize);
            if (await ReceiveAsync(stream) is not { Type: 0x10 } login || !await LoginAsync(login.Payload)) return;
            while (await ReceiveAsync(stream) is { } msg)
            {
                // A reset here only rolls back an open transaction, while SQL Server's reset also
                // clears the rest of the session state, such as temporary tables and SET options.
                if ((msg.Status & 0x18) != 0) // reset connection
                {
                    await EndTransactionAsync(commit: false);
                    w.EnvChange(18, [], []);
                }
                switch (msg.Type)
                {
                    case 1: await BatchAsync(msg.Payload); break;
                    case 3: await RpcAsync(msg.Payload); break;
                    case 14: await TransactionAsync(msg.Payload); break;
                    case 6: w.DoneToken(Done, Attention); break;
                    // Any other message type, bulk load among them, is answered with an error
                    // here, where SQL Server would carry it out.
                    default: await Respond(Done, () => throw new NotSupportedException($"message type {msg.Type} is not supported")); break;
                }
                await w.SendAsync(stream, packetSize);
            }
        }
        catch (Exception e)
        {
            if (e is not IOException) Console.Error.WriteLine($"connection dropped: {e.Message}"); // IOException: the client went away
        }
        finally
        {
            tx?.Dispose();
            pg?.Dispose();
            client.Dispose();
        }
    }

    /// <summary>Answers PRELOGIN: version, no encryption at all (not even for the login), no instance, no MARS.</summary>
    void PreLogin()
    {
        (byte Token, byte[] Data)[] options = [(0, [13, 0, 0x13, 0x88, 0, 0]), (1, [0x02]), (2, [0]), (3, [0, 0, 0, 0]), (4, [0])];
        int offset = options.Length * 5 + 1;
        foreach (var (token, data) in options)
        {
            w.Write([token, (byte)(offset >> 8), (byte)offset, 0, (byte)data.Length]);
            offset += data.Length;
        }
        w.Write((byte)0xFF);
        foreach (var (_, data) in options) w.Write(data);
    }

    async Task<bool> LoginAsync(byte[] p)
    {
        string Field(int at) => Encoding.Unicode.GetString(p, BitConverter.ToUInt16(p, at), BitConverter.ToUInt16(p, at + 2) * 2);
        var password = p.AsSpan(BitConverter.ToUInt16(p, 44), BitConverter.ToUInt16(p, 46) * 2).ToArray();
        for (int i = 0; i < password.Length; i++)
        {
            int b = password[i] ^ 0xA5;
            password[i] = (byte)(b << 4 | b >> 4);
        }
        string user = Field(40), database = Field(68);
        var csb = new NpgsqlConnectionStringBuilder
        {
            Host = "127.0.0.1",
            Port = int.Parse(Environment.GetEnvironmentVariable("PGPORT") ?? "5432"),
            Username = user,
            Password = Encoding.Unicode.GetString(password),
        };
        if (database != "") csb.Database = database;
        try
        {
            pg = new NpgsqlConnection(csb.ConnectionString);
            await pg.OpenAsync();
        }
        catch (Exception e)
        {
            w.ErrorToken(18456, 14, $"Login failed for user '{user}'. {Message(e)}");
            w.DoneToken(Done, Error);
            await w.SendAsync(stream, packetSize);
            return false;
        }
        CreateBuiltIns();
        int requested = BitConverter.ToInt32(p, 8);
        int negotiated = requested is >= 512 and <= 32767 ? requested : packetSize;
        w.EnvChange(1, pg.Database, "master");
        w.EnvChange(7, SqlType.DefaultCollation, []);
        w.EnvChange(4, negotiated.ToString(), packetSize.ToString());
        w.LoginAck();
        w.DoneToken(Done, 0);
        await w.SendAsync(stream, packetSize);
        packetSize = negotiated;
        return true;
    }

    /// <summary>Creates the built-ins once per database; a failure (say, no right to create) only leaves them missing.</summary>
    void CreateBuiltIns()
    {
        lock (Prepared)
        {
            if (Prepared.Contains(pg!.Database)) return;
            try
            {
                using var cmd = new NpgsqlCommand(BuiltIns, pg);
                cmd.ExecuteNonQuery();
                Prepared.Add(pg.Database);
            }
            catch (PostgresException e)
            {
                Console.Error.WriteLine($"could not create built-ins in {pg.Database}: {e.MessageText}");
            }
        }
    }

    static string Message(Exception e) => e is PostgresException pe ? pe.MessageText : e.Message;

    /// <summary>Runs a request and ends its answer with a final DONE of the given kind, or with an ERROR if it fails.</summary>
    async Task Respond(byte doneType, Func<Task<long>> request)
    {
        long mark = w.Mark;
        try
        {
            long count = await request();
            w.DoneToken(doneType, count >= 0 ? Count : (ushort)0, Math.Max(count, 0));
        }
        catch (Exception e)
        {
            w.Rewind(mark);
            // Every failure is reported as error 50000, severity 16, carrying the PostgreSQL or
            // .NET message, while SQL Server reports each error under its own number and severity.
            w.ErrorToken(50000, 16, Message(e));
            w.DoneToken(doneType, Error);
        }
    }

    Task BatchAsync(byte[] payload)
    {
        var r = new TdsReader(payload);
        r.SkipAllHeaders();
        string sql = r.Rest();
        return Respond(Done, () => ExecuteAsync(sql, [], rpc: false));
    }

    Task RpcAsync(byte[] payload) => Respond(DoneProc, () =>
    {
        var r = new TdsReader(payload);
        r.SkipAllHeaders();
        int nameLength = r.UShort();
        string proc = nameLength == 0xFFFF ? $"#{r.UShort()}" : r.Ucs2(nameLength);
        r.UShort(); // option flags
        var ps = new List<Param>();
        while (r.More)
        {
            string name = r.BVarChar();
            bool byRef = (r.Byte() & 1) != 0;
            var type = r.TypeInfo();
            ps.Add(new(ps.Count, name, byRef, type, r.Value(type)));
        }
        // Of the procedures called by id, only sp_executesql (id 10) is run; the others, such as
        // sp_prepare or sp_execute, which SQL Server accepts, throw below.
        if (proc == "#10" || proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) // @stmt, @params, then the values
            return ExecuteAsync((string)ps[0].Value!, ps.Skip(2).ToList(), rpc: true);
        if (proc.StartsWith('#')) throw new NotSupportedException($"procedure id {proc[1..]} is not supported");
        return ExecuteAsync($"{proc} {string.Join(", ", ps.Select(q => q.Name + (q.ByRef ? " out" : "")))}", ps, rpc: true);
    });

    /// <summary>Runs one statement text with its parameters; returns the affected-row count, or -1.</summary>
    async Task<long> ExecuteAsync(string sql, List<Param> ps, bool rpc)
    {
        sql = ExecPrefix().Replace(sql, "");
        var outputs = new Dictionary<string, object?>(StringComparer.OrdinalIgnoreCase);
        long affected = -1;
        var call = Call().Match(sql);
        if (call.Success && !Keyword().IsMatch(call.Groups["name"].Value))
        {
            var args = call.Groups["arg"].Captures.Select(c => c.Value.Split((char[]?)null, StringSplitOptions.RemoveEmptyEntries)).ToList();
            var inputs = args.Where(a => a.Length == 1).Select(a => ps.Find(q => Same(q.Name, a[0])) ?? throw new ArgumentException($"parameter {a[0]} was not supplied")).ToList();
            var targets = args.Where(a => a.Length > 1).Select(a => a[0]).ToList();
            if (call.Groups["target"].Success) targets.Insert(0, call.Groups["target"].Value);
            var select = $"SELECT * FROM {call.Groups["name"].Value}({string.Join(", ", inputs.Select((_, i) => $"${i + 1}"))})";
            if (targets.Count == 0) await SendRowsAsync(Command(select, inputs), rpc);
            else
            {
                await using var cmd = Command(select, inputs);
                await using var rd = await cmd.ExecuteReaderAsync();
                bool row = await rd.ReadAsync();
                for (int i = 0; i < targets.Count; i++) outputs[targets[i]] = row && i < rd.FieldCount ? rd.GetValue(i) : null;
            }
        }
        else
        {
            var used = new List<Param>();
            string Positional(Match m)
            {
                var p = ps.Find(q => Same(q.Name, m.Value));
                if (p == null) return m.Value; // a string literal, or not a parameter
                if (!used.Contains(p)) used.Add(p);
                return $"${used.IndexOf(p) + 1}";
            }
            sql = ParamRef().Replace(sql, Positional);
            affected = await SendRowsAsync(Command(sql, used), rpc);
        }
        if (rpc)
        {
            // The return status is always 0 here, while SQL Server sends the value the procedure
            // returned.
            w.ReturnStatus(0);
            foreach (var p in ps.Where(q => q.ByRef))
                w.ReturnValue(p.Ordinal, p.Name, p.Type, outputs.TryGetValue(p.Name, out var v) ? v : p.Value);
        }
        return affected;
    }

    static bool Same(string a, string b) => a.Equals(b, StringComparison.OrdinalIgnoreCase);

    NpgsqlCommand Command(string sql, IEnumerable<Param> args)
    {
        var cmd = new NpgsqlCommand(sql, pg, tx);
        foreach (var a in args)
        {
            // SQL Server converts a NULL declared as a string to any type, so it goes untyped.
            if (a.Value is null or DBNull && a.Type.PgType == NpgsqlDbType.Text) cmd.Parameters.Add(new NpgsqlParameter { Value = DBNull.Value });
            else cmd.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = a.Type.PgType, Value = a.Value ?? DBNull.Value });
        }
        return cmd;
    }

    /// <summary>Sends every result set of the command (buffered, to size the columns); returns the affected-row count.</summary>
    async Task<long> SendRowsAsync(NpgsqlCommand command, bool rpc)
    {
        await using var cmd = command;
        await using var rd = await cmd.ExecuteReaderAsync();
        do
        {
            if (rd.FieldCount == 0) continue;
            var rows = new List<object[]>();
            while (await rd.ReadAsync())
            {
                var row = new object[rd.FieldCount];
                rd.GetValues(row);
                rows.Add(row);
            }
            var cols = Enumerable.Range(0, rd.FieldCount).Select(i => (rd.GetName(i), SqlType.ForColumn(rd.GetFieldType(i), rows.Select(r => r[i])))).ToList();
            w.ColMetadata(cols);
            foreach (var row in rows) w.Row(cols, row);
            w.DoneToken(rpc ? DoneInProc : Done, More | Count, rows.Count, curCmd: 0xC1); // 0xC1: SELECT, not counted as affected
        } while (await rd.NextResultAsync());
        return rd.RecordsAffected;
    }

    /// <summary>Transaction manager request: begin, commit or roll back the connection's one PostgreSQL transaction.</summary>
    Task TransactionAsync(byte[] payload) => Respond(Done, async () =>
    {
        var r = new TdsReader(payload);
        r.SkipAllHeaders();
        // Only begin, commit and roll back are handled; other requests, such as saving a
        // savepoint, get a plain DONE and do nothing, unlike SQL Server.
        switch (r.UShort())
        {
            case 5: // TM_BEGIN_XACT
                // Snapshot (5) runs as repeatable read, and read uncommitted as read committed,
                // since PostgreSQL has no separate levels for them.
                var level = r.Byte() switch { 3 or 5 => IsolationLevel.RepeatableRead, 4 => IsolationLevel.Serializable, _ => IsolationLevel.ReadCommitted };
                tx = await pg!.BeginTransactionAsync(level);
                w.EnvChange(8, BitConverter.GetBytes(++txId), []);
                break;
            case 7: // TM_COMMIT_XACT
                await EndTransactionAsync(commit: true);
                w.EnvChange(9, [], BitConverter.GetBytes(txId));
                break;
            case 8: // TM_ROLLBACK_XACT
                await EndTransactionAsync(commit: false);
                w.EnvChange(10, [], BitConverter.GetBytes(txId));
                break;
        }
        return -1L;
    });

    async Task EndTransactionAsync(bool commit)
    {
        if (tx == null) return;
        try
        {
            if (commit) await tx.CommitAsync();
            else await tx.RollbackAsync();
        }
        finally
        {
            await tx.DisposeAsync();
            tx = null;
        }
    }
}
