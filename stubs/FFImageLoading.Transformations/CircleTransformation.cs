// Stand-in for FFImageLoading.Transformations' CircleTransformation: names the round crop the renderer would apply.
using FFImageLoading.Work;

namespace FFImageLoading.Transformations
{
    public class CircleTransformation : ITransformation
    {
    }
}
