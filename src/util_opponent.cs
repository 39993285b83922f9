/*
 * Turns a server-sent opponent name into display text, resolving a bracketed numeric key through
 * the string table.
 */
using UnityEngine;

public class util_opponent
{
	public util_opponent()
	{
		
	}
	
	public static string get_opponent_name(string p_opponent_name_from_server)
	{
		string return_value = string.Empty;
		
		int _start_index = p_opponent_name_from_server.IndexOf("[");
		int _end_index = p_opponent_name_from_server.IndexOf("]");
		int str_length = p_opponent_name_from_server.Length;
		// Only a whole "[n]" string counts as a key: "[12]" looks up 12, while "[1]x" passes
		// through unchanged.
		if( _start_index == 0 && str_length - 1 == _end_index )
		{
			string _pattern = p_opponent_name_from_server.Substring(1,str_length-2);
			int _pattern_id = 0;
			if( int.TryParse(_pattern,out _pattern_id) )
			{
				return_value = table_string.singleton.get_string_by_key(_pattern_id);
			}
		}
		else
		{
			return_value = p_opponent_name_from_server;
		}
		
		return return_value;
	}
}
