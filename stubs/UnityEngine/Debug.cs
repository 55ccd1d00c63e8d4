// Stand-in for Unity's Debug, not Unity itself: each message is one line on standard output.
namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}
