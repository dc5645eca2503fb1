/*
 * Copies a directory tree recursively: Copy wraps both paths in DirectoryInfo and passes them to
 * CopyAll, which creates the target if missing, copies every file, then recurses into each
 * subdirectory.
 */
using System;
using System.Collections.Generic;

using System.IO;

namespace PasswordManager.UserInterface
{
    public class TCopyDirectory
    {
        public static void Copy(string sourceDirectory, string targetDirectory)
        {
            DirectoryInfo diSource = new DirectoryInfo(sourceDirectory);
            DirectoryInfo diTarget = new DirectoryInfo(targetDirectory);

            CopyAll(diSource, diTarget);
        }

        public static void CopyAll(DirectoryInfo source, DirectoryInfo target)
        {
            if (!Directory.Exists(target.FullName))
            {
                Directory.CreateDirectory(target.FullName);
            }

            foreach (FileInfo fi in source.GetFiles())
            {
                Console.WriteLine(@"Copying {0}\{1}", target.FullName, fi.Name);
                // Passing true overwrites files already in the target, so copying again replaces
                // them instead of throwing.
                fi.CopyTo(Path.Combine(target.ToString(), fi.Name), true);
            }

            foreach (DirectoryInfo diSourceSubDir in source.GetDirectories())
            {
                // Existing subfolders are reused rather than rejected.
                DirectoryInfo nextTargetSubDir = target.CreateSubdirectory(diSourceSubDir.Name);
                CopyAll(diSourceSubDir, nextTargetSubDir);
            }
        }
    }
}
