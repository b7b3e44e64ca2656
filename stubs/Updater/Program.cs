// Stand-in for the vendor's updater program: it writes the arguments it was started with
// (the downloaded application and the application's exe) to updater-args.txt beside it and exits.
using System.IO;
using System.Reflection;

static class Program
{
    static void Main(string[] args)
    {
        var folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        File.WriteAllLines(Path.Combine(folder, "updater-args.txt"), args);
    }
}
