// Stand-in for the Unity engine: the phone's Java side is a device that is not here; calls do nothing and give default values.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		internal AndroidJavaObject() { }
		public void Call(string methodName, params object[] args) { }
		public T Call<T>(string methodName, params object[] args) { return default(T); }
		public T GetStatic<T>(string fieldName) { return default(T); }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }
	}
}
