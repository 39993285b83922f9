/*
 * Checks the harness itself. A command script stops at quit, Time.frameCount matches the frames
 * run, and unloading the scene destroys scene objects but keeps the managers object that
 * load_scene returned.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class HostTests
{
	[Fact]
	public void host_loads_its_scene_runs_frames_shows_and_stops_on_quit()
	{
		host.load_scene(server_stand_in.service_url());
		StringWriter _out = new StringWriter();
		host.run(new StringReader("frames 3\nshow\nquit\nshow\n"), _out);
		// The show after quit prints nothing, so only one listing appears.
		Assert.Equal("ui_panel_logo_title\n", _out.ToString().Replace("\r", ""));
		Assert.Equal(3, Time.frameCount);
	}

	[Fact]
	public void the_managers_object_outlives_a_scene_load()
	{
		GameObject _mgr = host.load_scene(server_stand_in.service_url());
		GameObject _other = new GameObject("scene_object");
		host.frames(1);
		EngineLoop.unload_scene();
		Assert.True(_mgr != null);
		Assert.True(_other == null);
	}
}
