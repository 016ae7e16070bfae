/*
 * Public fields are numbered alphabetically, so adding or renaming one may shift the field
 * numbers.
 */
using ProtoBuf;

namespace Proto
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
    public class Proto10600101
    {
        public string account, session, platform, agent, net_type, sys_version, sys_model, mac, c_sid, server_flag, market;
        public int tick;
    }
}
