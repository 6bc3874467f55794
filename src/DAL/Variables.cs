using System;
using System.IO;

namespace SelleTra.DAL
{
    /// <summary>
    /// The values that name the program's files: the folder it runs from, the user that the
    /// calling program hands on, and a fixed Pn.
    /// </summary>
    public class Variables
    {
        public string OutputDirectory { get; set; } = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        public string UserName { get; set; } = "";
        public string Pn { get; set; } = "01";

        /// <summary>
        /// Leaves the folder, the user and Pn as they are: the .sta file written at the end must
        /// carry the same names as the files deleted at the start.
        /// </summary>
        public void ClearVars()
        {
        }
    }
}
