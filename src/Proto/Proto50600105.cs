/*
 * A reply with one public string, name, serialized as field 1.
 */
using ProtoBuf;

namespace Proto
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class Proto50600105
    {
        public string name;
    }
}
