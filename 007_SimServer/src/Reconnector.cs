/*
 * Keeps three process-wide static lists of hardware, one per machine class; every caller shares
 * and changes the same list instances.
 */
using System.Collections.Generic;
using Interface.Persistence;

namespace SimServer
{
    /// <summary>
    /// 断线重连队列：A类机、B类机、G类机
    /// </summary>
    public class Reconnector
    {
        /// <summary>
        /// Each list starts empty when the class is first used.
        /// </summary>
        public static List<hardware> list_A = new List<hardware>();
        public static List<hardware> list_B = new List<hardware>();
        public static List<hardware> list_G = new List<hardware>();
    }
}
