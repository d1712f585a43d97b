using System.Text;

namespace BrinoVex;

/// <summary>
/// Entry point for the Quavovio Simulator application.
/// </summary>
[System.Runtime.Versioning.SupportedOSPlatform("windows")]
static class Program
{
    /// <summary>
    /// Main entry point for the application.
    /// </summary>
    [STAThread]
    static void Main(string[] InterfaceFile)
    {
        // Initialize application settings
        Application.EnableVisualStyles();
        // Must run before any window is created.
        Application.SetCompatibleTextRenderingDefault(false);

        // Stays empty when the folder has no .bws file, and F_Main receives it unchanged.
        string _FileName;

        // Check if interface file path was provided as command-line argument
        if (InterfaceFile.Length == 0)
        {
            // No argument provided - use most recent interface file
            DirectoryInfo directory = new(Environment.ExpandEnvironmentVariables(Properties.Settings.Default.UserBaseFolder + Properties.Settings.Default.QuavoVioInterface));
            // Throws if the configured folder does not exist.
            FileInfo[] files = directory.GetFiles("*.bws");

            // Sort by creation time (oldest first)
            Array.Sort(files, delegate (FileInfo x, FileInfo y)
            { return StringComparer.OrdinalIgnoreCase.Compare(x.CreationTime, y.CreationTime); });

            // Use the most recent file, or empty string if none found
            _FileName = files.Length != 0 ? files[^1].FullName : string.Empty;
        }
        else
        {
            // Argument provided - reconstruct file path from command-line arguments
            StringBuilder _Path = new();
            _Path.Clear();

            // Concatenate all arguments with spaces
            foreach (string _s in InterfaceFile)
            {
                _Path.Append(_s + " ");
            }
            // Arguments were rejoined with single spaces, so an unquoted path split on spaces
            // comes back whole, but runs of several spaces shrink to one. This branch only runs
            // with at least one argument, so there is always a trailing space to remove.
            _Path.Remove(_Path.Length - 1, 1); // Remove last space

            // Clean up formatting markers if present. Only the closing marker at the end goes, so a
            // ']' within the path stays.
            _FileName = _Path.ToString().Replace("/f:[",string.Empty);
            if (_FileName.EndsWith("]"))
                _FileName = _FileName.Remove(_FileName.Length - 1);
        }

        // Start the main application window
        Application.Run(new F_Main(_FileName));
    }
}
