/*
 * Describes one stock item in a warehouse on jsonBase: its names, unit, warning limits, storage
 * place, a memo and a nested origin object, each behind a get/set property that does no checks.
 */
namespace Interface.Persistence
{
  public class Goods : jsonBase
  {
    private long _id;

    private long _warehouse_id;

    private string _name;

    private string _short_name;

    private string _unit;

    private string _max_warning;

    private string _min_warning;

    private string _stock_place;

    private string _memo;

    /// <summary>
    /// origin refers to a GoodsOrigin_bs object and starts null, since nothing in this class
    /// creates it, so code that reads origin's members needs a null check.
    /// </summary>
    private GoodsOrigin_bs _origin;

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

    public long warehouse_id
    {
      get
      {
        return this._warehouse_id;
      }
      set
      {
        this._warehouse_id = value;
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

    public string short_name
    {
      get
      {
        return this._short_name;
      }
      set
      {
        this._short_name = value;
      }
    }

    public string unit
    {
      get
      {
        return this._unit;
      }
      set
      {
        this._unit = value;
      }
    }

    /// <summary>
    /// max_warning and min_warning are strings rather than numbers, and no check keeps min below
    /// max; any comparison with stock amounts has to parse them first and handle empty or
    /// non-numeric text.
    /// </summary>
    public string max_warning
    {
      get
      {
        return this._max_warning;
      }
      set
      {
        this._max_warning = value;
      }
    }

    public string min_warning
    {
      get
      {
        return this._min_warning;
      }
      set
      {
        this._min_warning = value;
      }
    }

    public string stock_place
    {
      get
      {
        return this._stock_place;
      }
      set
      {
        this._stock_place = value;
      }
    }

    public string memo
    {
      get
      {
        return this._memo;
      }
      set
      {
        this._memo = value;
      }
    }

    public GoodsOrigin_bs origin
    {
      get
      {
        return this._origin;
      }
      set
      {
        this._origin = value;
      }
    }
  }
}
