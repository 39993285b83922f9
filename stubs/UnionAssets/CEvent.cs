// Stand-in for the Stan's Assets plug-ins' event (UnionAssets.FLE.CEvent), which the game's copy of
// the plug-in's CommonMessage.cs names: an event's name, its data and who sent it.
namespace UnionAssets.FLE
{
	public class CEvent
	{
		public string name;
		public object data;
		public object dispatcher;

		public CEvent(string p_name, object p_data, object p_dispatcher)
		{
			name = p_name;
			data = p_data;
			dispatcher = p_dispatcher;
		}
	}
}
