// Stand-in for the bundle version tool's generated TrackedBundleVersionInfo: a version text and
// its index in the tool's history (-1 for a version made at run time). Versions compare part by
// part as numbers ("1.2" < "1.10"), a missing part counting as 0.
public class TrackedBundleVersionInfo
{
	public string version;
	public int index;

	public TrackedBundleVersionInfo(string p_version, int p_index)
	{
		version = p_version;
		index = p_index;
	}

	static int compare(TrackedBundleVersionInfo a, TrackedBundleVersionInfo b)
	{
		string[] _a = (a.version ?? string.Empty).Split('.');
		string[] _b = (b.version ?? string.Empty).Split('.');
		for (int _i = 0; _i < _a.Length || _i < _b.Length; ++_i)
		{
			int _x = 0;
			int _y = 0;
			if (_i < _a.Length) int.TryParse(_a[_i], out _x);
			if (_i < _b.Length) int.TryParse(_b[_i], out _y);
			if (_x != _y) return _x < _y ? -1 : 1;
		}
		return 0;
	}

	public static bool operator <(TrackedBundleVersionInfo a, TrackedBundleVersionInfo b) { return compare(a, b) < 0; }
	public static bool operator >(TrackedBundleVersionInfo a, TrackedBundleVersionInfo b) { return compare(a, b) > 0; }

	public override string ToString() { return version; }
}
