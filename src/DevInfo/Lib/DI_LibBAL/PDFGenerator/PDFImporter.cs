using System;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace DevInfo.Lib.DI_LibBAL.PDFGenerator
{
    /// <summary>
    /// Builds a PDF of images, one page each at the image's size, and writes it to the file named
    /// at the start when disposed.
    /// </summary>
    public class PDFImporter : IDisposable
    {
        private PdfDocument Document = new PdfDocument();
        private string PDFFileName;

        public PDFImporter(string pdfFileName)
        {
            this.PDFFileName = pdfFileName;
        }

        public void InsertImageIntoNewPage(string imageFileNameWPath)
        {
            using (XImage image = XImage.FromFile(Path.GetFullPath(imageFileNameWPath)))
            {
                PdfPage page = this.Document.AddPage();
                page.Width = XUnit.FromPoint(image.PointWidth);
                page.Height = XUnit.FromPoint(image.PointHeight);

                using (XGraphics graphics = XGraphics.FromPdfPage(page))
                {
                    graphics.DrawImage(image, 0, 0, image.PointWidth, image.PointHeight);
                }
            }
        }

        /// <summary>
        /// Writes and closes the file; a PDF without pages is not written.
        /// </summary>
        public void Dispose()
        {
            if (this.Document.PageCount > 0)
            {
                this.Document.Save(Path.GetFullPath(this.PDFFileName));
            }
            this.Document.Dispose();
        }
    }
}
