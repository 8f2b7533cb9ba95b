/*
 * Copies a book folder into a gallery folder, then records it in the gallery database under the
 * gallery whose stored folder matches. The copy comes first and is not undone if the insert fails.
 */
using System.IO;
using DevInfo.Lib.DI_LibBAL.Utility;
using Mono.Data.Sqlite;

namespace DevInfo.Lib.DI_LibBAL.UI.Presentations.Gallery.Search.DBBuild
{
    /// <summary>
    /// Adds books to the galleries of the gallery database.
    /// </summary>
    public class GalleryDBBuild
    {
        private string GalleryDBPath;

        public GalleryDBBuild(string galleryDBPath)
        {
            this.GalleryDBPath = galleryDBPath;
        }

        /// <summary>
        /// Copies the book folder into the gallery folder and adds a row for it, under that
        /// gallery, to the database.
        /// </summary>
        public void AddDIBookToGallery(string diBookFolderPath, string galleryFolderPath)
        {
            string bookName = new DirectoryInfo(diBookFolderPath).Name;
            string targetFolder = Path.Combine(galleryFolderPath, bookName);

            // Copying into an existing book folder of the same name overwrites its files that have
            // the same names.
            DICommon.CopyCompleteDirectory(targetFolder, diBookFolderPath);

            using (SqliteConnection connection = new SqliteConnection(ConnectionString(this.GalleryDBPath)))
            using (SqliteCommand command = connection.CreateCommand())
            {
                connection.Open();
                // INSERT ... SELECT adds a row only when a Gallery row has exactly this
                // GalleryFolder; with none, nothing is inserted and no error is raised, and with
                // several, one row is added per match.
                command.CommandText = "INSERT INTO GalleryBook (GalleryID, BookName, BookFolder) " +
                    "SELECT GalleryID, @BookName, @BookFolder FROM Gallery WHERE GalleryFolder = @GalleryFolder";
                command.Parameters.AddWithValue("@BookName", bookName);
                command.Parameters.AddWithValue("@BookFolder", Path.GetFullPath(targetFolder));
                command.Parameters.AddWithValue("@GalleryFolder", galleryFolderPath);
                command.ExecuteNonQuery();
            }
        }

        internal static string ConnectionString(string galleryDBPath)
        {
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = Path.GetFullPath(galleryDBPath);
            // Opening then throws on a missing database file instead of creating an empty one.
            builder.FailIfMissing = true;

            return builder.ToString();
        }
    }
}
