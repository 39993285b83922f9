/*
 * Holds one character record: ids for class, container, avatar, equipment and skills, two names,
 * level, combat stats, three skill and chance pairs, price, growth values, a script id and a
 * resource index. write_file and read_file serialize it in one fixed field order through
 * BinaryWriter and BinaryReader, so a record written by one reads back with the other.
 */
using UnityEngine;
using System.IO;

public class data_char
{
	public int _index;
	public int _class;
	public int _container;
	public int _avatar;
	public int _weapon;
	public int _armor;
	public int _accessories;
	public int _skill_base;
	public int _skill_active;
	public int _skill_passive;

	/// <summary>
	/// Both names start empty rather than null, so a fresh record can be written;
	/// BinaryWriter.Write throws on a null string.
	/// </summary>
	public string _name = string.Empty;
	public string _name_eng = string.Empty;
	public int _level;
	public int _grade;
	public int _phy_atk;
	public int _phy_def;
	public int _mag_atk;
	public int _mag_def;
	public int _phy_con;
	public int _mag_con;
	public int _amplify_fire;
	public int _amplify_water;
	public int _amplify_thunder;
	public int _resist_fire;
	public int _resist_water;
	public int _resist_thunder;
	public int _hp_max;

	/// <summary>
	/// Three skill id and chance pairs, serialized as six separate ints in this interleaved order.
	/// </summary>
	public int _skill_id_01;
	public int _chance_01;
	public int _skill_id_02;
	public int _chance_02;
	public int _skill_id_03;
	public int _chance_03;

	public int _price_type;
	public int _price;

	public int _req_gup;
	public int _offer_gup;
	public int _req_exp;

	public int _char_script;

	public int _res_idx;

	public data_char()
	{

	}

	/// <summary>
	/// Each int is written as 4 bytes and each string with a length prefix in the writer's
	/// encoding. The field order is the file format: any field added, removed or moved must change
	/// read_file identically, or every later field reads shifted.
	/// </summary>
	public void write_file(BinaryWriter p_writer)
	{
		p_writer.Write(_index);
		p_writer.Write(_class);
		p_writer.Write(_container);
		p_writer.Write(_avatar);
		p_writer.Write(_weapon);
		p_writer.Write(_armor);
		p_writer.Write(_accessories);
		p_writer.Write(_skill_base);
		p_writer.Write(_skill_active);
		p_writer.Write(_skill_passive);
		p_writer.Write(_name);
		p_writer.Write(_name_eng);
		p_writer.Write(_level);
		p_writer.Write(_grade);
		p_writer.Write(_phy_atk);
		p_writer.Write(_phy_def);
		p_writer.Write(_mag_atk);
		p_writer.Write(_mag_def);
		p_writer.Write(_phy_con);
		p_writer.Write(_mag_con);
		p_writer.Write(_amplify_fire);
		p_writer.Write(_amplify_water);
		p_writer.Write(_amplify_thunder);
		p_writer.Write(_resist_fire);
		p_writer.Write(_resist_water);
		p_writer.Write(_resist_thunder);
		p_writer.Write(_hp_max);
		p_writer.Write(_skill_id_01);
		p_writer.Write(_chance_01);
		p_writer.Write(_skill_id_02);
		p_writer.Write(_chance_02);
		p_writer.Write(_skill_id_03);
		p_writer.Write(_chance_03);
		p_writer.Write(_price_type);
		p_writer.Write(_price);
		p_writer.Write(_req_gup);
		p_writer.Write(_offer_gup);
		p_writer.Write(_req_exp);
		p_writer.Write(_char_script);
		p_writer.Write(_res_idx);
	}

	/// <summary>
	/// Mirrors write_file field for field; running out of stream throws EndOfStreamException,
	/// leaving the fields read so far already overwritten.
	/// </summary>
	public void read_file(BinaryReader p_reader)
	{
		_index = p_reader.ReadInt32();
		_class = p_reader.ReadInt32();
		_container = p_reader.ReadInt32();
		_avatar = p_reader.ReadInt32();
		_weapon = p_reader.ReadInt32();
		_armor = p_reader.ReadInt32();
		_accessories = p_reader.ReadInt32();
		_skill_base = p_reader.ReadInt32();
		_skill_active = p_reader.ReadInt32();
		_skill_passive = p_reader.ReadInt32();
		_name = p_reader.ReadString();
		_name_eng = p_reader.ReadString();
		_level = p_reader.ReadInt32();
		_grade = p_reader.ReadInt32();
		_phy_atk = p_reader.ReadInt32();
		_phy_def = p_reader.ReadInt32();
		_mag_atk = p_reader.ReadInt32();
		_mag_def = p_reader.ReadInt32();
		_phy_con = p_reader.ReadInt32();
		_mag_con = p_reader.ReadInt32();
		_amplify_fire = p_reader.ReadInt32();
		_amplify_water = p_reader.ReadInt32();
		_amplify_thunder = p_reader.ReadInt32();
		_resist_fire = p_reader.ReadInt32();
		_resist_water = p_reader.ReadInt32();
		_resist_thunder = p_reader.ReadInt32();
		_hp_max = p_reader.ReadInt32();
		_skill_id_01 = p_reader.ReadInt32();
		_chance_01 = p_reader.ReadInt32();
		_skill_id_02 = p_reader.ReadInt32();
		_chance_02 = p_reader.ReadInt32();
		_skill_id_03 = p_reader.ReadInt32();
		_chance_03 = p_reader.ReadInt32();
		_price_type = p_reader.ReadInt32();
		_price = p_reader.ReadInt32();
		_req_gup = p_reader.ReadInt32();
		_offer_gup = p_reader.ReadInt32();
		_req_exp = p_reader.ReadInt32();
		_char_script = p_reader.ReadInt32();
		_res_idx = p_reader.ReadInt32();
	}
}
