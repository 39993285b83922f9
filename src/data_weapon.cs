using System.IO;

/// <summary>
/// One weapon of table_weapon: its damage range and attack animation.
/// </summary>
public class data_weapon
{
	public int _index;
	public range_float _damage = new range_float();
	public int _anim;

	public void write_file(BinaryWriter p_writer)
	{
		p_writer.Write(_index);
		p_writer.Write(_damage._min);
		p_writer.Write(_damage._max);
		p_writer.Write(_anim);
	}

	public void read_file(BinaryReader p_reader)
	{
		_index = p_reader.ReadInt32();
		_damage._min = p_reader.ReadSingle();
		_damage._max = p_reader.ReadSingle();
		_anim = p_reader.ReadInt32();
	}
}
