using UnityEngine;

/// <summary>
/// GetLayer lets 2D GUI renderers be ordered by layer.
/// </summary>
public interface KGFIGui2D
{
	void    RenderGUI();
	int     GetLayer();
}
