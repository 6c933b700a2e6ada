/*
 * Numbers the commands, each pinned to an explicit value from 0 to 2.
 */
namespace EldeNex
{
    public enum COMMANDID
    {
        CMD_GET_PING = 0,
        CMD_GET_PROJECTS = 1,
        CMD_GET_SCENARIOS = 2
    }
}
