// Plain stand-in for TextMeshPro: a component that holds its text.
namespace TMPro;

/// <summary>
/// Only stores the text; Unity's TextMeshPro also draws it.
/// </summary>
public class TextMeshProUGUI : UnityEngine.Component { public string text; }
