using ProtoBuf;

namespace Proto
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class Proto10600102
    {
        public string name;
        public int sex;
        public int career;
        public string account;
        public string session;
        public string agent;
        public string platform;
        public string market;
    }
}
