// Stands in for the AOF framework's Sage.Data.AOF.IDbCommands: the command text a data accessor runs for a command name.
namespace Sage.Data.AOF
{
    public interface IDbCommands
    {
        string Command(string commandName);
    }
}
