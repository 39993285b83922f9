using Lidgren.Network;

/// <summary>
/// A wave run: who, the wave reached, the score.
/// </summary>
public class wave_log : game_log
{
	public int _user_id;
	public int _wave;
	public int _score;

	public wave_log()
	{
		_type = e_game_log.e_wave;
	}

	public override void read(NetIncomingMessage _im)
	{
		base.read(_im);
		_user_id = _im.ReadInt32();
		_wave = _im.ReadInt32();
		_score = _im.ReadInt32();
	}

	public override void write(NetOutgoingMessage _om)
	{
		base.write(_om);
		_om.Write(_user_id);
		_om.Write(_wave);
		_om.Write(_score);
	}
}
