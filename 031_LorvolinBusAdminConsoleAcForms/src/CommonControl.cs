namespace Lorvolin.Bus.AdminConsole.AcForms
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using System.Windows.Forms;
    using ICSharpCode.SharpZipLib.Tar;

    /// <summary>
    /// The common function of a control.
    /// </summary>
    public class CommonControl
    {
        /// <summary>
        /// Font Face and font size of the control under <paramref name="anyItem"/> control are updated.
        /// </summary>
        /// <param name="anyItem">Control owning a subordinate control.</param>
        /// <param name="fontFaceName">The name of Font Face.</param>
        /// <param name="fontSize">Font Face size.</param>
        public static void UpdateFontAll(Control anyItem, string fontFaceName, float fontSize)
        {
            // Item of change object unset.
            if (null == anyItem)
            {
                // Only a null control is screened here. Face name and size are not checked, so a
                // size of zero or less makes the Font constructor throw.
                return;
            }

            // Create a new font as the standard.
            Font font = new Font(fontFaceName, fontSize);

            // Treat item self.
            IEnumerable<Control> controls = GetAllControl(anyItem);

            // Do something for all Controls.
            foreach (Control ctrl in controls)
            {
                ctrl.Font = font;
            }
        }

        /// <summary>
        /// Get all control under control designated by an argument.
        /// </summary>
        /// <param name="anyItem">Control owning a subordinate control.</param>
        /// <returns>Enumerator of all control collected..</returns>
        public static IEnumerable<Control> GetAllControl(Control anyItem)
        {
            // The walk is depth first: a child's descendants come before the child, and the root
            // is yielded last. The sequence is lazy, so the tree is walked only as it is
            // enumerated.
            foreach (Control ctrl in anyItem.Controls.Cast<Control>().SelectMany(argCtrl => GetAllControl(argCtrl)))
            {
                yield return ctrl;
            }

            yield return anyItem;
        }

        /// <summary>
        /// Decompress a tgz file.
        /// </summary>
        /// <param name="filePath">File path.</param>
        /// <param name="isRoot">It's decompressed to under the folder set if true.</param>
        /// <returns>True - Success false - are failures.</returns>
        public static bool DecompressTgz(string filePath, bool isRoot)
        {
            bool result = false;
            try
            {
                // File is decompressed.
                using (FileStream fs = File.OpenRead(filePath))
                {
                    // The .tgz file is read as a gzip stream wrapping a tar stream.
                    using (GZipStream deflatStream = new GZipStream(fs, CompressionMode.Decompress))
                    {
                        using (TarInputStream tar = new TarInputStream(deflatStream))
                        {
                            // Decompress to the same file located.
                            string unzipFolder = GetExtractPath(filePath, isRoot);
                            // Entries are written as they are read, so after a failure the files
                            // already written stay on disk.
                            ExtractTarEntries(tar, unzipFolder);

                            result = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, from opening the file to writing an entry, is reported only as
                // false.
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Extract the entries of a tar stream below the given folder.
        /// </summary>
        /// <param name="tar">Tar input stream.</param>
        /// <param name="destinationFolder">Folder to extract to.</param>
        private static void ExtractTarEntries(TarInputStream tar, string destinationFolder)
        {
            // An empty destination extracts into the current working directory.
            string baseFull = Path.GetFullPath(string.IsNullOrEmpty(destinationFolder) ? "." : destinationFolder);
            string separator = Path.DirectorySeparatorChar.ToString();
            // The trailing separator stops a sibling such as C:\out2 from passing as inside
            // C:\out.
            string basePrefix = baseFull.EndsWith(separator, StringComparison.Ordinal) ? baseFull : baseFull + separator;

            TarEntry entry;
            while ((entry = tar.GetNextEntry()) != null)
            {
                // Tar names use '/'. Leading separators are stripped so that Path.Combine does not
                // treat the name as rooted and drop the base folder.
                string name = entry.Name.Replace('/', Path.DirectorySeparatorChar).TrimStart(Path.DirectorySeparatorChar);
                // GetFullPath resolves '..' segments, so the check below sees the final location.
                string target = Path.GetFullPath(Path.Combine(baseFull, name));
                // This is true when the entry resolves to the extract folder itself, for example
                // an entry named "./".
                bool isBase = string.Equals(target.TrimEnd(Path.DirectorySeparatorChar), basePrefix.TrimEnd(Path.DirectorySeparatorChar), StringComparison.OrdinalIgnoreCase);

                // Case is ignored, matching how Windows compares paths.
                if (!target.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase) && !isBase)
                {
                    // Entry outside the extract folder is skipped.
                    continue;
                }

                if (entry.IsDirectory)
                {
                    Directory.CreateDirectory(target);
                    continue;
                }

                if (isBase)
                {
                    // A file entry that resolves to the folder itself is dropped rather than
                    // written.
                    continue;
                }

                string parent = Path.GetDirectoryName(target);
                if (!string.IsNullOrEmpty(parent))
                {
                    // An archive need not list a parent directory before its files, so the folder
                    // is created here.
                    Directory.CreateDirectory(parent);
                }

                // File.Create replaces an existing file of the same name.
                using (FileStream outStream = File.Create(target))
                {
                    tar.CopyEntryContents(outStream);
                }
            }
        }

        /// <summary>
        /// Search a arcive log file in tgz file.
        /// </summary>
        /// <param name="filePath">File path.</param>
        /// <param name="targetDate">Archive date.</param>
        /// <returns>True - Success false - are failures.</returns>
        public static bool SearchFileInTgz(string filePath, ref DateTime targetDate)
        {
            // targetDate is left unchanged when the entry is absent or reading fails.
            bool result = false;
            try
            {
                // Tgz file is decompressed.
                using (FileStream fs = File.OpenRead(filePath))
                {
                    using (GZipStream gzipStream = new GZipStream(fs, CompressionMode.Decompress))
                    {
                        using (TarInputStream tar = new TarInputStream(gzipStream))
                        {
                            TarEntry entry;
                            while ((entry = tar.GetNextEntry()) != null)
                            {
                                if (entry.IsDirectory)
                                {
                                    // Directory is skiped.
                                    continue;
                                }
                                else
                                {
                                    // This is an exact ordinal match, so a name such as
                                    // "./log/boothist" is not recognised.
                                    if ("log/boothist" == entry.Name)
                                    {
                                        // Archive file.
                                        // Archive time.                                       
                                        targetDate = entry.ModTime;
                                        result = true;
                                        // Only the first match counts, and the rest of the archive
                                        // is not read.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Get the Path to decompress.
        /// </summary>
        /// <param name="filePath">File path.</param>
        /// <param name="isRoot">It's decompressed to under the folder set if true.</param>
        /// <returns>Extract path.</returns>
        public static string GetExtractPath(string filePath, bool isRoot)
        {
            if (isRoot)
            {
                // With isRoot the target is a folder named after the archive: C:\logs\dev.tgz
                // gives C:\logs\dev, and dev.tar.gz gives dev.tar because only the last extension
                // is removed.
                return Path.GetDirectoryName(filePath)
                + "\\" + Path.GetFileNameWithoutExtension(filePath);
            }

            // Otherwise the entries land beside the archive.
            return Path.GetDirectoryName(filePath);
        }

        /// <summary>
        /// Get a production date from the serial number..
        /// </summary>
        /// <param name="serialNumber">Serial number.</param>
        /// <returns>A production year and month.</returns>
        public static string GetProductDate(string serialNumber)
        {
            // The first character gives the year, A = 2001 through Z = 2026, and only upper case
            // letters match.
            Dictionary<string, string> first = new Dictionary<string, string>
                                                   {
                                                       { "A", "2001" },
                                                       { "B", "2002" },
                                                       { "C", "2003" },
                                                       { "D", "2004" },
                                                       { "E", "2005" },
                                                       { "F", "2006" },
                                                       { "G", "2007" },
                                                       { "H", "2008" },
                                                       { "I", "2009" },
                                                       { "J", "2010" },
                                                       { "K", "2011" },
                                                       { "L", "2012" },
                                                       { "M", "2013" },
                                                       { "N", "2014" },
                                                       { "O", "2015" },
                                                       { "P", "2016" },
                                                       { "Q", "2017" },
                                                       { "R", "2018" },
                                                       { "S", "2019" },
                                                       { "T", "2020" },
                                                       { "U", "2021" },
                                                       { "V", "2022" },
                                                       { "W", "2023" },
                                                       { "X", "2024" },
                                                       { "Y", "2025" },
                                                       { "Z", "2026" }
                                                   };

            // The second character gives the month, A = 01 through L = 12.
            Dictionary<string, string> second = new Dictionary<string, string>
                                                    {
                                                        { "A", "01" },
                                                        { "B", "02" },
                                                        { "C", "03" },
                                                        { "D", "04" },
                                                        { "E", "05" },
                                                        { "F", "06" },
                                                        { "G", "07" },
                                                        { "H", "08" },
                                                        { "I", "09" },
                                                        { "J", "10" },
                                                        { "K", "11" },
                                                        { "L", "12" },
                                                    };

            string firstStr = "0000";

            // TryGetValue sets the out value to null on a miss, so the default has to be assigned
            // again. A null serial, or one shorter than two characters, throws.
            if (!first.TryGetValue(serialNumber.Substring(0, 1), out firstStr))
            {
                firstStr = "0000";
            }

            string secondStr = "00";
            if (!second.TryGetValue(serialNumber.Substring(1, 1), out secondStr))
            {
                secondStr = "00";
            }

            // For example "KC..." yields "2011/03", and an unknown letter yields "0000" or "00" in
            // its place.
            string productDate = firstStr + "/" + secondStr;

            return productDate;
        }
    }
}
