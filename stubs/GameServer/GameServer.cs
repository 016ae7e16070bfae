// Stand-in for the game's validation and gateway server, on 127.0.0.1: GameServer PORT [--ban ACCOUNT].
// It prints each request as "COMMAND ACCOUNT", and "close ACCOUNT" when a client leaves.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Proto;
using ProtoBuf;

public class GameServer
{
    static readonly Dictionary<string, string> roles = new Dictionary<string, string>();
    static readonly Random random = new Random();
    static readonly DateTime banEnd = DateTime.UtcNow.AddHours(1);
    static int port;
    static string banned;

    public static void Main(string[] args)
    {
        port = int.Parse(args[0]);
        banned = args.Length > 2 && args[1] == "--ban" ? args[2] : null;
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("listening on 127.0.0.1:" + port);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => Serve(client)).Start();
        }
    }

    static void Serve(TcpClient client)
    {
        string account = "";
        try
        {
            BinaryReader reader = new BinaryReader(client.GetStream());
            BinaryWriter writer = new BinaryWriter(client.GetStream());
            while (true)
            {
                int length = reader.ReadInt32(), command = reader.ReadInt32();
                reader.ReadInt32();
                MemoryStream body = new MemoryStream(reader.ReadBytes(length - 8));
                if (command == 10700101 || command == 10600101)
                    account = command == 10700101 ? Serializer.Deserialize<Proto10700101>(body).account : Serializer.Deserialize<Proto10600101>(body).account;
                account = account ?? "";
                Console.WriteLine(command + " " + account);
                lock (roles)
                    Reply(writer, command, body, account);
            }
        }
        catch (Exception) { }
        Console.WriteLine("close " + account);
    }

    static void Reply(BinaryWriter writer, int command, MemoryStream body, string account)
    {
        switch (command)
        {
            case 10700101:
                Send(writer, command, string.IsNullOrEmpty(account) ? -1 : 0, new Proto50700101 { gate_ip = "127.0.0.1", gate_port = port });
                break;
            case 10600101:
                bool ban = account == banned;
                Send(writer, command, ban ? -1031 : 0, new Proto50600101 {
                    left_ban_sec = ban ? (int)(banEnd - DateTime.UtcNow).TotalSeconds : 0, name = roles.GetValueOrDefault(account, "") });
                break;
            case 10600105:
                Send(writer, command, 0, new Proto50600105 { name = RandomName(Serializer.Deserialize<Proto10600105>(body).sex) });
                break;
            case 10600102:
                Proto10600102 create = Serializer.Deserialize<Proto10600102>(body);
                string name = string.IsNullOrEmpty(create.name) ? RandomName(create.sex) : create.name;
                bool taken = roles.ContainsValue(name);
                if (!taken)
                    roles[create.account] = name;
                Send(writer, command, taken ? -1003 : 0, null);
                break;
            case 10600103:
                Send(writer, command, roles.ContainsKey(account) ? 0 : -1001, null);
                break;
        }
    }

    static string RandomName(int sex)
    {
        string name;
        do name = (sex == 2 ? "Mei" : "Jun") + random.Next(1000, 10000);
        while (roles.ContainsValue(name));
        return name;
    }

    static void Send(BinaryWriter writer, int command, int error, object message)
    {
        MemoryStream body = new MemoryStream();
        if (message != null)
            Serializer.NonGeneric.Serialize(body, message);
        writer.Write((int)body.Length + 8);
        writer.Write(command + 40000000);
        writer.Write(error);
        writer.Write(body.ToArray());
        writer.Flush();
    }
}
