/*
 * Runs the whole program against temporary book folders and checks the main window against them.
 * Each test makes a Shelf and adds books or a gallery. It then either starts Program.Main on its
 * own thread with RunProgram or shows the window with ShowBooks, and presses toolbar buttons.
 * Dialogs a press opens are handled by callbacks registered beforehand with Answer, keyed by form
 * name. Afterwards the test checks folders, captions, button states and gallery table rows.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevInfo.UC.DI_UCToolbarControl;
using Mono.Data.Sqlite;
using Xunit;

namespace diBook.Tests
{
    /// <summary>
    /// The main window, from the program's start: the shelf, settings and language, New, opening,
    /// deleting and saving books to a gallery.
    /// </summary>
    public class BooksWindowTests
    {
        /// <summary>
        /// Starts the program and blocks until its thread ends; look runs on the frmBooks window,
        /// which is closed once look returns.
        /// </summary>
        private static void RunProgram(Shelf shelf, System.Action<frmBooks> look)
        {
            // A thread of its own, as a process of its own: Mono frees the one-copy mutex's name
            // only when the thread that held it ends.
            Thread program = new Thread(() =>
            {
                shelf.AnswerOnThisThread();
                // Main is not public, so it is found by reflection; Invoke passes no arguments, so
                // Main must take none.
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            });

            // The window's checks are registered before the thread starts, so they are in place by
            // the time Main shows the window.
            shelf.Answer("frmBooks", window => { look((frmBooks)window); window.Close(); });
            // WinForms windows and common dialogs need a single-threaded apartment.
            program.SetApartmentState(ApartmentState.STA);
            program.Start();
            // Join makes the test wait for the program to finish before any check that follows
            // RunProgram.
            program.Join();
        }

        private static ToolBarButtons Toolbar(frmBooks books)
        {
            return Shelf.Field<ToolBarControl>(books, "toolBarControl1").Buttons;
        }

        [Fact]
        public void StartListsEveryBookByFolderNameEmptiesTheTempFolderAndSetsTheToolbar()
        {
            using (Shelf shelf = new Shelf())
            {
                shelf.AddBook("Alpha", new Size(40, 60));
                shelf.AddBook("Beta", new Size(60, 40));
                // This file is left in the temp folder before start, and the test expects the
                // program to delete it.
                string leftOver = Shelf.Image(Path.Combine(Utility.TempFolderPath, "left.jpg"), new Size(5, 5));

                RunProgram(shelf, books =>
                {
                    Assert.Equal(new[] { "Alpha", "Beta" }, Shelf.Captions(books));
                    Assert.Equal("New", Toolbar(books)[ButtonTypes.New].Text);
                    Assert.True(Toolbar(books)[ButtonTypes.New].Enabled);
                    Assert.True(Toolbar(books)[ButtonTypes.Delete].Enabled);
                    // With no gallery set up, Save is expected to start disabled; the next test
                    // enables it by adding a gallery.
                    Assert.False(Toolbar(books)[ButtonTypes.Save].Enabled);
                });

                Assert.False(File.Exists(leftOver));
            }
        }

        [Fact]
        public void SettingsFileGivesTheGalleryAndALanguageWhoseCaptionsAndDirectionTheWindowTakes()
        {
            using (Shelf shelf = new Shelf())
            {
                shelf.AddBook("Alpha", new Size(40, 60));
                shelf.MakeGallery();
                Directory.CreateDirectory(Path.Combine(shelf.AppPath, "Language"));
                // RTL set to true in this language file is what should switch the window to
                // right-to-left.
                File.WriteAllText(Path.Combine(shelf.AppPath, "Language", "Arabic.xml"),
                    "<Language RTL=\"true\"><String Key=\"NEW\">جديد</String></Language>");
                File.WriteAllText(Path.Combine(shelf.AppPath, "DIAdaptations.xml"),
                    "<DIAdaptations><GalleryDatabaseFolder>Gallery</GalleryDatabaseFolder><LanguageFile>Language/Arabic.xml</LanguageFile></DIAdaptations>");
                // GalleryDBPath is emptied so that the gallery can come only from the settings
                // file written above.
                Utility.GalleryDBPath = string.Empty;

                RunProgram(shelf, books =>
                {
                    Assert.Equal("جديد", Toolbar(books)[ButtonTypes.New].Text);
                    Assert.True(Toolbar(books)[ButtonTypes.Save].Enabled);
                    Assert.Equal(RightToLeft.Yes, books.RightToLeft);
                    // Right-to-left is expected to mirror the layout as well, leaving pictureBox1
                    // docked on the right.
                    Assert.Equal(DockStyle.Right, Shelf.Field<PictureBox>(books, "pictureBox1").Dock);
                });
            }
        }

        [Fact]
        public void NewOpensTheEditorOnACopyOfTheTemplateAndAnEmptyBookIsNotSaved()
        {
            using (Shelf shelf = new Shelf())
            {
                frmBooks books = shelf.ShowBooks();
                // Showing the window is expected to create the books folder even when there are no
                // books, and Delete starts disabled with nothing to delete.
                Assert.True(Directory.Exists(Utility.diBooksFolderPath));
                Assert.False(Toolbar(books)[ButtonTypes.Delete].Enabled);

                shelf.Answer("frmPages1", editor =>
                {
                    // The editor opens on the temp book path, not on a shelf folder, with the
                    // template's four pages.
                    Assert.Equal(Utility.TempDiBookPath, ((frmPages1)editor).SelectedDIBook.FolderPath);
                    Assert.Equal(4, ((frmPages1)editor).SelectedDIBook.Pages.Count);
                    editor.Close();
                });
                Toolbar(books)[ButtonTypes.New].PerformClick();

                // Closing without saving leaves the copy in the temp folder and adds no book
                // folder or caption.
                Assert.True(File.Exists(Path.Combine(Utility.TempDiBookPath, "diBook.xml")));
                Assert.Empty(Directory.GetDirectories(Utility.diBooksFolderPath));
                Assert.Empty(Shelf.Captions(books));
            }
        }

        [Fact]
        public void ClickingACoverOpensThatBookAndItsSaveAsCopyJoinsTheShelf()
        {
            using (Shelf shelf = new Shelf())
            {
                shelf.AddBook("Alpha", new Size(40, 60));
                frmBooks books = shelf.ShowBooks();

                shelf.Edit(books, "Alpha", editor =>
                {
                    Assert.Equal("di Book-Alpha", editor.Text);
                    // Copy is set up as the save-as name before the click that uses it.
                    shelf.AnswerSaveAs("Copy");
                    // The private handler is called by name, with the editor as sender.
                    Shelf.Call(editor, "lblSaveAs_Click", editor, System.EventArgs.Empty);
                    Assert.True(editor.IsSaveAsClicked);
                });

                // The copy is expected to be a full book folder with its pages, listed on the
                // shelf after Alpha.
                Assert.True(File.Exists(Path.Combine(shelf.BookPath("Copy"), "pages", "p1.jpg")));
                Assert.Equal(new[] { "Alpha", "Copy" }, Shelf.Captions(books));
            }
        }

        [Fact]
        public void DeleteAsksFirstAndRemovesOnlyOnOK()
        {
            using (Shelf shelf = new Shelf())
            {
                shelf.AddBook("Alpha", new Size(40, 60));
                shelf.AddBook("Beta", new Size(40, 60));
                frmBooks books = shelf.ShowBooks();
                Shelf.Check(books, "Alpha").Checked = true;

                // Each confirmation is answered before the press that opens it. The first, a box
                // titled diBook, is answered Cancel, which must leave Alpha in place.
                shelf.Answer("MessageBoxForm", box => { Assert.Equal("diBook", box.Text); box.DialogResult = DialogResult.Cancel; });
                Toolbar(books)[ButtonTypes.Delete].PerformClick();
                Assert.True(Directory.Exists(shelf.BookPath("Alpha")));

                // The second confirmation is answered OK, which removes the checked book's folder
                // and its caption.
                shelf.Answer("MessageBoxForm", box => box.DialogResult = DialogResult.OK);
                Toolbar(books)[ButtonTypes.Delete].PerformClick();

                Assert.False(Directory.Exists(shelf.BookPath("Alpha")));
                Assert.Equal(new[] { "Beta" }, Shelf.Captions(books));
                // Delete stays enabled while a book remains.
                Assert.True(Toolbar(books)[ButtonTypes.Delete].Enabled);
            }
        }

        private static long GalleryRows()
        {
            // Counts the rows of the GalleryBook table; SQLite returns COUNT(*) as a 64-bit
            // integer, hence the cast to long.
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + Utility.GalleryDBPath))
            using (SqliteCommand command = new SqliteCommand("SELECT COUNT(*) FROM GalleryBook", connection))
            {
                connection.Open();
                return (long)command.ExecuteScalar();
            }
        }

        [Fact]
        public void SaveCopiesTheCheckedBooksIntoThePickedGallery()
        {
            using (Shelf shelf = new Shelf())
            {
                string gallery = shelf.MakeGallery();
                shelf.AddBook("Alpha", new Size(40, 60));
                shelf.AddBook("Beta", new Size(40, 60));
                frmBooks books = shelf.ShowBooks();
                Assert.True(Toolbar(books)[ButtonTypes.Save].Enabled);
                Shelf.Check(books, "Alpha").Checked = Shelf.Check(books, "Beta").Checked = true;

                shelf.Answer("frmSelectGalleryPath", dialog =>
                {
                    // The dialog lists two galleries; the one whose text ends in Travel is picked
                    // and confirmed with the &OK button.
                    ListView galleries = Shelf.All(dialog).OfType<ListView>().Single();
                    Assert.Equal(2, galleries.Items.Count);
                    galleries.Items.Cast<ListViewItem>().Single(item => item.Text.EndsWith("Travel")).Selected = true;
                    Shelf.All(dialog).OfType<Button>().Single(button => button.Text == "&OK").PerformClick();
                });
                Toolbar(books)[ButtonTypes.Save].PerformClick();

                // Each checked book is expected to be copied under the picked gallery's folder,
                // with one GalleryBook row per book: two books give two rows.
                Assert.True(File.Exists(Path.Combine(gallery, "Travel", "Alpha", "pages", "p1.jpg")));
                Assert.True(File.Exists(Path.Combine(gallery, "Travel", "Beta", "diBook.xml")));
                Assert.Equal(2, GalleryRows());
            }
        }

        [Fact]
        public void GalleryDialogOKWithNoPickSaysSoAndStaysOpenAndCancelAddsNothing()
        {
            using (Shelf shelf = new Shelf())
            {
                string gallery = shelf.MakeGallery();
                shelf.AddBook("Alpha", new Size(40, 60));
                frmBooks books = shelf.ShowBooks();
                Shelf.Check(books, "Alpha").Checked = true;

                shelf.Answer("frmSelectGalleryPath", dialog =>
                {
                    // OK with nothing picked must leave the dialog open; the message this raises
                    // is answered by the MessageBoxForm handler registered below, before Save is
                    // pressed.
                    Shelf.All(dialog).OfType<Button>().Single(button => button.Text == "&OK").PerformClick();
                    Assert.True(dialog.Visible);
                    Shelf.All(dialog).OfType<Button>().Single(button => button.Text == "&Cancel").PerformClick();
                });
                shelf.Answer("MessageBoxForm", box => box.DialogResult = DialogResult.OK);
                Toolbar(books)[ButtonTypes.Save].PerformClick();

                // After Cancel, the Travel folder stays empty and the table has no rows.
                Assert.Empty(Directory.GetDirectories(Path.Combine(gallery, "Travel")));
                Assert.Equal(0, GalleryRows());
            }
        }
    }
}
