/*
 * Its one public field, sex, is serialized as field 1.
 */
using ProtoBuf;

namespace Proto
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class Proto10600105
    {
        public int sex;
    }
}
