using Interface.Persistence;
using Newtonsoft.Json;
using DALDEFEN.ClientBiz.HttpR;

namespace DALDEFEN.ClientBiz.FrontDesk
{
    /// <summary>
    /// This class has no members.
    /// </summary>
    public class HandRecordManager
    {
    }
}
