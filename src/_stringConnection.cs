/*
 * Empty internal class with only a parameterless constructor and no members.
 */
using System.Windows.Forms;

namespace GApis
{
    internal class _stringConnection
    {
        public _stringConnection()
        {
        }
    }
}
