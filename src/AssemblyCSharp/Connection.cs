/*
 * Owns one TCP connection: connect starts a background thread that reads length-prefixed frames
 * into a concurrent queue, and onBagTimer, when polled, drains that queue and dispatches each
 * packet through MsgUtil by its command number on the calling thread. Sends write directly on the
 * caller's thread.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using ProtoBuf;

namespace AssemblyCSharp
{
    public class Connection
    {
        private string name;
        private TcpClient client;
        private ConcurrentQueue<ByteCode> received;
        private bool connectRaised;

        public Connection(string ip, int port, string name)
        {
            this.name = name;
        }

        public void connect(string ip, int port)
        {
            close();
            TcpClient c = client = new TcpClient();
            ConcurrentQueue<ByteCode> queue = received = new ConcurrentQueue<ByteCode>();
            connectRaised = false;
            // The thread captures its own client and queue, so a later connect that replaces the
            // fields leaves the old thread filling only its old queue; any failure, including a
            // refused connect or a closed socket, ends it silently.
            new Thread(() => {
                try {
                    c.Connect(ip, port);
                    BinaryReader reader = new BinaryReader(c.GetStream());
                    while (true)
                        queue.Enqueue(new ByteCode(reader.ReadBytes(reader.ReadInt32())));
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        public bool isConnect() { return client != null && client.Connected; }

        public void close()
        {
            if (client != null)
                client.Close();
            client = null;
        }

        public void sendMsg<T>(T msg)
        {
            MemoryStream body = new MemoryStream();
            Serializer.Serialize(body, msg);
            // The command number is the type name after its first five characters: Proto10600105
            // sends 10600105.
            send(int.Parse(typeof(T).Name.Substring(5)), body.ToArray());
        }

        public void sendMsg(BaseCmd cmd) { send(cmd.command, new byte[0]); }

        private void send(int command, byte[] body)
        {
            BinaryWriter writer = new BinaryWriter(client.GetStream());
            // The length counts the two header ints plus the body, so an empty body gives 8.
            writer.Write(body.Length + 8);
            writer.Write(command);
            writer.Write(0);
            writer.Write(body);
            writer.Flush();
        }

        public void onBagTimer()
        {
            // Raises the connection's name once per connect, on the first poll, passing this
            // Connection.
            if (!connectRaised) {
                connectRaised = true;
                MsgUtil.callFunc(name, this);
            }
            ByteCode bc;
            while (received.TryDequeue(out bc))
                MsgUtil.callFunc(bc.command.ToString(), bc);
        }
    }
}
