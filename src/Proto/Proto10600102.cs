/*
 * Sent under command 10600102, taken from its type name; fields are numbered alphabetically.
 */
using ProtoBuf;

namespace Proto
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class Proto10600102
    {
        public string name, account, session, agent, platform, market;
        public int sex, career;
    }
}
