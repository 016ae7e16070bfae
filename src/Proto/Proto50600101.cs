/*
 * Net deserializes this reply and branches on whether name is empty.
 */
using ProtoBuf;

namespace Proto
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class Proto50600101
    {
        public int left_ban_sec;
        public string name;
    }
}
