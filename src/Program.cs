/*
 * Entry point that starts the Avalonia desktop app with platform detection.
 */
namespace Client_App;

public class Program
{
    public static void Main(string[] args) => AppBuilder.Configure<App>().UsePlatformDetect().StartWithClassicDesktopLifetime(args);
}
