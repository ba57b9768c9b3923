/*
 * Holds a single configuration value, the trigger interval, as an integer.
 */
using System.Web;

namespace Models
{
    public class SysConfig
    {
        public int Triggerinterval { get; set; }
    }
}
