using System;
using System.Drawing;
using System.IO;

namespace DevInfo.Lib.DI_LibBAL.Utility
{
    /// <summary>
    /// The program's name and folder, set once at start, and the file and image helpers the forms
    /// and controls share.
    /// </summary>
    public static class DICommon
    {
        public static string ApplicationName = string.Empty;
        public static string Applicationpath = string.Empty;

        /// <summary>
        /// Copies every file and subfolder of sourceFolder into targetFolder; a file of the same
        /// name in the target is overwritten.
        /// </summary>
        public static void CopyCompleteDirectory(string targetFolder, string sourceFolder)
        {
            Directory.CreateDirectory(targetFolder);

            foreach (string file in Directory.GetFiles(sourceFolder))
            {
                File.Copy(file, Path.Combine(targetFolder, Path.GetFileName(file)), true);
            }

            foreach (string folder in Directory.GetDirectories(sourceFolder))
            {
                CopyCompleteDirectory(Path.Combine(targetFolder, Path.GetFileName(folder)), folder);
            }
        }

        /// <summary>
        /// Reads an image file into memory, so the file stays free to be deleted or replaced.
        /// Returns null when the file is not there or is not an image.
        /// </summary>
        internal static Image ReadImage(string imageFileNameWPath)
        {
            try
            {
                // Image.FromFile is not mapped by MONO_IOMAP, so the path is made whole first.
                using (FileStream stream = File.OpenRead(Path.GetFullPath(imageFileNameWPath)))
                using (Image image = Image.FromStream(stream))
                {
                    return new Bitmap(image);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The largest size of imageSize's proportions that fits within maxSize; an image that
        /// already fits keeps its size.
        /// </summary>
        internal static Size FitSize(Size imageSize, Size maxSize)
        {
            if (imageSize.Width <= 0 || imageSize.Height <= 0)
            {
                return Size.Empty;
            }

            double scale = Math.Min(1.0, Math.Min((double)maxSize.Width / imageSize.Width, (double)maxSize.Height / imageSize.Height));

            return new Size(Math.Max(1, (int)(imageSize.Width * scale)), Math.Max(1, (int)(imageSize.Height * scale)));
        }

        /// <summary>
        /// A copy of the image file fitted within maxSize, or null when there is no image.
        /// </summary>
        internal static Image ReadThumbnail(string imageFileNameWPath, Size maxSize)
        {
            using (Image image = ReadImage(imageFileNameWPath))
            {
                return image == null ? null : new Bitmap(image, FitSize(image.Size, maxSize));
            }
        }
    }
}
