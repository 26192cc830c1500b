/*
 * Carries message settings: a flag for sending birthday messages, the message text, and user ID,
 * password and signature strings.
 */
using System;

namespace VELLENO.Interfaces.Persistence
{
    #region EntityClass

    public class MobileMessageSetting
    {
        /// <summary>
        /// The constructor sets the flag to false and every string to String.Empty rather than
        /// null. Callers can read Length or concatenate before anything is loaded, though assigning
        /// null later is still allowed.
        /// </summary>
        public MobileMessageSetting()
        {
            this.CheckSendBirthdayMessage = false;
            this.BirthdayMessageContent = String.Empty;
            this.SMUserID = String.Empty;
            this.SMPassword = String.Empty;
            this.SMSignature = String.Empty;
        }

        private bool _checkSendBirthdayMessage;
        public bool CheckSendBirthdayMessage
        {
            get { return _checkSendBirthdayMessage; }
            set { _checkSendBirthdayMessage = value; }
        }

        private string _birthdayMessageContent;
        public string BirthdayMessageContent
        {
            get { return _birthdayMessageContent; }
            set { _birthdayMessageContent = value; }
        }

        private string _smUserID;
        public string SMUserID
        {
            get { return _smUserID; }
            set { _smUserID = value; }
        }

        /// <summary>
        /// SMPassword is kept as a plain string field with a public getter, so it reads back
        /// exactly as it was set.
        /// </summary>
        private string _smPassword;
        public string SMPassword
        {
            get { return _smPassword; }
            set { _smPassword = value; }
        }

        private string _smSignature;
        public string SMSignature
        {
            get { return _smSignature; }
            set { _smSignature = value; }
        }


    }

    #endregion

}
