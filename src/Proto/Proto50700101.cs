/*
 * Fields are numbered alphabetically: domain 1, gate_ip 2, gate_port 3.
 */
using ProtoBuf;

namespace Proto
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class Proto50700101
    {
        public string domain = "";
        public string gate_ip;
        public int gate_port;
    }
}
