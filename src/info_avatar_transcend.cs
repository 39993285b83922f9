using System.IO;

/// <summary>
/// One transcend step of table_avatar_transcend: the level cap it gives and its cost.
/// </summary>
public class info_avatar_transcend
{
	public int info_id;
	public int info_transcend_type;
	public int info_transcend_count;
	public int info_level_max;
	public string info_cost_type = string.Empty;
	public int info_cost;

	/// <summary>
	/// The key built from the transcend type and the step within it.
	/// </summary>
	public static int calc_key(int p_info_transcend_type, int p_info_transcend_count)
	{
		return p_info_transcend_type * 1000 + p_info_transcend_count;
	}

	public int get_key()
	{
		return calc_key(info_transcend_type, info_transcend_count);
	}

	public void write_file(BinaryWriter p_writer)
	{
		p_writer.Write(info_id);
		p_writer.Write(info_transcend_type);
		p_writer.Write(info_transcend_count);
		p_writer.Write(info_level_max);
		p_writer.Write(info_cost_type);
		p_writer.Write(info_cost);
	}

	public void read_file(BinaryReader p_reader)
	{
		info_id = p_reader.ReadInt32();
		info_transcend_type = p_reader.ReadInt32();
		info_transcend_count = p_reader.ReadInt32();
		info_level_max = p_reader.ReadInt32();
		info_cost_type = p_reader.ReadString();
		info_cost = p_reader.ReadInt32();
	}
}
