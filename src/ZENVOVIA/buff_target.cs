namespace ZENVOVIA
{
    /// <summary>
    /// A buff a skill puts on its target, with its value and time, who cast it and whom it aims at.
    /// </summary>
    public class buff_target
    {
        public int _buff;
        public float _value;
        public float _time;
        public int _caster_cid;
        public e_target _e_target;

        /// <summary>
        /// The buff's description with {0} as its value and {1} as its time.
        /// </summary>
        public string get_complete_text(data_dgs_string p_str)
        {
            return string.Format(p_str._string, _value, _time);
        }
    }
}
