/*
 * Defines fixed names and sizes shared across the program: data file names for adaptations and the
 * gallery database, the graphics folder and its images, and a default page size.
 */
namespace diBook
{
    class Constants
    {
        internal const string ApplicationName = "di Book";
        internal const string DIAdaptationFileName = "DIAdaptations.xml";
        internal const string GalleryDBFileName = "GalleryPresentation.mdb";
        internal const string AdaptationFileName = "Adaptation.xml";
        internal const int DefaultPageWidth = 600;
        internal const int DefaultPageHeight = 800;
        internal const string GraphicsFldrName = "Graphics";
        internal const string BackgroundImageFileName = "dibook_background.jpg";
        internal const string LogoImageFileName = "dibook_logo.png";
    }
}
