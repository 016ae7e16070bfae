/*
 * A command with no payload; Connection.sendMsg sends its number with an empty body.
 */
namespace AssemblyCSharp
{
    public class BaseCmd
    {
        public readonly int command;

        public BaseCmd(int command) { this.command = command; }
    }
}
