/*
 * Drives the page editor, frmPages1, through Shelf. Each test builds a throwaway program folder,
 * lays out a book by hand and shows frmBooks. Shelf.Edit then queues an answer that runs the test
 * body once the editor appears, and closes the editor afterwards. Private handlers and fields are
 * reached by reflection through Shelf.Call and Shelf.Field, so renaming them in the form breaks
 * these tests only at run time. A failed assertion inside an answer is captured by Shelf and
 * rethrown from Dispose, which also fails the test on any dialog nobody answered or any answer
 * left unused.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevInfo.UC.DI_UCDIImageEditor;
using DevInfo.UC.DI_UCToolbarControl;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Xunit;

namespace diBook.Tests
{
    /// <summary>
    /// The page editor as the main window opens it: page setup, pages, filling a page, preview,
    /// saving and export to PDF.
    /// </summary>
    public class PageEditorTests
    {
        /// <summary>
        /// Shared by all tests and written once into the temp folder, outside any Shelf folder, so
        /// Shelf.Dispose never deletes it; its 300x200 size is what saved books are checked
        /// against.
        /// </summary>
        private static readonly string Photo = Shelf.Image(Path.Combine(Path.GetTempPath(), "dibook-test-photo.jpg"), new Size(300, 200));

        [Fact]
        public void PaperSizesComeFromThePrinterAndTheCustomSizeTakesDigitsUpTo600By800AndSizesTheForm()
        {
            using (Shelf shelf = new Shelf())
            {
                // One page, 40x60, and no paper attributes in the XML.
                shelf.AddBook("Alpha", new Size(40, 60));
                frmBooks books = shelf.ShowBooks();

                shelf.Edit(books, "Alpha", editor =>
                {
                    ComboBox paper = Shelf.Field<ComboBox>(editor, "cmbPageSize");
                    PaperSize[] sizes = paper.Items.Cast<PaperSize>().ToArray();
                    TextBox width = Shelf.Field<TextBox>(editor, "txtWidth");
                    TextBox height = Shelf.Field<TextBox>(editor, "txtHeight");
                    KeyPressEventArgs letter = new KeyPressEventArgs('a');

                    Assert.Contains(sizes, size => size.Kind == PaperKind.Letter);
                    // Every item but the last must be a printer kind; the last is the custom size.
                    Assert.All(sizes.Take(sizes.Length - 1), size => Assert.Contains(size.Kind, new[] { PaperKind.Letter, PaperKind.A3, PaperKind.A4, PaperKind.A5 }));
                    // A book without paper attributes opens on the custom size, which starts at
                    // 600x800.
                    Assert.Same(sizes.Last(), paper.SelectedItem);
                    Assert.Equal(new Size(600, 800), new Size(sizes.Last().Width, sizes.Last().Height));
                    Assert.True(width.Enabled);

                    // A letter must be marked Handled so the text box never receives it.
                    Shelf.Call(editor, "txtWidthHeight_KeyPress", width, letter);
                    Assert.True(letter.Handled);
                    // Taken before the custom size shrinks, so the form's change in width can be
                    // measured.
                    int fullWidth = editor.Width;
                    width.Text = "750";
                    // 750 is over the 600 limit, so leaving the box clamps it back to 600.
                    Shelf.Call(editor, "txtWidth_Leave", width, EventArgs.Empty);
                    Assert.Equal("600", width.Text);
                    width.Text = "500";
                    height.Text = "700";
                    Shelf.Call(editor, "txtHeight_Leave", height, EventArgs.Empty);
                    Assert.Equal(new Size(500, 700), Shelf.Field<DIImageEditorControl>(editor, "diImageEditorControl1").MaxImageSize);
                    // Width going from 600 to 500 narrows the form by the same 100.
                    Assert.Equal(fullWidth - 100, editor.Width);

                    // Picking a printer size turns the custom boxes off.
                    paper.SelectedIndex = 0;
                    Assert.False(width.Enabled);
                });

                // Closing saved the book with its paper, which it opens with again.
                shelf.Edit(books, "Alpha", editor => Assert.Equal(0, Shelf.Field<ComboBox>(editor, "cmbPageSize").SelectedIndex));
            }
        }

        [Fact]
        public void AddAppendsAPageAndDeleteRemovesTheSelectedOneAndMovesTheRestUp()
        {
            using (Shelf shelf = new Shelf())
            {
                // Three pages, each with an image named p1 to p3.
                shelf.AddBook("Alpha", new Size(40, 60), new Size(60, 40), new Size(50, 50));
                frmBooks books = shelf.ShowBooks();

                shelf.Edit(books, "Alpha", editor =>
                {
                    DIImageEditorControl page = Shelf.Field<DIImageEditorControl>(editor, "diImageEditorControl1");

                    // Page 2 is selected first to show that Add appends after the last page
                    // whatever is selected: 3 pages give page 4, named page4 rather than p4.
                    Shelf.SelectPage(editor, 2);
                    Assert.Equal(2, page.PageNo);
                    Shelf.Click(Shelf.Field<PictureBox>(editor, "picBoxAdd"));
                    Assert.Equal(4, page.PageNo);
                    Assert.Equal("pages//page4.jpg", editor.SelectedDIBook.Pages[4]);

                    Shelf.SelectPage(editor, 2);
                    Shelf.Click(Shelf.Field<PictureBox>(editor, "picBoxDelete"));
                    // Deleting page 2 drops p2, p3 moves up to slot 2, and the tray labels are
                    // renumbered 1 to 3.
                    Assert.Equal(new[] { "pages//p1.jpg", "pages//p3.jpg", "pages//page4.jpg" }, editor.SelectedDIBook.Pages.Values);
                    Assert.Equal(new[] { "1", "2", "3" }, Shelf.All(Shelf.Field<Control>(editor, "imagePagesTrayControl1")).OfType<Label>().Select(label => label.Text));
                    // The editor stays on page 2, which now holds p3.
                    Assert.Equal(2, page.PageNo);
                });
            }
        }

        [Fact]
        public void AnImagePutOnAPageIsCopiedIntoTheBookWhenThePageIsLeftAndClosingSavesTheBook()
        {
            using (Shelf shelf = new Shelf())
            {
                // The null size lists page 2 in the XML with no image file behind it.
                string alpha = shelf.AddBook("Alpha", new Size(40, 60), null);
                frmBooks books = shelf.ShowBooks();
                string pageFile = null;

                shelf.Edit(books, "Alpha", editor =>
                {
                    Shelf.SelectPage(editor, 2);
                    Shelf.PutImage(editor, Photo);
                    // Leaving page 2 is what copies the photo into the book's pages folder.
                    Shelf.SelectPage(editor, 1);

                    pageFile = editor.SelectedDIBook.Pages[2];
                    Assert.StartsWith("pages//", pageFile);
                    Assert.True(File.Exists(Path.Combine(alpha, pageFile)));
                    // Page 2's tray label gets a thumbnail once its image is copied.
                    Assert.NotNull(Shelf.All(Shelf.Field<Control>(editor, "imagePagesTrayControl1")).OfType<Label>().Single(label => label.Text == "2").Image);
                });

                // Read after Edit has closed the editor, so this is the XML written on closing; it
                // records the photo's 300x200.
                Assert.Contains("File=\"" + pageFile + "\" Width=\"300\" Height=\"200\"", File.ReadAllText(Path.Combine(alpha, "diBook.xml")));
            }
        }

        [Fact]
        public void AnImagePutOnAPageOfABookOnPrinterPaperIsCopiedIntoTheBookWhenThePageIsLeft()
        {
            using (Shelf shelf = new Shelf())
            {
                string alpha = shelf.AddBook("Alpha", new Size(40, 60), new Size(60, 40));
                string xml = Path.Combine(alpha, "diBook.xml");
                // Paper attributes are added by hand so that the editor opens on a printer paper,
                // Letter, instead of the custom size.
                File.WriteAllText(xml, File.ReadAllText(xml).Replace("<diBook>", "<diBook PaperWidth=\"850\" PaperHeight=\"1100\">"));
                frmBooks books = shelf.ShowBooks();

                shelf.Edit(books, "Alpha", editor =>
                {
                    Assert.Equal(PaperKind.Letter, ((PaperSize)Shelf.Field<ComboBox>(editor, "cmbPageSize").SelectedItem).Kind);
                    // No page is selected, so the photo goes on page 1, the page shown on opening.
                    Shelf.PutImage(editor, Photo);
                    Shelf.SelectPage(editor, 2);

                    // Page 1 must now point at the copied file, not the original p1.jpg.
                    Assert.NotEqual("pages//p1.jpg", editor.SelectedDIBook.Pages[1]);
                    Assert.True(File.Exists(Path.Combine(alpha, editor.SelectedDIBook.Pages[1])));
                });
            }
        }

        [Fact]
        public void PreviewWritesThePagesInOrderAndHandsTheirPageToTheBrowser()
        {
            using (Shelf shelf = new Shelf())
            {
                string alpha = shelf.AddBook("Alpha", new Size(40, 60), null);
                string opened = Path.Combine(shelf.AppPath, "opened.txt");
                string path = Environment.GetEnvironmentVariable("PATH");
                // The script stands in for the browser launcher and writes the path it was given
                // into opened.txt.
                File.WriteAllText(Path.Combine(shelf.AppPath, "xdg-open"), "#!/bin/sh\necho \"$1\" > \"" + opened + "\"\n");
                Process.Start("chmod", "+x \"" + Path.Combine(shelf.AppPath, "xdg-open") + "\"").WaitForExit();
                // AppPath goes first on PATH so this script is found before any real xdg-open.
                Environment.SetEnvironmentVariable("PATH", shelf.AppPath + ":" + path);
                frmBooks books = shelf.ShowBooks();

                try
                {
                    shelf.Edit(books, "Alpha", editor =>
                    {
                        Shelf.SelectPage(editor, 2);
                        Shelf.PutImage(editor, Photo);
                        Shelf.Call(editor, "lblPreview_Click", editor, EventArgs.Empty);
                    });
                }
                finally
                {
                    // PATH is process-wide, so it is restored even when Edit throws.
                    Environment.SetEnvironmentVariable("PATH", path);
                }

                string html = File.ReadAllText(Path.Combine(alpha, "Default.html"));
                // Two img tags, one per page; splitting on "<img" gives one more piece than there
                // are tags.
                Assert.Equal(2, html.Split(new[] { "<img" }, StringSplitOptions.None).Length - 1);
                // Page 1 must come before page 2, whose copied file name begins with page2_.
                Assert.True(html.IndexOf("pages/p1.jpg") < html.IndexOf("pages/page2_"));
                // The script runs in its own process; this polls for at most 50 × 100 ms, which is
                // 5 seconds.
                for (int wait = 0; wait < 50 && !File.Exists(opened); wait++)
                {
                    Thread.Sleep(100);
                }
                Assert.Equal(Path.Combine(alpha, "Default.html"), File.ReadAllText(opened).Trim());
            }
        }

        [Fact]
        public void SavingANewBookAsksForANameAndCopiesItToTheShelf()
        {
            using (Shelf shelf = new Shelf())
            {
                frmBooks books = shelf.ShowBooks();

                // Answers are taken in order: the editor opened by New first, then the DialogForm
                // that its Save opens.
                shelf.Answer("frmPages1", editor =>
                {
                    Shelf.PutImage((frmPages1)editor, Photo);
                    Shelf.Call(editor, "lblSave_Click", editor, EventArgs.Empty);
                });
                shelf.AnswerSaveAs("Trip");
                // The click sets off the editor and the save dialog, both answered by Shelf's
                // timer.
                Shelf.Field<ToolBarControl>(books, "toolBarControl1").Buttons[ButtonTypes.New].PerformClick();

                Assert.Contains("Width=\"300\"", File.ReadAllText(Path.Combine(shelf.BookPath("Trip"), "diBook.xml")));
                // The pages folder holds only the one photo.
                Assert.Single(Directory.GetFiles(Path.Combine(shelf.BookPath("Trip"), "pages")));
                // The shelf now lists Trip as its only book.
                Assert.Equal(new[] { "Trip" }, Shelf.Captions(books));
            }
        }

        /// <summary>
        /// Width-to-height ratio of each PDF page, so the check does not depend on the scale from
        /// pixels to points.
        /// </summary>
        private static double[] PageShapes(string pdfFileName)
        {
            using (PdfDocument pdf = PdfReader.Open(pdfFileName, PdfDocumentOpenMode.Import))
            {
                return pdf.Pages.Cast<PdfPage>().Select(page => page.Width.Point / page.Height.Point).ToArray();
            }
        }

        [Fact]
        public void SaveAsWithAPdfNameWritesOnePagePerImageInPageOrder()
        {
            using (Shelf shelf = new Shelf())
            {
                shelf.AddBook("Alpha", new Size(400, 300), new Size(300, 500));
                string pdf = Path.Combine(shelf.AppPath, "trip.pdf");
                frmBooks books = shelf.ShowBooks();

                shelf.Edit(books, "Alpha", editor =>
                {
                    shelf.AnswerSaveAs(pdf);
                    Shelf.Call(editor, "lblSaveAs_Click", editor, EventArgs.Empty);
                });

                // 400x300 gives 1.333 and 300x500 gives 0.6, in page order.
                Assert.Equal(new[] { 400 / 300.0, 300 / 500.0 }, PageShapes(pdf), new DoubleTolerance());
            }
        }

        [Fact]
        public void BatchExportNamesEachPdfAfterItsBookAndSkipsAPageWhoseImageIsMissing()
        {
            using (Shelf shelf = new Shelf())
            {
                // Page 2 has no image, so the PDF should have two pages, from p1 and p3.
                shelf.AddBook("Alpha", new Size(400, 300), null, new Size(300, 500));

                // Exports every book read from diBooksFolderPath into AppPath, each PDF named
                // after its book.
                Utility.ExportBooksIntoPDF(shelf.AppPath, new DevInfo.Lib.DI_LibBAL.DIBookBAL.DIBookSource(Utility.diBooksFolderPath).DIBooks.Values.ToList());

                Assert.Equal(new[] { 400 / 300.0, 300 / 500.0 }, PageShapes(Path.Combine(shelf.AppPath, "Alpha.pdf")), new DoubleTolerance());
            }
        }

        /// <summary>
        /// Treats ratios within 0.01 as equal; GetHashCode returns a constant so that values
        /// counted equal always share a hash.
        /// </summary>
        private class DoubleTolerance : System.Collections.Generic.IEqualityComparer<double>
        {
            public bool Equals(double x, double y)
            {
                return Math.Abs(x - y) < 0.01;
            }

            public int GetHashCode(double value)
            {
                return 0;
            }
        }
    }
}
