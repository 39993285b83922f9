// Declaration of the first-commit class in FenteRio/service_info.cs while that file is out of the build (README.md):
// only what files in the build name. Deleted when FenteRio/service_info.cs comes in.
namespace FenteRio
{
	public class service_info : UnityEngine.MonoBehaviour
	{
		public class st_gsg_info
		{
		}
	}
}
