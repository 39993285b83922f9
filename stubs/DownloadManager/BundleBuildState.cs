// Stand-in for the bundle manager's BundleBuildState: one bundle of the patch list, with its
// name, version and size in bytes, as DownloadManager.BuildStates gives them.
public class BundleBuildState
{
	public string bundleName = string.Empty;
	public int version = -1;
	public long size = -1;
}
