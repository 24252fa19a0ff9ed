/// <summary>
/// The draw call receives the inspected object and whether it is a prefab.
/// </summary>
public interface KGFICustomInspectorGUI
{
    void DrawInspectorGUI(object theObject,  bool theIsPrefab);
}
