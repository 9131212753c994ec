// Stand-in for the publisher's gameConfigs script (outside code): its ad pages; it keeps the last one asked for.
public class gameConfigs {
	public static gameConfigs mee = new gameConfigs();
	public const string LEVELCOMPLETE_page = "LEVELCOMPLETE";
	public string lastPage;
	public int lastCount;

	public void runActions (string page, int count) {
		lastPage = page;
		lastCount = count;
	}
}
