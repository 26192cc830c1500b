/*
 * Holds the extra relative fields that RelativeInfo keeps in ext, all as strings on jsonBase with
 * no validation.
 */
namespace Interface.Persistence
{
  public class Relative_Ext : jsonBase
  {
    private string _display_name;

    /// <summary>
    /// social_id and fixed_line are text, so leading zeros and separators are kept exactly as set,
    /// and no format is checked.
    /// </summary>
    private string _social_id;

    private string _nationality;

    private string _fixed_line;

    private string _memo;

    public string display_name
    {
      get
      {
        return this._display_name;
      }
      set
      {
        this._display_name = value;
      }
    }

    public string social_id
    {
      get
      {
        return this._social_id;
      }
      set
      {
        this._social_id = value;
      }
    }

    public string nationality
    {
      get
      {
        return this._nationality;
      }
      set
      {
        this._nationality = value;
      }
    }

    public string fixed_line
    {
      get
      {
        return this._fixed_line;
      }
      set
      {
        this._fixed_line = value;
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
  }
}
