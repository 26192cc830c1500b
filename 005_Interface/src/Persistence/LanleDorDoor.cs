/*
 * Holds the address, port, name, system number and a connection flag for one door device, as a
 * plain class that does not derive from jsonBase.
 */
namespace Interface.Persistence
{
  public class LanleDorDoor
  {
    /// <summary>
    /// CameraChannelNO is a public field rather than a property, so it has no backing field or
    /// accessor like the other members.
    /// </summary>
    public string CameraChannelNO;
    private string _SysNO;
    private string _Name;
    private string _IP;
    private string _Port;
    private bool _ConnectStatus;

    public string SysNO
    {
      get
      {
        return _SysNO;
      }
      set
      {
        _SysNO = value;
      }
    }

    public string Name
    {
      get
      {
        return _Name;
      }
      set
      {
        _Name = value;
      }
    }

    public string IP
    {
      get
      {
        return _IP;
      }
      set
      {
        _IP = value;
      }
    }

    public string Port
    {
      get
      {
        return _Port;
      }
      set
      {
        _Port = value;
      }
    }

    public bool ConnectStatus
    {
      get
      {
        return _ConnectStatus;
      }
      set
      {
        _ConnectStatus = value;
      }
    }

    /// <summary>
    /// Setting ConnectStatus to false matches the bool default, so a new door reads as not
    /// connected.
    /// </summary>
    public LanleDorDoor()
    {
      ConnectStatus = false;
    }
  }
}
