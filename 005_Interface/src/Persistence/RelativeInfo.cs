/*
 * Bundles a relative's basic and extended data objects on jsonBase, together with an id, a
 * relationship and a card string.
 */
namespace Interface.Persistence
{
  public class RelativeInfo : jsonBase
  {
    private long _id;

    private Relative_Basic _basic;

    private Relative_Ext _ext;

    private string _relationship;

    private string _card;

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

    public Relative_Basic basic
    {
      get
      {
        return this._basic;
      }
      set
      {
        this._basic = value;
      }
    }

    public Relative_Ext ext
    {
      get
      {
        return this._ext;
      }
      set
      {
        this._ext = value;
      }
    }

    public string relationship
    {
      get
      {
        return this._relationship;
      }
      set
      {
        this._relationship = value;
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
    /// The constructor adds the names of relationship and card to the IgnoreList inherited from
    /// jsonBase, and nameof keeps those entries matching the property names if they are renamed.
    /// basic and ext are not created here and start null.
    /// </summary>
    public RelativeInfo()
    {
      base.IgnoreList.Add(nameof (relationship));
      base.IgnoreList.Add(nameof (card));
    }
  }
}
