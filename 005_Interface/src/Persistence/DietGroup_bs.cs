/*
 * Groups diet arrangements under one id and name, holding them as a list of DietArrange_bs on
 * jsonBase.
 */
using System.Collections.Generic;

namespace Interface.Persistence
{
  public class DietGroup_bs : jsonBase
  {
    private long _id;

    private string _name;

    private List<DietArrange_bs> _items;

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

    /// <summary>
    /// No constructor creates the list, so items is null on a new instance until a list is
    /// assigned.
    /// </summary>
    public List<DietArrange_bs> items
    {
      get
      {
        return this._items;
      }
      set
      {
        this._items = value;
      }
    }
  }
}
