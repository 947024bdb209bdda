// Stand-in for the Active Directory server that the 'ADConnection' connection string names: a small LDAP v3
// directory on 127.0.0.1 (not a project of src/: start.sh compiles it with mcs and starts it). It binds by a bare user
// name (also DOMAIN\name, name@domain or cn=name,<base>) and password from its own list, then answers searches under
// its base: the base entry and one entry per user (objectClass user, cn, sAMAccountName).
// Usage: mono Directory.exe <port> <base DN> <users file, "name:password" a line>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

static class Directory
{
    static string baseDn;
    static Dictionary<string, string> passwords;
    static List<KeyValuePair<string, Dictionary<string, string[]>>> entries = new List<KeyValuePair<string, Dictionary<string, string[]>>>();

    static void Main(string[] args)
    {
        baseDn = args[1];
        passwords = File.ReadAllLines(args[2]).Where(l => l.Contains(':') && !l.StartsWith("#"))
            .ToDictionary(l => l.Substring(0, l.IndexOf(':')), l => l.Substring(l.IndexOf(':') + 1), StringComparer.OrdinalIgnoreCase);
        string first = baseDn.Split(',')[0];
        entries.Add(Entry(baseDn, "objectClass", "top|domain", first.Substring(0, first.IndexOf('=')), first.Substring(first.IndexOf('=') + 1)));
        foreach (var name in passwords.Keys)
            entries.Add(Entry("CN=" + name + "," + baseDn, "objectClass", "top|person|user", "cn", name, "sAMAccountName", name));
        var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        listener.Start();
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => { try { using (client) Serve(client.GetStream()); } catch (IOException) { } }).Start();
        }
    }

    static KeyValuePair<string, Dictionary<string, string[]>> Entry(string dn, params string[] pairs)
    {
        var attributes = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i < pairs.Length; i += 2) attributes[pairs[i]] = pairs[i + 1].Split('|');
        return new KeyValuePair<string, Dictionary<string, string[]>>(dn, attributes);
    }

    // One connection: LDAP messages in BER, each SEQUENCE { messageID, protocolOp, ... }.
    static void Serve(Stream stream)
    {
        string boundAs = null;
        while (true)
        {
            var message = Ber.Read(stream);
            if (message == null) return;
            var parts = Ber.Children(message.Value);
            int id = (int)Ber.Integer(parts[0].Value);
            var op = parts[1];
            switch (op.Tag)
            {
                case 0x60: // BindRequest { version, name, simple [0] password }
                    var bind = Ber.Children(op.Value);
                    string user = UserOf(Ber.Text(bind[1].Value)), password = Ber.Text(bind[2].Value);
                    // Only simple binds with a non-empty password succeed. A SASL bind, which
                    // Active Directory accepts, fails here with invalidCredentials (49).
                    bool ok = bind[2].Tag == 0x80 && user != null && password.Length > 0 && passwords.TryGetValue(user, out var known) && known == password;
                    boundAs = ok ? user : null;
                    Send(stream, id, Result(0x61, ok ? 0 : 49, ok ? "" : "invalid user name or password"));
                    break;
                case 0x42: // UnbindRequest
                    return;
                case 0x50: // AbandonRequest
                    break;
                case 0x63: // SearchRequest { base, scope, deref, sizeLimit, timeLimit, typesOnly, filter, attributes }
                    var search = Ber.Children(op.Value);
                    if (boundAs == null)
                    {
                        Send(stream, id, Result(0x65, 1, "bind first"));
                        break;
                    }
                    string searchBase = Ber.Text(search[0].Value);
                    // Only the base, the size limit, the filter and the attribute list are read.
                    // Deref, the time limit and typesOnly are ignored, so values come back even
                    // when typesOnly asks for names only, unlike an LDAP server such as Active
                    // Directory.
                    int limit = (int)Ber.Integer(search[3].Value);
                    var wanted = Ber.Children(search[7].Value).Select(a => Ber.Text(a.Value)).ToList();
                    if (!entries.Any(e => Same(e.Key, searchBase)))
                    {
                        Send(stream, id, Result(0x65, 32, "no such entry"));
                        break;
                    }
                    int count = 0;
                    foreach (var entry in entries.Where(e => Under(e.Key, searchBase) && Matches(search[6], e.Value)))
                    {
                        if (limit > 0 && count++ == limit) break;
                        var attributes = entry.Value.Where(a => wanted.Count == 0 || wanted.Contains("*") || wanted.Contains(a.Key, StringComparer.OrdinalIgnoreCase))
                            .Select(a => Ber.Make(0x30, Ber.String(a.Key), Ber.Make(0x31, a.Value.Select(Ber.String).ToArray())));
                        Send(stream, id, Ber.Make(0x64, Ber.String(entry.Key), Ber.Make(0x30, attributes.ToArray())));
                    }
                    // A result list cut short by the size limit still ends with success (0), where
                    // Active Directory reports sizeLimitExceeded (4). For example, with a limit of
                    // 2 and three matches, two entries are sent and then success.
                    Send(stream, id, Result(0x65, 0, ""));
                    break;
                default: // anything else: unwillingToPerform, in the answer of that request (its tag + 1)
                    // Modify, add, delete and compare requests are all refused here, where Active
                    // Directory carries them out.
                    Send(stream, id, Result((op.Tag | 0x20) + 1, 53, "unsupported"));
                    break;
            }
        }
    }

    // The user a bind name means: a bare name, DOMAIN\name, name@domain or cn=name,<base>.
    static string UserOf(string name)
    {
        if (name.Contains('\\')) name = name.Substring(name.LastIndexOf('\\') + 1);
        else if (name.Contains('@')) name = name.Substring(0, name.IndexOf('@'));
        else if (name.Contains('=') && name.Contains(','))
        {
            if (!name.EndsWith("," + baseDn, StringComparison.OrdinalIgnoreCase) && !Same(name.Substring(name.IndexOf(',') + 1), baseDn)) return null;
            name = name.Substring(name.IndexOf('=') + 1, name.IndexOf(',') - name.IndexOf('=') - 1);
        }
        return name.Length == 0 ? null : name;
    }

    static bool Same(string a, string b) => string.Equals(a.Replace(" ", ""), b.Replace(" ", ""), StringComparison.OrdinalIgnoreCase);

    // The whole subtree of the search base (the scope the callers send).
    static bool Under(string dn, string searchBase)
        => Same(dn, searchBase) || dn.Replace(" ", "").EndsWith("," + searchBase.Replace(" ", ""), StringComparison.OrdinalIgnoreCase);

    // Filters: present [7] (what the callers send: objectClass=*); others match nothing.
    static bool Matches(Ber.Node filter, Dictionary<string, string[]> attributes)
        => filter.Tag == 0x87 && attributes.ContainsKey(Ber.Text(filter.Value));

    static byte[] Result(int tag, int code, string message) => Ber.Make(tag, Ber.Make(0x0a, (byte)code), Ber.String(""), Ber.String(message));

    static void Send(Stream stream, int id, byte[] op)
    {
        var bytes = BitConverter.GetBytes(id).Reverse().ToList();
        while (bytes.Count > 1 && bytes[0] == 0 && bytes[1] < 0x80) bytes.RemoveAt(0);
        var message = Ber.Make(0x30, Ber.Make(0x02, bytes.ToArray()), op);
        lock (stream) stream.Write(message, 0, message.Length);
    }
}

// Basic Encoding Rules: tag, length, value.
static class Ber
{
    public class Node { public int Tag; public byte[] Value; }

    public static Node Read(Stream stream)
    {
        int tag = stream.ReadByte();
        if (tag < 0) return null;
        int length = stream.ReadByte();
        if (length < 0) return null;
        if (length >= 0x80)
        {
            int bytes = length & 0x7f;
            length = 0;
            for (int i = 0; i < bytes; i++) length = length << 8 | stream.ReadByte();
        }
        var value = new byte[length];
        for (int read = 0; read < length;)
        {
            int n = stream.Read(value, read, length - read);
            if (n <= 0) return null;
            read += n;
        }
        return new Node { Tag = tag, Value = value };
    }

    public static List<Node> Children(byte[] value)
    {
        var list = new List<Node>();
        var stream = new MemoryStream(value);
        for (Node node; (node = Read(stream)) != null;) list.Add(node);
        return list;
    }

    public static long Integer(byte[] value) => value.Aggregate((long)(sbyte)(value.Length > 0 ? value[0] : 0) >> 8, (n, b) => n << 8 | b);

    public static string Text(byte[] value) => Encoding.UTF8.GetString(value);

    public static byte[] String(string text) => Make(0x04, Encoding.UTF8.GetBytes(text));

    public static byte[] Make(int tag, params byte[][] parts) => Make(tag, parts.SelectMany(p => p).ToArray());

    public static byte[] Make(int tag, params byte[] value)
    {
        var length = value.Length < 0x80 ? new[] { (byte)value.Length }
            : new byte[] { 0x84, (byte)(value.Length >> 24), (byte)(value.Length >> 16), (byte)(value.Length >> 8), (byte)value.Length };
        return new[] { (byte)tag }.Concat(length).Concat(value).ToArray();
    }
}
