using System.Collections.Generic;

namespace TCLogger.Units
{
    /// <summary>The settings file: each rate as its combo box index, and the 32 channel names.</summary>
    public class Settings
    {
        public int Rate0003;
        public int Rate0407;
        public int Rate0811;
        public int Rate1215;
        public int Rate1619;
        public int Rate2023;
        public int Rate2427;
        public int Rate2831;
        public List<string> ChannelNames = new List<string>();
    }
}
