using ProtoBuf;

namespace Proto
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class Proto10600101
    {
        public string account;
        public string session;
        public int tick;
        public string platform;
        public string agent;
        public string net_type;
        public string sys_version;
        public string sys_model;
        public string mac;
        public string c_sid;
        public string server_flag;
        public string market;
    }
}
