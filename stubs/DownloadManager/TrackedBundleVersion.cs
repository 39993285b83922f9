// Stand-in for the bundle version tool's generated TrackedBundleVersion: the app's own version,
// written into the build (here "1.0.0", the server stand-in's default current and minimum).
public class TrackedBundleVersion
{
	public static readonly TrackedBundleVersionInfo Version_1_0_0 = new TrackedBundleVersionInfo("1.0.0", 0);

	public TrackedBundleVersionInfo current = Version_1_0_0;
}
