using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Taltero.FS2012.Common.Util
{
    /// <summary>
    /// .fnz archives: zip files whose entries start with the packed folder's own name.
    /// </summary>
    public static class CompressUtil
    {
        /// <summary>
        /// Packs directory, its subfolders and files, into targetDirectory\fileName + extension
        /// (fileName may be a full path); an archive already there keeps its other entries.
        /// </summary>
        public static void SaveAsCompressedDirectory(string directory, string targetDirectory, string fileName, string extension)
        {
            // In full, so that the listed paths start with the prefix the names drop, also where a
            // path written with backslashes reaches Linux.
            directory = Path.GetFullPath(directory);
            string archive = Path.Combine(targetDirectory, fileName + extension);
            using (ZipFile zipFile = File.Exists(archive) ? new ZipFile(archive) : ZipFile.Create(archive))
            {
                zipFile.NameTransform = new ZipNameTransform(Path.GetDirectoryName(directory));
                zipFile.BeginUpdate();
                zipFile.AddDirectory(directory);
                foreach (string subDirectory in Directory.GetDirectories(directory, "*", SearchOption.AllDirectories))
                {
                    zipFile.AddDirectory(subDirectory);
                }
                foreach (string file in Directory.GetFiles(directory, "*", SearchOption.AllDirectories))
                {
                    zipFile.Add(file);
                }
                zipFile.CommitUpdate();
            }
        }

        /// <summary>
        /// Extracts the archive into targetDirectory, counting each entry in info.Count.
        /// </summary>
        public static void SaveAsDecompressedDirectory(string file, string targetDirectory, DecompressDisplayInfo info)
        {
            FastZipEvents events = new FastZipEvents();
            events.ProcessFile = delegate { info.Count++; };
            events.ProcessDirectory += delegate { info.Count++; };
            FastZip fastZip = new FastZip(events);
            fastZip.CreateEmptyDirectories = true;
            fastZip.ExtractZip(file, targetDirectory, null);
        }
    }
}
