// Stand-in for the Unity engine: renderers, text, UI and audio components. Nothing is drawn or
// heard; they keep the state the scripts set.
namespace UnityEngine
{
    public class Renderer : Behaviour { }

    public class SpriteRenderer : Renderer { }

    public class TextMesh : Component
    {
        public string text = "";
    }

    /// <summary>Records volume and whether it plays; no sound comes out.</summary>
    public class AudioSource : Behaviour
    {
        public float volume = 1f;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = true;
        public void Pause() => isPlaying = false;
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1f;
    }

    public class Shadow : Behaviour { }

    public class Outline : Shadow { }
}

namespace UnityEngine.Audio
{
    /// <summary>Named by the scripts' using lines only.</summary>
    public class AudioMixer : Object { }
}
