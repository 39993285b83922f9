using System;
using System.Collections.Generic;

namespace FenteRio
{
	/// <summary>
	/// Rebuilds the reply of another pid that a dev command reply wraps: one prototype packet per
	/// pid, a fresh packet of its type reads the wrapped text.
	/// </summary>
	public class dev_cmd_packet_converter
	{
		Dictionary<string, Type> m_prototype_dic = new Dictionary<string, Type>();

		public void create_packet_prototype()
		{
			foreach (Type _type in typeof(packet).Assembly.GetTypes())
			{
				if (_type.IsSubclassOf(typeof(packet)) && null != _type.GetConstructor(Type.EmptyTypes))
				{
					packet _prototype = (packet)Activator.CreateInstance(_type);
					m_prototype_dic[_prototype._pid] = _type;
				}
			}
		}

		/// <summary>
		/// Null for a pid with no packet, or a text that is not a reply.
		/// </summary>
		public packet convert(string p_pid, string p_text)
		{
			Type _type;
			if (string.IsNullOrEmpty(p_pid) || !m_prototype_dic.TryGetValue(p_pid, out _type))
			{
				return null;
			}
			packet _packet = (packet)Activator.CreateInstance(_type);
			if (!_packet.is_readable(ref p_text))
			{
				return null;
			}
			_packet.read(p_text);
			return _packet;
		}
	}
}
