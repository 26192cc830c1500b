/*
 * Holds a relative's core profile on jsonBase: ids, school, name, contact, portrait, gender,
 * birthday, statuses, company and creation data, each a get/set property over a private field with
 * no checks.
 */
namespace Interface.Persistence
{
  public class Relative_Basic : jsonBase
  {
    /// <summary>
    /// parent_id is a string while id is a long; they are separate values, and nothing here
    /// converts or compares them.
    /// </summary>
    private string _parent_id;

    private long _school_id;

    private string _name;

    private string _phone;

    private string _portrait;

    /// <summary>
    /// gender is a long with no range check, so any number can be stored.
    /// </summary>
    private long _gender;

    /// <summary>
    /// birthday is text, not a date type, and it is not parsed.
    /// </summary>
    private string _birthday;

    /// <summary>
    /// timestamp and created_at are separate long values with no conversion, and neither is filled
    /// in automatically.
    /// </summary>
    private long _timestamp;

    /// <summary>
    /// member_status, status and video_member_status are three independent long values, so setting
    /// one does not change the others.
    /// </summary>
    private long _member_status;

    private long _status;

    private string _company;

    private long _video_member_status;

    private long _created_at;

    private long _id;

    public string parent_id
    {
      get
      {
        return this._parent_id;
      }
      set
      {
        this._parent_id = value;
      }
    }

    public long school_id
    {
      get
      {
        return this._school_id;
      }
      set
      {
        this._school_id = value;
      }
    }

    public string name
    {
      get
      {
        return this._name;
      }
      set
      {
        this._name = value;
      }
    }

    public string phone
    {
      get
      {
        return this._phone;
      }
      set
      {
        this._phone = value;
      }
    }

    public string portrait
    {
      get
      {
        return this._portrait;
      }
      set
      {
        this._portrait = value;
      }
    }

    public long gender
    {
      get
      {
        return this._gender;
      }
      set
      {
        this._gender = value;
      }
    }

    public string birthday
    {
      get
      {
        return this._birthday;
      }
      set
      {
        this._birthday = value;
      }
    }

    public long timestamp
    {
      get
      {
        return this._timestamp;
      }
      set
      {
        this._timestamp = value;
      }
    }

    public long member_status
    {
      get
      {
        return this._member_status;
      }
      set
      {
        this._member_status = value;
      }
    }

    public long status
    {
      get
      {
        return this._status;
      }
      set
      {
        this._status = value;
      }
    }

    public string company
    {
      get
      {
        return this._company;
      }
      set
      {
        this._company = value;
      }
    }

    public long video_member_status
    {
      get
      {
        return this._video_member_status;
      }
      set
      {
        this._video_member_status = value;
      }
    }

    public long created_at
    {
      get
      {
        return this._created_at;
      }
      set
      {
        this._created_at = value;
      }
    }

    public long id
    {
      get
      {
        return this._id;
      }
      set
      {
        this._id = value;
      }
    }
  }
}
