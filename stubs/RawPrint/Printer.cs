// Stand-in for the RawPrint library (sends raw bytes to a printer). Here a printer is a spool
// folder: each job is written as a file named after the document into a folder per printer name,
// under RAWPRINT_SPOOL_DIR or, when that is not set, the temp folder's RawPrint subfolder.
using System;
using System.IO;

namespace RawPrint
{
    public class Printer
    {
        public static string SpoolDirectory(string printer)
        {
            string root = Environment.GetEnvironmentVariable("RAWPRINT_SPOOL_DIR") ?? Path.Combine(Path.GetTempPath(), "RawPrint");
            return Path.Combine(root, string.Join("_", printer.Split(Path.GetInvalidFileNameChars())));
        }

        // A paused job waits in the spool folder just as any other, so paused changes nothing here.
        public void PrintRawStream(string printer, Stream stream, string documentName, bool paused)
        {
            string dir = SpoolDirectory(printer);
            Directory.CreateDirectory(dir);
            // The whole stream is the job, wherever its position was left by the writer.
            if (stream.CanSeek)
                stream.Position = 0;
            using (FileStream file = File.Create(Path.Combine(dir, Path.GetFileName(documentName))))
                stream.CopyTo(file);
        }
    }
}
