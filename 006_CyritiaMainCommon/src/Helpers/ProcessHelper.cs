/*
 * Runs a program with no window, reads all its standard output, waits for it to exit and returns
 * the trimmed output; any exception yields an empty string.
 */
using System.Diagnostics;

namespace Cyritia.Main.Common.Helpers;

public class ProcessHelper : IProcessHelper
{
  public async Task<string> RunAndReturnOutput(string filename, string arguments)
  {
    try
    {
      var startInfo = new ProcessStartInfo
      {
        FileName = filename,
        Arguments = arguments,
        UseShellExecute = false,
        RedirectStandardOutput = true,
        RedirectStandardError = false,
        CreateNoWindow = true,
      };

      using var process = new Process { StartInfo = startInfo };
      process.Start();

      using var reader = process.StandardOutput;
      string result = reader.ReadToEnd();

      // The one-second limit starts only after the output has been fully read. If exit takes
      // longer, the cancellation exception is caught and the output already read is discarded.
      using var cts = new CancellationTokenSource(millisecondsDelay: 1000);
      await process.WaitForExitAsync(cts.Token);

      return result.Trim();
    }
    catch (Exception)
    {
      return string.Empty;
    }
  }
}
