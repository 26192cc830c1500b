/*
 * Records one employee card event as a plain class that does not derive from jsonBase: when it
 * happened, the card string, a notice type, the employee id and a record URL.
 */
namespace Interface.Persistence
{
  public class dailylog_employee
  {
    private long _timestamp;

    private string _card;

    private long _notice_type;

    private long _employee_id;

    private string _record_url;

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

    public string card
    {
      get
      {
        return this._card;
      }
      set
      {
        this._card = value;
      }
    }

    /// <summary>
    /// notice_type is a long with no fixed set of values in this class, so any number is accepted.
    /// </summary>
    public long notice_type
    {
      get
      {
        return this._notice_type;
      }
      set
      {
        this._notice_type = value;
      }
    }

    public long employee_id
    {
      get
      {
        return this._employee_id;
      }
      set
      {
        this._employee_id = value;
      }
    }

    /// <summary>
    /// record_url is a plain string, and nothing here checks or fetches what it points to.
    /// </summary>
    public string record_url
    {
      get
      {
        return this._record_url;
      }
      set
      {
        this._record_url = value;
      }
    }
  }
}
