using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DevInfo.Lib.DI_LibBAL.Utility;
using DevInfo.UC.DI_UCMessageBoxControl;
using diBook;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace diBook.Tests
{
    /// <summary>
    /// A program folder of its own for one test: the paths Utility holds point into it, the
    /// template book is laid in it, and the dialogs the program opens are answered in turn by the
    /// answers the test queues (an unexpected dialog is cancelled and fails the test).
    /// </summary>
    internal sealed class Shelf : IDisposable
    {
        internal static readonly string StubsPath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs"));

        internal readonly string AppPath = Path.Combine(Path.GetTempPath(), "dibook-test-" + Guid.NewGuid().ToString("N"));
        private readonly Queue<KeyValuePair<string, Action<Form>>> Answers = new Queue<KeyValuePair<string, Action<Form>>>();
        private readonly List<Form> Answered = new List<Form>();
        private readonly List<string> Unexpected = new List<string>();
        private readonly List<Timer> Timers = new List<Timer>();
        private ExceptionDispatchInfo Failure;

        internal Shelf()
        {
            Utility.ApplicationPath = AppPath;
            Utility.diBooksFolderPath = AppPath + @"\di Book\diBooks";
            Utility.TempFolderPath = AppPath + @"\di Book\temp";
            Utility.TempDiBookPath = Utility.TempFolderPath + @"\TempDIBook";
            Utility.SrcDIBookPath = AppPath + @"\di Book\diBookTemp";
            Utility.GraphicsFolderPath = AppPath + @"\di Book\Graphics";
            Utility.GalleryDBPath = Utility.LanguageFileNameWPath = MessageBoxControl.XmlLanguageFilePath = string.Empty;
            DICommon.ApplicationName = "di Book";
            foreach (string field in new[] { "LanguageStrings", "LanguageFileNameWPath", "_IsRTL" })
            {
                FieldInfo info = typeof(DILanguage).GetField(field, BindingFlags.NonPublic | BindingFlags.Static);
                info.SetValue(null, field == "_IsRTL" ? (object)false : field == "LanguageStrings" ? (object)new Dictionary<string, string>() : string.Empty);
            }

            Directory.CreateDirectory(Utility.TempFolderPath);
            DICommon.CopyCompleteDirectory(Utility.SrcDIBookPath, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "di Book", "diBookTemp"));
            Directory.CreateDirectory(Path.Combine(Utility.SrcDIBookPath, "pages"));

            this.AnswerOnThisThread();
        }

        /// <summary>
        /// Answers the dialogs of the calling thread's message loop too.
        /// </summary>
        internal void AnswerOnThisThread()
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += this.AnswerDialog;
            timer.Start();
            Timers.Add(timer);
        }

        internal string BookPath(string name)
        {
            return Path.GetFullPath(Path.Combine(Utility.diBooksFolderPath, name));
        }

        /// <summary>
        /// A book made by hand: one page per size, a null size being a page whose image is missing.
        /// </summary>
        internal string AddBook(string name, params Size?[] pageSizes)
        {
            string folder = BookPath(name);
            string xml = "<diBook>";

            for (int page = 1; page <= pageSizes.Length; page++)
            {
                xml += "<Page No=\"" + page + "\" File=\"pages//p" + page + ".jpg\" />";
                if (pageSizes[page - 1] != null)
                {
                    Image(Path.Combine(folder, "pages", "p" + page + ".jpg"), pageSizes[page - 1].Value);
                }
            }
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "diBook.xml"), xml + "</diBook>");
            return folder;
        }

        internal static string Image(string fileNameWPath, Size size)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(fileNameWPath));
            using (Bitmap image = new Bitmap(size.Width, size.Height))
            {
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    graphics.Clear(Color.SteelBlue);
                }
                image.Save(Path.GetFullPath(fileNameWPath), ImageFormat.Jpeg);
            }
            return fileNameWPath;
        }

        /// <summary>
        /// The stand-in gallery database with the galleries Family and Travel; its path is set as
        /// Program.Main sets it.
        /// </summary>
        internal string MakeGallery()
        {
            string gallery = Path.Combine(AppPath, "Gallery");
            Process script = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(StubsPath, "make_gallery_db.py") + "\" \"" +
                Path.Combine(gallery, "GalleryPresentation.mdb") + "\" \"" + Path.Combine(gallery, "Family") + "\" \"" + Path.Combine(gallery, "Travel") + "\"") { UseShellExecute = false });
            script.WaitForExit();
            Utility.GalleryDBPath = Path.Combine(gallery, "GalleryPresentation.mdb");
            return gallery;
        }

        /// <summary>
        /// Queues an answer for the next form of that type that the program shows.
        /// </summary>
        internal void Answer(string formTypeName, Action<Form> answer)
        {
            Answers.Enqueue(new KeyValuePair<string, Action<Form>>(formTypeName, answer));
        }

        /// <summary>
        /// Answers a file dialog with the file name, as a user typing it and pressing Save.
        /// </summary>
        internal void AnswerSaveAs(string fileName)
        {
            Answer("DialogForm", dialog =>
            {
                All(dialog).OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                All(dialog).OfType<Button>().First(button => button.Text == "Save").PerformClick();
            });
        }

        internal frmBooks ShowBooks()
        {
            frmBooks books = new frmBooks();
            books.Show();
            return books;
        }

        /// <summary>
        /// Opens the book in the page editor as a click on its cover does, runs work there and
        /// closes the editor.
        /// </summary>
        internal void Edit(frmBooks books, string name, Action<frmPages1> work)
        {
            Answer("frmPages1", editor => { work((frmPages1)editor); editor.Close(); });
            Click(Check(books, name).Parent.Controls.OfType<PictureBox>().Single());
        }

        internal static CheckBox Check(Control books, string name)
        {
            return All(books).OfType<CheckBox>().Single(box => box.Text == name);
        }

        internal static string[] Captions(Control books)
        {
            return All(books).OfType<CheckBox>().Select(box => box.Text).ToArray();
        }

        /// <summary>
        /// Puts the image on the editor's current page: added to its image tray, then picked there.
        /// </summary>
        internal static void PutImage(frmPages1 editor, string imageFileNameWPath)
        {
            Control tray = Field<Control>(editor, "imageTrayControl1");
            Call(tray, "AddImages", new object[] { new[] { imageFileNameWPath } });
            Click(All(tray).OfType<PictureBox>().Last());
        }

        internal static void SelectPage(frmPages1 editor, int pageNo)
        {
            Click(All(Field<Control>(editor, "imagePagesTrayControl1")).OfType<Label>().Single(page => page.Text == pageNo.ToString()));
        }

        internal static IEnumerable<Control> All(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in All(child))
                {
                    yield return grandChild;
                }
            }
        }

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        internal static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        internal static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private void AnswerDialog(object sender, EventArgs e)
        {
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Visible && !Answered.Contains(form) && (form.Modal || Answers.Count > 0 && Answers.Peek().Key == form.GetType().Name));

            if (top == null)
            {
                return;
            }
            Answered.Add(top);
            if (Answers.Count > 0 && Answers.Peek().Key == top.GetType().Name)
            {
                // Run from the message loop, not from this tick: Mono holds back the timer's
                // ticks while one runs, and an answer may open a dialog that needs them.
                Action<Form> answer = Answers.Dequeue().Value;
                top.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        answer(top);
                    }
                    catch (Exception failure)
                    {
                        Failure = Failure ?? ExceptionDispatchInfo.Capture(failure is TargetInvocationException ? failure.InnerException : failure);
                        top.Close();
                    }
                });
            }
            else
            {
                Unexpected.Add(top.GetType().Name + " '" + top.Text + "'");
                top.DialogResult = DialogResult.Cancel;
            }
        }

        public void Dispose()
        {
            Timers.ForEach(timer => timer.Dispose());
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Dispose();
            }
            try
            {
                Directory.Delete(AppPath, true);
            }
            catch (IOException)
            {
            }
            if (Failure != null)
            {
                Failure.Throw();
            }
            Assert.Empty(Unexpected);
            Assert.Empty(Answers);
        }
    }
}
