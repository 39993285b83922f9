namespace ZENVOVIA
{
    /// <summary>
    /// A buff a skill puts on its target, with its value and time.
    /// </summary>
    public class buff_target
    {
        public int _buff;
        public float _value;
        public float _time;

        /// <summary>
        /// The buff's description with {0} as its value and {1} as its time.
        /// </summary>
        public string get_complete_text(data_dgs_string p_str)
        {
            return string.Format(p_str._string, _value, _time);
        }
    }
}
