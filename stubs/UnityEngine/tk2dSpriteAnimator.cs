// Stand-in for 2D Toolkit's sprite animator: not its code. It draws nothing and only remembers
// the clip it was last told to play.
public class tk2dSpriteAnimator : UnityEngine.MonoBehaviour
{
    public string clip;

    public void Play(string name)
    {
        clip = name;
    }
}
