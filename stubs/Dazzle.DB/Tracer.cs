// Stand-in for the Dazzle.DB tracing library: only the members called here.
namespace Dazzle.DB
{
    public static class Tracer
    {
        public static class DServices
        {
            public static void Error(string message)
            {
                System.Console.Error.WriteLine("DServices error: " + message);
            }
        }
    }
}
