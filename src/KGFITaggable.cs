/// <summary>
/// An object that exposes string tags for lookup.
/// </summary>
public interface KGFITaggable
{
	string[] GetTags();
}
