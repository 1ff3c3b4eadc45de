/*
 * Gives subclasses file-path and embedded-image helpers. Each helper works from the assembly of
 * the runtime type (GetType), so a subclass in another assembly gets its own location and
 * resources.
 */
using System.IO;
using System.Reflection;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Evlatia.RVT
{
    public class BaseCommand
    {
        public string GetRootPackagePath(string assemblyPath)
        {
            // Takes the parent of the given folder. Passing AssemblyPath climbs one level, e.g.
            // C:\Pkg\Bin becomes C:\Pkg.
            return new DirectoryInfo(assemblyPath).Parent.FullName;
        }

        public string AssemblyPath
        {
            get
            {
                return Path.GetDirectoryName(AssemblyFullName);
            }
        }

        public string AssemblyFullName
        {
            get
            {
                return GetType().Assembly.Location;
            }
        }

        public ImageSource BmpImageSource(string embeddedPath)
        {
            Stream manifestResourceStream = GetType().Assembly.GetManifestResourceStream(embeddedPath);
            // Only the first frame of the BMP is returned. A resource name that matches nothing
            // yields a null stream, which the decoder cannot read.
            return new BmpBitmapDecoder(manifestResourceStream, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.Default).Frames[0];
        }
    }
}
