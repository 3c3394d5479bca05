/*
 * Reads bitmaps on demand from the assembly's embedded resources through one shared
 * ResourceManager; each getter looks up its image by name and casts it to Bitmap.
 */
namespace ConsumptionCalc.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The program's images from Properties/Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager m_tResourceManager = new ResourceManager("ConsumptionCalc.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap ConsumptionCalc
        {
            // A missing name gives null.
            get { return (Bitmap)m_tResourceManager.GetObject("ConsumptionCalc"); }
        }

        internal static Bitmap DorneNia2k16
        {
            get { return (Bitmap)m_tResourceManager.GetObject("DorneNia2k16"); }
        }
    }
}
