// A plain stand-in for Unity's UI text, which is not rebuilt.
namespace UnityEngine.UI;

public class Text : Component { public string text; }
