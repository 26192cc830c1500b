/*
 * Suppresses repeated swipes of the same card within 30 seconds, using one static list that every
 * caller shares.
 */
using Interface.Persistence;
using VELLENO.Common;
using System;
using System.Collections.Generic;

namespace SimServer
{
    internal class RepeatCardEventManager
    {
        private static List<RepeatCardEvent> CardList = new List<RepeatCardEvent>();

        /// <summary>
        /// Returns true and stores the current time when the card is new or its last accepted swipe
        /// is 30 seconds or more old. Otherwise it returns false without updating the time, so the
        /// window counts from the last accepted swipe. Example: a swipe accepted at 0 s, then one
        /// at 20 s gives false, and one at 31 s gives true.
        /// </summary>
        public static bool CheckCard30Sec(string CardNumber)
        {
            RepeatCardEvent repeatCard = null;
            foreach (RepeatCardEvent rce in CardList)
            {
                if (rce.CardNumber == CardNumber)
                {
                    repeatCard = rce;
                    break;
                }
            }
            if (repeatCard == null)
            {
                AddNewCardNumber(CardNumber);
                return true;
            }

            //检查30秒防重卡
            if ((DateTime.Now - repeatCard.RecordTime) < TimeSpan.FromSeconds(30))
            {
                return false;
            }

            // The old entry is replaced, so each card keeps at most one entry and the list grows
            // only when a new card number appears.
            CardList.Remove(repeatCard);
            AddNewCardNumber(CardNumber);

            return true;
            
        }

        private static void AddNewCardNumber(string CardNumber)
        {
            RepeatCardEvent repeatCard = new RepeatCardEvent();
            repeatCard.CardNumber = CardNumber;
            repeatCard.RecordTime = DateTime.Now;
            CardList.Add(repeatCard);
        }
    }
}
