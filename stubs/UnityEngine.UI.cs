// Unity's UI text, in the stand-in for the Unity engine.
namespace UnityEngine.UI;

public class Text
{
    public string text;
}
