/*
 * Holds one card record from a machine's history file: its time, card number, picture name and
 * picture bytes list.
 */
using System.Collections.Generic;

namespace SimServer
{
    public class a_record
    {
        public a_record()
        {
            this.picPath = new List<byte>();
        }

        public string record_time { get; set; }

        public string card_number { get; set; }

        public string real_pic { get; set; }

        public List<byte> picPath { get; set; }
    }
}
