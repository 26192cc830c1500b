/*
 * Pairs a school id with a list of name/value settings.
 */
using System.Collections.Generic;

namespace Interface.Persistence
{
    public class ConfigInfo:jsonBase
    {
        public long school_id { get; set; }
        public List<ConfigDetail> config { get; set; }
    }

    public class ConfigDetail : jsonBase
    {
        public string name { get; set; }

        /// <summary>
        /// Both name and value are strings, so callers must convert values themselves.
        /// </summary>
        public string value { get; set; }
    }
}
