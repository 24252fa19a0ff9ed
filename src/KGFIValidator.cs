/// <summary>
/// Validation returns its findings as a KGFMessageList.
/// </summary>
public interface KGFIValidator
{
	KGFMessageList Validate();
}
