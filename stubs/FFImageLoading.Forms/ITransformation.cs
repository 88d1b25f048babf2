// Stand-in for FFImageLoading's ITransformation: only names a transformation, as there are no pixels to transform without the renderer.
namespace FFImageLoading.Work
{
    public interface ITransformation
    {
    }
}
