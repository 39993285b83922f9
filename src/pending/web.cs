// Declaration of the first-commit class in FenteRio/web.cs while that file is out of the build (README.md):
// only what files in the build name. Deleted when FenteRio/web.cs comes in.
namespace FenteRio
{
	public class web : UnityEngine.MonoBehaviour
	{
		public static web singleton;

		private void Awake()
		{
			singleton = this;
		}

		public void send_user_update_req()
		{
		}

		public void game_exit()
		{
			UnityEngine.Application.Quit();
		}
	}
}
