using UnityEngine;

/// <summary>
/// Custom GUI panels expose a name, a header, an icon and a render call.
/// </summary>
public interface KGFICustomGUI
{
    string GetName();
    string GetHeaderName();
    Texture2D GetIcon();
    void Render();
}
