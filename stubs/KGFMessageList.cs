// Stand-in for the KGF framework's message list, which KGFIValidator returns.
public class KGFMessageList {
}
