/*
 * Holds a student's core profile on jsonBase: ids, names, birthday, gender, portrait, class,
 * school, address, status, timestamps and age, each a get/set property over a private field with
 * no checks.
 */
namespace Interface.Persistence
{
  public class Student_Basic : jsonBase
  {
    /// <summary>
    /// child_id is a string, unlike the long ids such as class_id and school_id.
    /// </summary>
    private string _child_id;

    private string _name;

    private string _nick;

    private string _birthday;

    private long _gender;

    private string _portrait;

    /// <summary>
    /// class_id and class_name are stored side by side, and changing one does not update the other,
    /// so the callers keep them consistent.
    /// </summary>
    private long _class_id;

    private string _class_name;

    /// <summary>
    /// timestamp and created_at are separate long values that nothing in this class fills in.
    /// </summary>
    private long _timestamp;

    private long _school_id;

    private string _address;

    private long _status;

    private long _created_at;

    /// <summary>
    /// age is a string stored apart from birthday and is not computed from it, so the two can
    /// disagree if only one is set.
    /// </summary>
    private string _age;

    public string child_id
    {
      get
      {
        return this._child_id;
      }
      set
      {
        this._child_id = value;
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

    public string nick
    {
      get
      {
        return this._nick;
      }
      set
      {
        this._nick = value;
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

    /// <summary>
    /// gender and status are longs with no range check.
    /// </summary>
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

    public long class_id
    {
      get
      {
        return this._class_id;
      }
      set
      {
        this._class_id = value;
      }
    }

    public string class_name
    {
      get
      {
        return this._class_name;
      }
      set
      {
        this._class_name = value;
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

    public string address
    {
      get
      {
        return this._address;
      }
      set
      {
        this._address = value;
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

    public string age
    {
      get
      {
        return this._age;
      }
      set
      {
        this._age = value;
      }
    }
  }
}
