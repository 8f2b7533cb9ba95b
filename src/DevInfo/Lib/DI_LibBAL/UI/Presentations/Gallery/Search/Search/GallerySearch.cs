/*
 * Reads the Gallery table of the gallery database into a DataTable sorted by gallery name. It uses
 * the same connection settings as GalleryDBBuild, so a missing database file makes the read throw.
 */
using System.Data;
using DevInfo.Lib.DI_LibBAL.UI.Presentations.Gallery.Search.DBBuild;
using Mono.Data.Sqlite;

namespace DevInfo.Lib.DI_LibBAL.UI.Presentations.Gallery.Search.Search
{
    /// <summary>
    /// Reads the galleries of the gallery database.
    /// </summary>
    public class GallerySearch
    {
        private string GalleryDBPath;

        public GallerySearch(string galleryDBPath)
        {
            this.GalleryDBPath = galleryDBPath;
        }

        /// <summary>
        /// A row for each gallery: GalleryID, GalleryName and GalleryFolder.
        /// </summary>
        public DataTable GetAllGalleryFromDB()
        {
            DataTable galleries = new DataTable("Gallery");

            using (SqliteConnection connection = new SqliteConnection(GalleryDBBuild.ConnectionString(this.GalleryDBPath)))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter("SELECT GalleryID, GalleryName, GalleryFolder FROM Gallery ORDER BY GalleryName", connection))
            {
                // Fill opens and closes the connection itself; with no galleries the table is
                // returned empty.
                adapter.Fill(galleries);
            }

            return galleries;
        }
    }
}
