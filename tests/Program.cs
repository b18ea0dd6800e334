using Xunit.Runner.InProc.SystemConsole;

namespace Tests
{
    static class Program
    {
        // Not xunit's generated entry point: that one queues a timer on the thread pool as Main returns,
        // and Mono aborts when it shuts down while that timer is being made.
        static int Main(string[] args)
        {
            using (var runner = new ConsoleRunner(args))
                return runner.EntryPoint().GetAwaiter().GetResult();
        }
    }
}
