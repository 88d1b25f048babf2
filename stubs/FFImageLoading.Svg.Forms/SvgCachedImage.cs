// Stand-in for FFImageLoading.Svg.Forms' SvgCachedImage: a CachedImage for SVG sources (drawing them is the renderer's work).
using FFImageLoading.Forms;

namespace FFImageLoading.Svg.Forms
{
    public class SvgCachedImage : CachedImage
    {
    }
}
