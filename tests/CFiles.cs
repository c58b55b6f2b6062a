using System;
using System.IO;

namespace HeaderIncludeTool.Tests
{
    // A temporary folder holding the small C files of one test, removed when the test ends.
    public sealed class CFiles : IDisposable
    {
        // The full path of the folder.
        public string Folder { get; }

        // Writes each file, given as a relative path followed by its contents.
        public CFiles(params string[] pathsAndContents)
        {
            // Each instance gets a random folder so that tests do not share files.
            Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // The arguments must come in pairs; an odd count fails at i + 1.
            for (int i = 0; i < pathsAndContents.Length; i += 2)
            {
                string filePath = Path.Combine(Folder, pathsAndContents[i]);
                // Creates the folder itself and any sub folder named in the path, such as "sub".
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                File.WriteAllText(filePath, pathsAndContents[i + 1]);
            }
        }

        public void Dispose()
        {
            // The recursive delete also removes those sub folders.
            Directory.Delete(Folder, true);
        }
    }
}
