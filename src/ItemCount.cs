/// <summary>
/// Process-wide holder of item counts and matching maximum counts, one string pair per equipment or
/// skill category; nothing here parses or checks the values. GetInstance builds the single instance
/// lazily on its first call and returns that same object on every later call, with no locking
/// around the creation.
/// </summary>
public class ItemCount
{
	private static ItemCount _instance = null;
	
	/// <summary>
	/// インスタンスを返す
	/// </summary>
	public static ItemCount GetInstance()
	{
		if (_instance == null) {
			_instance = new ItemCount();
		}
		return _instance;
	}
	
	public string RodCount;   //낚시대
	public string FloatCount;  //찌
	public string LineCount;   //낚싯줄
	public string BaitCount;  //미끼
	public string GBaitCount; //떡밥
	public string HairCount;
	public string UpperCount;
	public string PantsCount;
	public string AccessoryCount;
	public string UpSkillCount;
	public string SideSkillCount;
	public string DownSkillCount;

	public string RodMaxCount;   //낚시대
	public string FloatMaxCount;  //찌
	public string LineMaxCount;   //낚싯줄
	public string BaitMaxCount;  //미끼
	public string GBaitMaxCount; //떡밥
	public string HairMaxCount;
	public string UpperMaxCount;
	public string PantsMaxCount;
	public string AccessoryMaxCount;
	public string UpSkillMaxCount;
	public string SideSkillMaxCount;
	public string DownSkillMaxCount;
}
