// Stand-in for the Unity engine's UI module (UnityEngine.UI): images that keep what they would
// show. Not Unity's code.
namespace UnityEngine.UI
{
    public class RawImage : Behaviour
    {
        public Texture2D texture;
    }

    public class Image : Behaviour
    {
    }
}
