using UnityEngine;

namespace FenteRio
{
	/// <summary>
	/// The web test scene holds this: while it is loaded, the web talks to the server its
	/// inspector names and skips the store and the request log.
	/// </summary>
	public class web_test_scene : MonoBehaviour
	{
		static web_test_scene s_current;

		void Awake()
		{
			s_current = this;
		}

		void OnDestroy()
		{
			if (s_current == this)
			{
				s_current = null;
			}
		}

		public static bool is_web_test()
		{
			return null != s_current;
		}
	}
}
