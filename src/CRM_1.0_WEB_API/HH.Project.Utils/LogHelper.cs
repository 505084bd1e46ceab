/*
 * Appends a timestamped line, title before message, to log.txt in the current directory.
 */
namespace HH.Project.Utils.Log
{
    public static class LogHelper
    {
        public static void WriteLog(string message, string title)
        {
            File.AppendAllText("log.txt", DateTime.Now + " " + title + " " + message + "\n");
        }
    }
}
