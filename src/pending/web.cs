// Declaration of the first-commit class in FenteRio/web.cs while that file is out of the build (README.md):
// only what files in the build name. Deleted when FenteRio/web.cs comes in.
namespace FenteRio
{
	public class web : UnityEngine.MonoBehaviour
	{
		public static web singleton;
		public string _account_id = string.Empty;
		public TrackedBundleVersion _player_setting_identification = new TrackedBundleVersion();

		private void Awake()
		{
			singleton = this;
		}

		public void send_user_update_req()
		{
		}

		public void on_service_status(service_info p_service_info)
		{
			mgr_gui.singleton._b_service_status_from_server = true;
		}

		public void on_server_status(service_info p_service_info)
		{
			if (null != mgr_gui.singleton._pl_enter_game)
			{
				mgr_gui.singleton._pl_enter_game.on_server_status();
			}
		}

		public void game_exit()
		{
			UnityEngine.Application.Quit();
		}
	}
}
