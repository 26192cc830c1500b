/*
 * Links a card string to an employee and a school by their ids, as a jsonBase record made only of
 * get/set properties.
 */
namespace Interface.Persistence
{
  public class EmployeeCard_bs : jsonBase
  {
    private long _id;

    private long _school_id;

    private long _employee_id;

    private string _card;

    private long _updated_at;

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
    /// card is text with no format check; dailylog_employee also carries a card string, and nothing
    /// here ties the two records together.
    /// </summary>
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

    public long updated_at
    {
      get
      {
        return this._updated_at;
      }
      set
      {
        this._updated_at = value;
      }
    }
  }
}
