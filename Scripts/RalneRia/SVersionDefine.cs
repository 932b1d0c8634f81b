/*
 * Declares one string constant and two integer constants in a holder class.
 */
namespace RalneRia
{
    public class SVersionDefine
    {
        public const string DESC_LIMIT_FREEVERSION = "LimitOnFreeVersion";
        public const int SEND_COMMAND_MAX = 2;
        public const int LOG_LENGTH_MAX = 20;
    }
}
