// A stand-in for the Unity engine's UI: a Text holds a string.
namespace UnityEngine.UI;

public class Text : MonoBehaviour
{
    public string text = "";
}
