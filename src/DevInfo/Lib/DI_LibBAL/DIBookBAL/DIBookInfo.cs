using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml;

namespace DevInfo.Lib.DI_LibBAL.DIBookBAL
{
    /// <summary>
    /// One book: a folder holding the book file (diBook.xml) and a pages folder of page images.
    /// Pages maps each page number to its image's path relative to the book folder, such as
    /// "pages//cover.jpg"; page 1 is the cover.
    /// </summary>
    public class DIBookInfo
    {
        internal const string BookFileName = "diBook.xml";

        private string _FolderPath = string.Empty;
        private SortedDictionary<int, string> _Pages = new SortedDictionary<int, string>();

        public string FolderPath
        {
            get { return _FolderPath; }
            set { _FolderPath = value; }
        }

        public SortedDictionary<int, string> Pages
        {
            get { return _Pages; }
        }

        public string CoverPagePath
        {
            get { return _Pages.ContainsKey(1) ? _Pages[1] : string.Empty; }
        }

        /// <summary>
        /// The paper size saved in the book file, or the default 600 x 800 where none is saved.
        /// </summary>
        public Size GetPaperSize()
        {
            XmlElement book = this.ReadBookElement();

            if (book != null && book.HasAttribute("PaperWidth") && book.HasAttribute("PaperHeight"))
            {
                return new Size(int.Parse(book.GetAttribute("PaperWidth")), int.Parse(book.GetAttribute("PaperHeight")));
            }

            return new Size(diBook.Constants.DefaultPageWidth, diBook.Constants.DefaultPageHeight);
        }

        /// <summary>
        /// The pixel size saved for each page image, by page number; pages without an image are
        /// left out.
        /// </summary>
        public Dictionary<int, Size> GetPagesImageSize()
        {
            Dictionary<int, Size> sizes = new Dictionary<int, Size>();
            XmlElement book = this.ReadBookElement();

            if (book != null)
            {
                foreach (XmlElement page in book.SelectNodes("Page[@Width and @Height]"))
                {
                    sizes[int.Parse(page.GetAttribute("No"))] = new Size(int.Parse(page.GetAttribute("Width")), int.Parse(page.GetAttribute("Height")));
                }
            }

            return sizes;
        }

        internal string BookFileNameWPath
        {
            get { return Path.Combine(_FolderPath, BookFileName); }
        }

        internal XmlElement ReadBookElement()
        {
            if (!File.Exists(this.BookFileNameWPath))
            {
                return null;
            }

            XmlDocument bookFile = new XmlDocument();
            bookFile.Load(Path.GetFullPath(this.BookFileNameWPath));

            return bookFile.DocumentElement;
        }
    }
}
