// Stand-in for the LoadXML script (outside code), the cross-promotion feed: empty until the feed is set.
public class LoadXML {
	public static string newgamename = "";
}
