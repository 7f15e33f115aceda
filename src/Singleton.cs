/// <summary>
/// Lazily created single instance of T, shared by every caller; a class derives from
/// Singleton&lt;itself&gt; to get GetInstance().
/// </summary>
public class Singleton<T> where T : class, new()
{
	private static T _instance = null;
	public static T GetInstance()
	{
		if(_instance == null)
		{
			_instance = new T();
		}
		return _instance;
	}
}
