using System;
using System.IO;
using System.Reflection;
using Microsoft.WindowsCE.Forms;

namespace Sudoku
{
    /// <summary>
    /// Static entry point for the text and image resources.
    /// </summary>
    public class AppResources
    {
        // this acts as a bridge to pull properties from the resource files as well as read images from the embedded resources
        private AppResources()
        {
        }

        internal static TextResources Text = new TextResources();
        internal static ImageResources Image = new ImageResources();
    }

    public class TextResources
    {
        internal TextResources()
        {
            resourceManager = new System.Resources.ResourceManager(BaseName, Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Resource base name; it must match the embedded resource name, or lookups fail.
        /// </summary>
        private const string BaseName = "IxlaNor.VelviLin.Resources.texts";
        private System.Resources.ResourceManager resourceManager;

        public string this[string key]
        {
            get { return resourceManager.GetString(key); }
        }
    }

    public class ImageResources
    {

        internal ImageResources()
        {
            resourceManager = new System.Resources.ResourceManager(BaseName, Assembly.GetExecutingAssembly());
        }

        private const string BaseName = "IxlaNor.VelviLin.Resources.images";
        private System.Resources.ResourceManager resourceManager;

        /// <summary>
        /// The named image, kept as PNG bytes in the images resources.
        /// </summary>
        public System.Drawing.Bitmap ReadBmpFromResources(string name)
        {
            return new System.Drawing.Bitmap(new MemoryStream((byte[])resourceManager.GetObject(name)));
        }
    }

    public class PathHelper
    {
        private static string ResourceRoot;
        private string ImagesFolder = "Res/";
        private static string myPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase.Replace("file:///", String.Empty));

        /// <summary>
        /// Sets the static ResourceRoot each time an instance is made.
        /// </summary>
        public PathHelper()
        {
            // Define the base directory and Images Folder
            ResourceRoot = System.IO.Path.Combine(myPath, ImagesFolder);
        }
    }
}
