/*
 * Wraps a school_id, an account string and a password string together with a list of
 * AndroidNewDoorPeopleInfo entries; it is the JSON body that
 * IAndroidNewDoorRESTService.GetPeopleInfo returns.
 */
using System.Collections.Generic;

namespace Interface.Persistence
{
    /// <summary>
    /// It does not derive from jsonBase and has no constructor, so people is null until a caller
    /// assigns a list.
    /// </summary>
    public class peopleInfo
    {
        private long school_idField;
        private string accountField;
        private string passwordField;
        private List<AndroidNewDoorPeopleInfo> peopleField;

        public long school_id
        {
            get{ return school_idField; }
            set{ school_idField = value; }
        }
        public string account
        {
            get{ return accountField; }
            set{ accountField = value; }
        }
        public string password
        {
            get{ return passwordField; }
            set{ passwordField = value; }
        }
        public List<AndroidNewDoorPeopleInfo> people
        {
            get{ return peopleField; }
            set{ peopleField = value; }
        }
    }
}
