/*
 * Sent as command 10700101, the digits of its type name.
 */
using ProtoBuf;

namespace Proto
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class Proto10700101
    {
        public string account, session;
        public int tick;
    }
}
