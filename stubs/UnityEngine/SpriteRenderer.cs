// Unity engine stand-in: a sprite on screen, with its colour (alpha included) and flips.
namespace UnityEngine
{
    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
        public Sprite sprite;
        public bool flipY;
    }
}
