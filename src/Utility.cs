/*
 * Holds shared static state: the loaded book source, folder paths built from the startup folder,
 * and file paths that start empty. ExportBooksIntoPDF writes one PDF per book into a chosen folder
 * by calling ExportBookIntoPDF for each. That method first deletes any existing file of that name
 * and then adds each existing page image as a new PDF page. Errors are shown in message boxes, not
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevInfo.Lib.DI_LibBAL.DIBookBAL;
using DevInfo.Lib.DI_LibBAL.PDFGenerator;
using DevInfo.UC.DI_UCMessageBoxControl;

namespace diBook
{
    internal static class Utility
    {
        #region variables

        internal static DIBookSource DIBooksSource;

        internal static String ApplicationPath = Application.StartupPath;
        /// <summary>
        /// Every folder path derives from the startup folder; for a startup folder C:\App this
        /// becomes C:\App\di Book\diBooks.
        /// </summary>
        internal static String diBooksFolderPath = ApplicationPath + @"\di Book\diBooks";
        internal static String TempFolderPath = ApplicationPath + @"\di Book\temp";
        /// <summary>
        /// Static fields initialize in textual order, so this must stay below TempFolderPath or it
        /// would be built from null.
        /// </summary>
        internal static String TempDiBookPath = TempFolderPath + @"\TempDIBook";
        internal static String SrcDIBookPath = ApplicationPath + @"\di Book\diBookTemp";
        internal static String GraphicsFolderPath = ApplicationPath + @"\di Book\Graphics";

        /// <summary>
        /// These start empty; an empty LanguageFileNameWPath makes the export use a plain
        /// MessageBox instead of MessageBoxControl.
        /// </summary>
        internal static String AdaptationFileNameWPath = string.Empty;
        internal static String GalleryDBPath = string.Empty;
        internal static String LanguageFileNameWPath = string.Empty;
        #endregion

        #region Export methods

        /// <summary>
        /// Export di Books into PDF
        /// </summary>
        internal static void ExportBooksIntoPDF(String folderName, List<DIBookInfo> diBooks)
        {
            // Export books into PDF
            string pdfFileName = string.Empty;
            // Books whose folders share a final name map to the same PDF, so the later book
            // replaces the earlier one.
            foreach (DIBookInfo diBook in diBooks)
            {
                // The PDF takes the name of the book's own folder.
                pdfFileName = folderName + @"\" + Path.GetFileName(diBook.FolderPath) + ".pdf";
                ExportBookIntoPDF(pdfFileName, diBook);
            }
        }

        /// <summary>
        /// Export diBook into PDF
        /// </summary>
        internal static void ExportBookIntoPDF(String pdfFileName, DIBookInfo diBook)
        {
            PDFImporter pdfImporter = null;
            // Stays true when no old file exists; only a failed delete stops this book's export.
            bool isDeleted = true;
            try
            {
                // delete existing PDF
                if (File.Exists(pdfFileName))
                {
                    try
                    {
                        File.Delete(pdfFileName);
                    }
                    catch (Exception)
                    {
                        isDeleted = false;
                        if (string.IsNullOrEmpty(LanguageFileNameWPath))
                        {
                            MessageBox.Show("File in use", "diBook", MessageBoxButtons.OK);
                        }
                        else
                        {
                            MessageBoxControl.ShowMsg(DIMessage.Msg32_0, Msg_IconType.Error, Msg_ButtonType.OK);

                        }
                    }
                }

                if (isDeleted)
                {
                    // Created only once the old file is gone, and disposed in finally even if
                    // inserting a page throws.
                    pdfImporter = new PDFImporter(pdfFileName);

                    foreach (string strImageName in diBook.Pages.Values)
                    {
                        // Missing image files are skipped without a message, so a book with no
                        // existing images gets no pages inserted.
                        if (File.Exists(Path.Combine(diBook.FolderPath, strImageName)))
                        {
                            pdfImporter.InsertImageIntoNewPage(diBook.FolderPath + @"\" + strImageName);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Any other error is shown and swallowed, so ExportBooksIntoPDF carries on with
                // the next book.
                MessageBoxControl.ShowErrorMessage(exc);
            }
            finally
            {
                if (pdfImporter != null)
                {
                    pdfImporter.Dispose();
                }
            }
        }

        #endregion
    }
}
