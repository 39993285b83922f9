// Stand-in for the Unity engine's AndroidJavaObject and AndroidJavaClass (Java objects and classes
// reached through JNI). There is no Android here: each static call is logged (the last one kept in
// s_last_call) and does nothing.
namespace UnityEngine
{
	public class AndroidJavaObject
	{
		public static string s_last_call;
		protected string m_class_name;

		protected AndroidJavaObject() { }

		public void CallStatic(string p_method, params object[] p_args)
		{
			s_last_call = m_class_name + "." + p_method;
			Debug.Log("AndroidJava " + s_last_call + ": no Android here, not called");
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
