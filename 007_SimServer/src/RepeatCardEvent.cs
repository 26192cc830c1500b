/*
 * Holds a card number with the local time it was last accepted.
 */
using System;

namespace SimServer
{
    class RepeatCardEvent
    {
        public string CardNumber { get; set; }
        public DateTime RecordTime { get; set; }
    }
}
