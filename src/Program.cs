/*
 * Starts the book application as a single instance: a named mutex stops a second copy, then
 * startup fills shared static path settings, loads the language file, makes sure the temp folder
 * exists and runs the main form. Each setting is made before the form opens.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using DevInfo.Lib.DI_LibBAL.Utility;

namespace diBook
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            bool isNotRunning = true;
            // The out flag is true only when this call creates the named mutex, so a second copy
            // finds it false and exits without a window.
            Mutex m = new Mutex(true, "diBook", out isNotRunning);
            try
            {
                if (isNotRunning)
                {


                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);

                    //Set the paths and try only if the path is there
                    Utility.AdaptationFileNameWPath = Utility.ApplicationPath + "\\DIAdaptations.xml";
                    DICommon.ApplicationName = "di Book";
                    DICommon.Applicationpath = Utility.ApplicationPath;

                    // Gallery and language paths come from the adaptation file, so without it the
                    // language step below may be skipped.
                    if (File.Exists(Utility.AdaptationFileNameWPath))
                    {
                        Utility.GalleryDBPath = SubApplicationInfo.GetGalleryDatabaseFileNameWPath(DICommon.Applicationpath);
                        Utility.LanguageFileNameWPath = SubApplicationInfo.GetLanguageFilePath(DICommon.Applicationpath);
                    }

                    
                    //Open the XML Language file
                    if (!string.IsNullOrEmpty(Utility.LanguageFileNameWPath))
                    {
                        DevInfo.UC.DI_UCMessageBoxControl.MessageBoxControl.XmlLanguageFilePath = Utility.LanguageFileNameWPath;
                        DILanguage.GetLanguageFile();
                        DILanguage.Open(Utility.LanguageFileNameWPath);
                    }

                    //Create a temp folder where all the images and files will be saved
                    if (!Directory.Exists(Utility.TempFolderPath))
                    {
                        Directory.CreateDirectory(Utility.TempFolderPath);
                    }

                    // Run blocks until the form closes, keeping the mutex held for the whole
                    // session.
                    Application.Run(new frmBooks());
                }

            }
            finally
            {
                if (m != null) m.Dispose();//--To avoid GC
            }

           
            

        }
    }
}
