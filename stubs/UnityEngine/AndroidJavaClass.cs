// Stand-in for the Unity engine's AndroidJavaObject and AndroidJavaClass (Java objects and classes
// reached through JNI). There is no Android here: each call is logged and does nothing.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		protected string m_class_name;

		protected AndroidJavaObject() { }

		public void Call(string p_method, params object[] p_args)
		{
			Debug.Log("AndroidJava " + m_class_name + "." + p_method + ": no Android here, not called");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string p_class_name)
		{
			m_class_name = p_class_name;
			Debug.Log("AndroidJava class " + p_class_name + ": no Android here");
		}
	}
}
