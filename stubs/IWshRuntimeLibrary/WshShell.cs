// Stand-in for the Windows Script Host's WshShell COM object.
using System.IO;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut { FullName = pathLink };
        }

        private class WshShortcut : IWshShortcut
        {
            public string FullName { get; set; }
            public string Description { get; set; }
            public string TargetPath { get; set; }
            public string WorkingDirectory { get; set; }

            public void Save()
            {
                // Writes three plain text lines; the real Save writes a binary shell link.
                File.WriteAllLines(FullName, new[] { TargetPath, WorkingDirectory, Description });
            }
        }
    }
}
