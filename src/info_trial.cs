using System.IO;

/// <summary>
/// One trial dungeon of table_trial_dungeon: its name and story strings.
/// </summary>
public class info_trial
{
	public int info_id;
	public int info_str_id;
	public int info_story_str_id;

	public void write_file(BinaryWriter p_writer)
	{
		p_writer.Write(info_id);
		p_writer.Write(info_str_id);
		p_writer.Write(info_story_str_id);
	}

	public void read_file(BinaryReader p_reader)
	{
		info_id = p_reader.ReadInt32();
		info_str_id = p_reader.ReadInt32();
		info_story_str_id = p_reader.ReadInt32();
	}
}
