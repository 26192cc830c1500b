/*
 * Holds one diet arrangement record as a plain data object on jsonBase, with each value in a
 * private field behind a get/set property that does no checks. DietGroup_bs collects instances of
 * it in its items list.
 */
namespace Interface.Persistence
{
  public class DietArrange_bs : jsonBase
  {
    private long _id;

    private long _menu_id;

    private string _menu_name;

    private long _arrange_type;

    private long _master_id;

    private long _grade_id;

    private string _weight;

    private long _updated_at;

    private long _arrange_date;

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

    public long menu_id
    {
      get
      {
        return this._menu_id;
      }
      set
      {
        this._menu_id = value;
      }
    }

    /// <summary>
    /// menu_name is stored beside menu_id, and nothing ties the two together, so updating one does
    /// not change the other.
    /// </summary>
    public string menu_name
    {
      get
      {
        return this._menu_name;
      }
      set
      {
        this._menu_name = value;
      }
    }

    public long arrange_type
    {
      get
      {
        return this._arrange_type;
      }
      set
      {
        this._arrange_type = value;
      }
    }

    public long master_id
    {
      get
      {
        return this._master_id;
      }
      set
      {
        this._master_id = value;
      }
    }

    public long grade_id
    {
      get
      {
        return this._grade_id;
      }
      set
      {
        this._grade_id = value;
      }
    }

    /// <summary>
    /// weight is kept as a string rather than a number, and the setter does no parsing, so any
    /// text, empty value or null is stored as given.
    /// </summary>
    public string weight
    {
      get
      {
        return this._weight;
      }
      set
      {
        this._weight = value;
      }
    }

    /// <summary>
    /// updated_at and arrange_date are plain long values, and no unit or conversion is applied to
    /// them in this class.
    /// </summary>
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

    public long arrange_date
    {
      get
      {
        return this._arrange_date;
      }
      set
      {
        this._arrange_date = value;
      }
    }
  }
}
