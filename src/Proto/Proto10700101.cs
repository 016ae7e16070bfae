using ProtoBuf;

namespace Proto
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class Proto10700101
    {
        public string account;
        public string session;
        public int tick;
    }
}
