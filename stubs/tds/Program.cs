// Stand-in for SQL Server, written for eSupport: a TDS front end over PostgreSQL, for
// development and tests. It speaks the part of TDS 7.4 that System.Data.SqlClient uses
// (never TLS) and runs each statement on the PostgreSQL database series5 as the login's own role.
// Usage: TdsServer [port]   (listens on 127.0.0.1, port 4999 by default)

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading;
using Npgsql;
using NpgsqlTypes;

static class Program
{
	static int nextSpid = 50;

	static void Main(string[] args)
	{
		// Without an argument it listens on port 4999, not on 1433 as a default SQL Server
		// instance does, and it accepts connections only on the loopback address.
		int port = args.Length > 0 ? int.Parse(args[0]) : 4999;
		var listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Log("listening on 127.0.0.1:" + port);
		while (true) {
			TcpClient client = listener.AcceptTcpClient();
			var session = new Session(client, (ushort)Interlocked.Increment(ref nextSpid));
			new Thread(session.Run) { IsBackground = true }.Start();
		}
	}

	public static void Log(string s)
	{
		Console.WriteLine(DateTime.Now.ToString("HH:mm:ss ") + s);
	}
}

// Builds a little-endian TDS token stream.
class Buf
{
	readonly MemoryStream s = new MemoryStream();

	public int Length => (int)s.Length;
	public byte[] ToArray() => s.ToArray();
	public void B(int v) => s.WriteByte((byte)v);
	public void U16(int v) { B(v); B(v >> 8); }
	public void I32(int v) { U16(v); U16(v >> 16); }
	public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
	public void Bytes(byte[] b) => s.Write(b, 0, b.Length);
	public void BStr(string v) { B(v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }
	public void UsStr(string v) { U16(v.Length); Bytes(Encoding.Unicode.GetBytes(v)); }

	// a token with a USHORT length before its body
	public void Token(int type, Buf body)
	{
		B(type);
		U16(body.Length);
		Bytes(body.ToArray());
	}
}

// Reads a little-endian TDS message.
class Rd
{
	readonly byte[] d;
	public int P;

	public Rd(byte[] data, int pos) { d = data; P = pos; }
	public bool More => P < d.Length;
	public byte Peek => d[P];
	public int U8() => d[P++];
	public int U16() { int v = d[P] | d[P + 1] << 8; P += 2; return v; }
	public int I32() { int v = BitConverter.ToInt32(d, P); P += 4; return v; }
	public long I64() { long v = BitConverter.ToInt64(d, P); P += 8; return v; }
	public void Skip(int n) => P += n;
	public byte[] DebugPeek(int n) { var v = new byte[Math.Min(n, d.Length - P)]; Array.Copy(d, P, v, 0, v.Length); return v; }
	public string Str(int chars) { string v = Encoding.Unicode.GetString(d, P, chars * 2); P += chars * 2; return v; }

	public byte[] Bytes(int n)
	{
		var v = new byte[n];
		Array.Copy(d, P, v, 0, n);
		P += n;
		return v;
	}

	// PLP value: total length (or null / unknown), then chunks up to a zero-length one
	public byte[] Plp()
	{
		long total = I64();
		if (total == -1)
			return null;
		var ms = new MemoryStream();
		for (int n = I32(); n != 0; n = I32())
			ms.Write(Bytes(n), 0, n);
		return ms.ToArray();
	}
}

class Session
{
	const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
	const int TokDone = 0xFD, TokDoneProc = 0xFE, TokDoneInProc = 0xFF;
	// Latin1_General_CI_AS: LCID 0x0409, ignore case/kana/width, sort id 0
	static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x00 };
	static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

	readonly TcpClient client;
	readonly NetworkStream net;
	readonly ushort spid;
	int packetSize = 4096;
	byte packetId;
	NpgsqlConnection pg;

	public Session(TcpClient c, ushort id)
	{
		client = c;
		net = c.GetStream();
		spid = id;
		c.NoDelay = true;
	}

	public void Run()
	{
		try {
			while (true) {
				byte[] msg = ReadMessage(out int type);
				if (msg == null)
					break;
				// Message types other than prelogin, login, batch, RPC, transaction manager and
				// attention get an error reply, including bulk load, which SQL Server accepts.
				if (type == 0x12)
					PreLogin();
				else if (type == 0x10) {
					if (!Login(msg))
						break;
				} else if (pg == null)
					break;
				else if (type == 0x01)
					Batch(msg);
				else if (type == 0x03)
					Rpc(msg);
				else if (type == 0x0E)
					Transaction(msg);
				else if (type == 0x06) {
					var o = new Buf();
					Done(o, TokDone, DoneAttn, 0, 0);
					Send(o);
				} else
					SendError(50000, 16, "Unsupported TDS message type 0x" + type.ToString("X2") + ".", false);
			}
		} catch (IOException) {
		} catch (Exception e) {
			Program.Log("spid " + spid + ": " + e);
		} finally {
			pg?.Dispose();
			client.Close();
		}
	}

	// --- packets ---

	bool ReadFull(byte[] b, int n)
	{
		for (int got = 0; got < n; ) {
			int r = net.Read(b, got, n - got);
			if (r <= 0)
				return false;
			got += r;
		}
		return true;
	}

	// Reassembles one message from its packets (the last one has status bit EOM 0x01).
	byte[] ReadMessage(out int type)
	{
		type = 0;
		var ms = new MemoryStream();
		var h = new byte[8];
		while (true) {
			if (!ReadFull(h, 8))
				return null;
			type = h[0];
			int len = h[2] << 8 | h[3];
			var body = new byte[len - 8];
			if (!ReadFull(body, body.Length))
				return null;
			ms.Write(body, 0, body.Length);
			if ((h[1] & 0x01) != 0)
				return ms.ToArray();
		}
	}

	// Sends a response (packet type 0x04), split into packets of the negotiated size.
	void Send(Buf o)
	{
		byte[] data = o.ToArray();
		int max = packetSize - 8, pos = 0;
		var pkt = new MemoryStream();
		do {
			int n = Math.Min(max, data.Length - pos);
			bool last = pos + n >= data.Length;
			int len = n + 8;
			pkt.WriteByte(0x04);
			pkt.WriteByte((byte)(last ? 0x01 : 0x00));
			pkt.WriteByte((byte)(len >> 8));
			pkt.WriteByte((byte)len);
			pkt.WriteByte((byte)(spid >> 8));
			pkt.WriteByte((byte)spid);
			pkt.WriteByte(++packetId);
			pkt.WriteByte(0);
			pkt.Write(data, pos, n);
			pos += n;
		} while (pos < data.Length);
		pkt.Position = 0;
		pkt.CopyTo(net);
		net.Flush();
	}

	// --- login ---

	void PreLogin()
	{
		// option token, offset and length (big-endian), then the data after the 0xFF terminator
		var opts = new (int token, byte[] data)[] {
			(0x00, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }),	// VERSION 15.0.2000
			(0x01, new byte[] { 0x02 }),	// ENCRYPTION: ENCRYPT_NOT_SUP
			(0x02, new byte[] { 0x00 }),	// INSTOPT
			(0x03, new byte[4]),	// THREADID
			(0x04, new byte[] { 0x00 }),	// MARS off
		};
		var o = new Buf();
		int offset = opts.Length * 5 + 1;
		foreach (var (token, data) in opts) {
			o.B(token);
			o.B(offset >> 8);
			o.B(offset);
			o.B(data.Length >> 8);
			o.B(data.Length);
			offset += data.Length;
		}
		o.B(0xFF);
		foreach (var (_, data) in opts)
			o.Bytes(data);
		Send(o);
	}

	static string LoginString(byte[] d, int at)
	{
		int off = d[at] | d[at + 1] << 8, chars = d[at + 2] | d[at + 3] << 8;
		return Encoding.Unicode.GetString(d, off, chars * 2);
	}

	bool Login(byte[] d)
	{
		int size = BitConverter.ToInt32(d, 8);
		if (size >= 512 && size <= 32767)
			packetSize = size;
		string user = LoginString(d, 40);
		// password: each byte was nibble-swapped then XORed with 0xA5 by the client
		int pOff = d[44] | d[45] << 8, pLen = (d[46] | d[47] << 8) * 2;
		var pw = new byte[pLen];
		for (int i = 0; i < pLen; i++) {
			int x = d[pOff + i] ^ 0xA5;
			pw[i] = (byte)((x << 4 | x >> 4) & 0xFF);
		}
		string password = Encoding.Unicode.GetString(pw);
		string database = LoginString(d, 68);
		if (database == "")
			database = "series5";

		// The requested database name is only echoed back in the ENVCHANGE, and the connection
		// always opens series5; SQL Server would switch to the requested database or fail the
		// login.
		var cs = new NpgsqlConnectionStringBuilder {
			Host = "127.0.0.1", Port = 5432, Database = "series5",
			Username = user, Password = password, IncludeErrorDetail = true,
		};
		try {
			pg = new NpgsqlConnection(cs.ConnectionString);
			pg.Open();
		} catch (Exception e) {
			Program.Log("login failed for '" + user + "': " + e.Message);
			pg?.Dispose();
			pg = null;
			SendError(18456, 14, "Login failed for user '" + user + "'.", false);
			return false;
		}
		Program.Log("spid " + spid + ": login " + user);

		var o = new Buf();
		var b = new Buf();
		b.B(1);
		b.BStr(database);
		b.BStr("master");
		o.Token(0xE3, b);
		b = new Buf();
		b.B(7);
		b.B(Collation.Length);
		b.Bytes(Collation);
		b.B(0);
		o.Token(0xE3, b);
		b = new Buf();
		b.B(4);
		b.BStr(packetSize.ToString());
		b.BStr(packetSize.ToString());
		o.Token(0xE3, b);
		b = new Buf();
		b.B(1);	// interface: SQL_TSQL
		b.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });	// TDS 7.4, sent high byte first
		b.BStr("Microsoft SQL Server");
		b.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
		o.Token(0xAD, b);
		Done(o, TokDone, 0, 0, 0);
		Send(o);
		return true;
	}

	// --- requests ---

	void Batch(byte[] d)
	{
		int skip = BitConverter.ToInt32(d, 0);	// ALL_HEADERS
		if (skip < 4 || skip > d.Length)
			skip = 0;
		string sql = Encoding.Unicode.GetString(d, skip, d.Length - skip);
		Execute(sql, new List<KeyValuePair<string, object>>(), false);
	}

	void Rpc(byte[] d)
	{
		var r = new Rd(d, BitConverter.ToInt32(d, 0));
		int nameLen = r.U16();
		// Only sp_executesql is accepted, by name or by procedure id 10, and every other procedure
		// gets error 2812; SQL Server would run any stored procedure.
		bool ok = nameLen == 0xFFFF ? r.U16() == 10 : r.Str(nameLen).EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase);
		if (!ok) {
			SendError(2812, 16, "Could not find stored procedure (only sp_executesql is supported).", true);
			return;
		}
		r.U16();	// option flags
		string sql = null;
		var pars = new List<KeyValuePair<string, object>>();
		try {
			for (int i = 0; r.More && r.Peek != 0xFF && r.Peek != 0xFE && r.Peek != 0x80; i++) {
				string name = r.Str(r.U8());
				r.U8();	// status flags
				object v = ReadParam(r);
				// The parameter at index 1, the declaration list, is dropped, so declared types
				// and OUTPUT directions are ignored and no output values come back, unlike
				// sp_executesql in SQL Server.
				if (i == 0)
					sql = v as string;
				else if (i > 1)
					pars.Add(new KeyValuePair<string, object>(name, v));
			}
		} catch (Exception e) {
			SendError(50000, 16, "Cannot read RPC parameters: " + e.Message, true);
			return;
		}
		Execute(sql ?? "", pars, true);
	}

	// A transaction manager request: begins (5), commits (7) or rolls back (8) a local transaction
	// and hands on its descriptor (this session's id) in an ENVCHANGE 8, 9 or 10.
	void Transaction(byte[] d)
	{
		int type = BitConverter.ToUInt16(d, BitConverter.ToInt32(d, 0));
		string sql = type == 5 ? "BEGIN" : type == 7 ? "COMMIT" : type == 8 ? "ROLLBACK" : null;
		var o = new Buf();
		try {
			// Only begin, commit and rollback are handled; other transaction manager requests,
			// such as save points, get an error here, though SQL Server supports them.
			using var cmd = new NpgsqlCommand(sql ?? throw new NotSupportedException("Unsupported transaction request " + type + "."), pg);
			cmd.ExecuteNonQuery();
		} catch (Exception e) {
			WriteError(o, e);
			Done(o, TokDone, DoneError, 0, 0);
			Rollback();
			Send(o);
			return;
		}
		var b = new Buf();
		b.B(type == 5 ? 8 : type + 2);
		if (type != 5)
			b.B(0);	// no new descriptor
		b.B(8);
		b.I64(spid);
		if (type == 5)
			b.B(0);	// no old one
		o.Token(0xE3, b);
		Done(o, TokDone, 0, 0, 0);
		Send(o);
	}

	// Reads TYPE_INFO and the value of one RPC parameter; returns its text for PostgreSQL, or null.
	static object ReadParam(Rd r)
	{
		int t = r.U8();
		byte[] raw;
		switch (t) {
			case 0xE7: case 0xEF: case 0xA7: case 0xAF:	// NVARCHAR, NCHAR, VARCHAR, CHAR
			case 0xA5: case 0xAD:	// VARBINARY, BINARY
				int max = r.U16();
				if (t != 0xA5 && t != 0xAD)
					r.Skip(5);	// collation
				if (max == 0xFFFF)
					raw = r.Plp();
				else {
					int n = r.U16();
					raw = n == 0xFFFF ? null : r.Bytes(n);
				}
				if (raw == null)
					return null;
				if (t == 0xA5 || t == 0xAD)
					return "\\x" + Convert.ToHexString(raw);
				return t == 0xE7 || t == 0xEF ? Encoding.Unicode.GetString(raw) : Encoding.Latin1.GetString(raw);
			case 0x63: case 0x23: {	// NTEXT, TEXT (long statement texts)
				r.I32();
				r.Skip(5);
				int n = r.I32();
				if (n == -1)
					return null;
				raw = r.Bytes(n);
				return t == 0x63 ? Encoding.Unicode.GetString(raw) : Encoding.Latin1.GetString(raw);
			}
		}

		int scale = 0;
		switch (t) {
			case 0x26: case 0x68: case 0x6F: case 0x6D: case 0x6E: case 0x24:
				r.U8();	// max length
				break;
			case 0x6A: case 0x6C:	// DECIMALN, NUMERICN: max length, precision, scale
				r.Skip(2);
				scale = r.U8();
				break;
			case 0x2A: case 0x29: case 0x2B:	// DATETIME2N, TIMEN, DATETIMEOFFSETN
				scale = r.U8();
				break;
			case 0x28:	// DATEN
				break;
			default:
				throw new NotSupportedException("parameter type 0x" + t.ToString("X2"));
		}
		int len = r.U8();
		if (len == 0)
			return null;
		byte[] v = r.Bytes(len);
		switch (t) {
			case 0x26:
				long i = len == 1 ? v[0] : len == 2 ? BitConverter.ToInt16(v) : len == 4 ? BitConverter.ToInt32(v) : BitConverter.ToInt64(v);
				return i.ToString(CultureInfo.InvariantCulture);
			case 0x68:
				return v[0] != 0 ? "1" : "0";
			case 0x6F:
				if (len == 4)
					return Iso(Base1900.AddDays(BitConverter.ToUInt16(v, 0)).AddMinutes(BitConverter.ToUInt16(v, 2)));
				return Iso(Base1900.AddDays(BitConverter.ToInt32(v, 0)).AddTicks((long)Math.Round(BitConverter.ToUInt32(v, 4) * 100000.0 / 3)));
			case 0x6D:
				return len == 4 ? BitConverter.ToSingle(v).ToString("R", CultureInfo.InvariantCulture) : BitConverter.ToDouble(v).ToString("R", CultureInfo.InvariantCulture);
			case 0x6E:
				long m = len == 4 ? BitConverter.ToInt32(v) : (long)BitConverter.ToInt32(v, 0) << 32 | BitConverter.ToUInt32(v, 4);
				return (m / 10000m).ToString(CultureInfo.InvariantCulture);
			case 0x24:
				return new Guid(v).ToString();
			case 0x6A: case 0x6C:
				return Scaled(new BigInteger(v.AsSpan(1), isUnsigned: true), scale, v[0] == 0);
			case 0x28:
				return Date(v, 0).ToString("yyyy-MM-dd");
			case 0x29:
				return Time(v, len, scale).ToString("c", CultureInfo.InvariantCulture);
			case 0x2A:
				return Iso(Date(v, len - 3) + Time(v, len - 3, scale));
			default: {	// 0x2B: UTC date and time, then the offset in minutes
				int offMin = BitConverter.ToInt16(v, len - 2);
				var utc = Date(v, len - 5) + Time(v, len - 5, scale);
				var off = TimeSpan.FromMinutes(offMin);
				return Iso(utc + off) + (offMin < 0 ? "-" : "+") + off.Duration().ToString("hh\\:mm");
			}
		}
	}

	static string Iso(DateTime t) => t.ToString("yyyy-MM-dd HH:mm:ss.fffffff", CultureInfo.InvariantCulture);

	static DateTime Date(byte[] v, int at) => DateTime.MinValue.AddDays(v[at] | v[at + 1] << 8 | v[at + 2] << 16);

	// a TIME value: an unsigned little-endian count of 10^-scale seconds in n bytes
	static TimeSpan Time(byte[] v, int n, int scale)
	{
		long u = 0;
		for (int i = n - 1; i >= 0; i--)
			u = u << 8 | v[i];
		for (int s = scale; s < 7; s++)
			u *= 10;
		return TimeSpan.FromTicks(u);
	}

	static string Scaled(BigInteger mag, int scale, bool negative)
	{
		string s = mag.ToString().PadLeft(scale + 1, '0');
		if (scale > 0)
			s = s.Substring(0, s.Length - scale) + "." + s.Substring(s.Length - scale);
		return negative ? "-" + s : s;
	}

	// --- running a statement ---

	enum Kind { Int, Long, Bit, DateTime, Text }

	void Execute(string sql, List<KeyValuePair<string, object>> pars, bool rpc)
	{
		var o = new Buf();
		int doneTok = rpc ? TokDoneInProc : TokDone;
		int more = rpc ? DoneMore : 0;
		bool failed = false;
		try {
			using var cmd = new NpgsqlCommand(sql, pg);
			// as text of unknown type, so that PostgreSQL infers each type from its use
			foreach (var p in pars)
				cmd.Parameters.Add(new NpgsqlParameter(p.Key, NpgsqlDbType.Unknown) { Value = p.Value ?? DBNull.Value });
			using var rd = cmd.ExecuteReader();
			long pendingRows = -1;	// rows of the last result set, whose DONE is not written yet
			do {
				if (rd.FieldCount == 0)
					continue;
				if (pendingRows >= 0)
					Done(o, doneTok, DoneMore | DoneCount, 0xC1, pendingRows);
				pendingRows = WriteResult(o, rd);
			} while (rd.NextResult());
			int affected = rd.RecordsAffected;
			if (pendingRows >= 0)
				Done(o, doneTok, DoneCount | (affected >= 0 ? DoneMore : more), 0xC1, pendingRows);
			if (affected >= 0 || pendingRows < 0)
				Done(o, doneTok, (affected >= 0 ? DoneCount : 0) | more, CurCmd(sql), Math.Max(affected, 0));
		} catch (Exception e) {
			failed = true;
			WriteError(o, e);
			Done(o, doneTok, DoneError | more, 0, 0);
			// Any failed statement rolls back the open transaction, whereas SQL Server by default
			// keeps the transaction open after most statement errors unless XACT_ABORT is on.
			Rollback();
		}
		if (rpc) {
			o.B(0x79);	// RETURNSTATUS
			o.I32(0);
			Done(o, TokDoneProc, failed ? DoneError : 0, 0, 0);
		}
		Send(o);
	}

	static int CurCmd(string sql)
	{
		string s = sql.TrimStart();
		int n = 0;
		while (n < s.Length && char.IsLetter(s[n]))
			n++;
		switch (s.Substring(0, n).ToUpperInvariant()) {
			case "INSERT": return 0xC3;
			case "DELETE": return 0xC4;
			case "UPDATE": return 0xC5;
			default: return 0;
		}
	}

	// after an error inside a transaction PostgreSQL refuses everything until a rollback
	void Rollback()
	{
		try {
			if (pg.State == System.Data.ConnectionState.Open) {
				using var cmd = new NpgsqlCommand("ROLLBACK", pg);
				cmd.ExecuteNonQuery();
			}
		} catch (Exception e) {
			Program.Log("spid " + spid + ": rollback: " + e.Message);
		}
	}

	static Kind KindOf(Type t)
	{
		if (t == typeof(int) || t == typeof(short) || t == typeof(byte))
			return Kind.Int;
		if (t == typeof(long))
			return Kind.Long;
		if (t == typeof(bool))
			return Kind.Bit;
		if (t == typeof(DateTime) || t == typeof(DateOnly))
			return Kind.DateTime;
		return Kind.Text;
	}

	// COLMETADATA and ROW tokens of one result set; returns its row count
	static long WriteResult(Buf o, NpgsqlDataReader rd)
	{
		int n = rd.FieldCount;
		var kinds = new Kind[n];
		o.B(0x81);
		o.U16(n);
		for (int i = 0; i < n; i++) {
			// Each column is sent as int, bigint, bit, datetime or nvarchar(max), and every column
			// is marked nullable; SQL Server would send the column's own type, so decimals,
			// floats, GUIDs and binary values arrive here as text.
			kinds[i] = KindOf(rd.GetFieldType(i));
			o.I32(0);	// user type
			o.U16(0x0001);	// flags: nullable
			switch (kinds[i]) {
				case Kind.Int: o.B(0x26); o.B(4); break;
				case Kind.Long: o.B(0x26); o.B(8); break;
				case Kind.Bit: o.B(0x68); o.B(1); break;
				case Kind.DateTime: o.B(0x6F); o.B(8); break;
				default: o.B(0xE7); o.U16(0xFFFF); o.Bytes(Collation); break;	// NVARCHAR(max)
			}
			string name = rd.GetName(i);
			o.BStr(name.Length > 128 ? name.Substring(0, 128) : name);
		}

		long rows = 0;
		while (rd.Read()) {
			rows++;
			o.B(0xD1);
			for (int i = 0; i < n; i++) {
				object v = rd.GetValue(i);
				bool isNull = v == null || v is DBNull;
				switch (kinds[i]) {
					case Kind.Int:
						if (isNull) o.B(0); else { o.B(4); o.I32(Convert.ToInt32(v)); }
						break;
					case Kind.Long:
						if (isNull) o.B(0); else { o.B(8); o.I64((long)v); }
						break;
					case Kind.Bit:
						if (isNull) o.B(0); else { o.B(1); o.B((bool)v ? 1 : 0); }
						break;
					case Kind.DateTime:
						if (isNull)
							o.B(0);
						else {
							// days since 1900-01-01, then 1/300 seconds since midnight
							DateTime t = v is DateOnly d ? d.ToDateTime(TimeOnly.MinValue) : (DateTime)v;
							long ticks = (long)Math.Round(t.TimeOfDay.Ticks * 3 / 100000.0);
							int days = (int)(t.Date - Base1900).TotalDays;
							if (ticks >= 25920000) {
								days++;
								ticks = 0;
							}
							o.B(8);
							o.I32(days);
							o.I32((int)ticks);
						}
						break;
					default:
						if (isNull)
							o.I64(-1);	// PLP null
						else {
							byte[] b = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
							o.I64(b.Length);
							if (b.Length > 0) {
								o.I32(b.Length);
								o.Bytes(b);
							}
							o.I32(0);	// PLP terminator
						}
						break;
				}
			}
		}
		return rows;
	}

	// --- errors ---

	void WriteError(Buf o, Exception e)
	{
		int number = 50000, cls = 16;
		string msg = e.Message;
		if (e is PostgresException pe) {
			msg = pe.MessageText;
			// Only unique violations (2627) and missing tables (208) get SQL Server's error
			// numbers; every other failure is reported as number 50000 with class 16.
			if (pe.SqlState == "23505") {
				number = 2627;
				cls = 14;
				msg = "Violation of UNIQUE KEY constraint '" + pe.ConstraintName + "'. Cannot insert duplicate key. " + pe.Detail;
			} else if (pe.SqlState == "42P01")
				number = 208;
		}
		Program.Log("spid " + spid + ": error " + number + ": " + msg);
		ErrorToken(o, number, cls, msg);
	}

	void ErrorToken(Buf o, int number, int cls, string msg)
	{
		if (msg.Length > 4000)
			msg = msg.Substring(0, 4000);
		var b = new Buf();
		b.I32(number);
		b.B(1);	// state
		b.B(cls);
		b.UsStr(msg);
		b.BStr("TDS-STANDIN");
		b.BStr("");
		b.I32(1);	// line number
		o.Token(0xAA, b);
	}

	void SendError(int number, int cls, string msg, bool rpc)
	{
		var o = new Buf();
		ErrorToken(o, number, cls, msg);
		Done(o, rpc ? TokDoneProc : TokDone, DoneError, 0, 0);
		Send(o);
	}

	static void Done(Buf o, int token, int status, int curCmd, long rows)
	{
		o.B(token);
		o.U16(status);
		o.U16(curCmd);
		o.I64(rows);
	}
}
