/*
 * Wraps a numeric status and a list of camera entries.
 */
using System.Collections.Generic;

namespace Interface.Persistence
{
    public class camera_bs: jsonBase
    {
        public int status { get; set; }
        public List<camera> cameras { get; set; }
    }
}
