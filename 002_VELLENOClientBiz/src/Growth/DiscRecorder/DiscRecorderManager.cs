/*
 * Declares the DiscRecorderManager class in the growth namespace, with no members.
 */
namespace VELLENO.ClientBiz.Growth.DiscRecorder
{
    public class DiscRecorderManager
    {
    }
}
