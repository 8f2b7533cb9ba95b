/*
 * Finds the books under a folder, reads each book file into page numbers and image paths, and
 * writes a book's file back along with a Default.html preview. The constructor fills the book map
 * once through GetNewDIBook, so later changes on disk are not seen. SaveDIBook writes the XML and
 * builds the HTML in the same loop over the pages. Both therefore follow page numbers in ascending
 * order. The HTML file is written only after the XML writer has closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace DevInfo.Lib.DI_LibBAL.DIBookBAL
{
    /// <summary>
    /// The books of one folder: every subfolder holding a book file, keyed by the folder's full
    /// path (the form Directory.GetParent(...).FullName gives). Also reads a single book and
    /// writes a book's file and its Default.html preview.
    /// </summary>
    public class DIBookSource
    {
        private Dictionary<string, DIBookInfo> _DIBooks = new Dictionary<string, DIBookInfo>();

        public DIBookSource(string diBooksFolderPath)
        {
            // A missing folder gives no books rather than an exception.
            string[] folders = Directory.Exists(diBooksFolderPath) ? Directory.GetDirectories(diBooksFolderPath) : new string[0];

            // Sorting with a comparer that ignores case fixes the order in which books are read.
            Array.Sort(folders, StringComparer.OrdinalIgnoreCase);
            foreach (string folder in folders)
            {
                string bookFolder = Path.GetFullPath(folder);

                // Subfolders without diBook.xml are skipped.
                if (File.Exists(Path.Combine(bookFolder, DIBookInfo.BookFileName)))
                {
                    _DIBooks.Add(bookFolder, this.GetNewDIBook(bookFolder));
                }
            }
        }

        public Dictionary<string, DIBookInfo> DIBooks
        {
            get { return _DIBooks; }
        }

        /// <summary>
        /// Each book folder with the full path of its cover image.
        /// </summary>
        public Dictionary<string, string> GetCoverPages()
        {
            Dictionary<string, string> coverPages = new Dictionary<string, string>();

            foreach (KeyValuePair<string, DIBookInfo> book in _DIBooks)
            {
                // A book with no page 1 has an empty CoverPagePath, and Path.Combine with an empty
                // part returns the folder itself, so that book's entry is its own folder's full
                // path.
                coverPages.Add(book.Key, Path.GetFullPath(Path.Combine(book.Key, book.Value.CoverPagePath)));
            }

            return coverPages;
        }

        /// <summary>
        /// Reads the book in folderPath; its FolderPath stays as given.
        /// </summary>
        public DIBookInfo GetNewDIBook(string folderPath)
        {
            DIBookInfo book = new DIBookInfo();
            book.FolderPath = folderPath;

            // With no book file, the book is returned with no pages.
            XmlElement bookElement = book.ReadBookElement();
            if (bookElement != null)
            {
                foreach (XmlElement page in bookElement.SelectNodes("Page"))
                {
                    // Pages is sorted, so pages come out by number whatever their order in the
                    // file; a repeated No keeps the last File, and a No that is not an integer
                    // makes int.Parse throw.
                    book.Pages[int.Parse(page.GetAttribute("No"))] = page.GetAttribute("File");
                }
            }

            return book;
        }

        /// <summary>
        /// Writes the book file (its pages in order, the paper size and each page image's pixel
        /// size) and Default.html, a page showing the page images in order at the paper size.
        /// </summary>
        public void SaveDIBook(DIBookInfo diBook, Size paperSize)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            StringBuilder html = new StringBuilder();

            html.Append("<!DOCTYPE html>\n<html>\n<head>\n<meta charset=\"utf-8\">\n<title>")
                .Append(WebUtility.HtmlEncode(new DirectoryInfo(diBook.FolderPath).Name)).Append("</title>\n<style>\n")
                .Append("body { background: #ddd; }\n")
                .AppendFormat(".page {{ width: {0}px; height: {1}px; margin: 10px auto; background: #fff; display: flex; align-items: center; justify-content: center; }}\n", paperSize.Width, paperSize.Height)
                .Append(".page img { max-width: 100%; max-height: 100%; }\n</style>\n</head>\n<body>\n");

            // The writer overwrites diBook.xml; if anything throws inside this block, Default.html
            // is not written.
            using (XmlWriter writer = XmlWriter.Create(Path.GetFullPath(diBook.BookFileNameWPath), settings))
            {
                writer.WriteStartElement("diBook");
                writer.WriteAttributeString("PaperWidth", paperSize.Width.ToString());
                writer.WriteAttributeString("PaperHeight", paperSize.Height.ToString());

                foreach (KeyValuePair<int, string> page in diBook.Pages)
                {
                    writer.WriteStartElement("Page");
                    writer.WriteAttributeString("No", page.Key.ToString());
                    writer.WriteAttributeString("File", page.Value);
                    html.Append("<div class=\"page\">");

                    // The page image is opened only to read its pixel size and is disposed right
                    // after.
                    using (Image image = DevInfo.Lib.DI_LibBAL.Utility.DICommon.ReadImage(Path.Combine(diBook.FolderPath, page.Value)))
                    {
                        // A page whose image is missing or unreadable keeps its Page element
                        // without Width and Height, which GetPagesImageSize then skips, and gets
                        // an empty div in the HTML.
                        if (image != null)
                        {
                            writer.WriteAttributeString("Width", image.Width.ToString());
                            writer.WriteAttributeString("Height", image.Height.ToString());
                            html.AppendFormat("<img src=\"{0}\" alt=\"{1}\">", WebUtility.HtmlEncode(ToUrl(page.Value)), page.Key);
                        }
                    }

                    html.Append("</div>\n");
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            }

            html.Append("</body>\n</html>\n");
            File.WriteAllText(Path.GetFullPath(Path.Combine(diBook.FolderPath, "Default.html")), html.ToString());
        }

        // "pages//My Photo.jpg" becomes "pages/My%20Photo.jpg".
        private static string ToUrl(string relativePath)
        {
            List<string> parts = new List<string>();

            // Both separators split, and the empty pieces from doubled or leading slashes are
            // dropped, so "pages\\a b.jpg" also gives "pages/a%20b.jpg".
            foreach (string part in relativePath.Split(new char[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries))
            {
                parts.Add(Uri.EscapeDataString(part));
            }

            return string.Join("/", parts.ToArray());
        }
    }
}
