using System.Windows.Forms;

namespace libEveMapNG.Utility.Forms
{
    /// <summary>
    /// Extension class for Control and ToolStripItem that provides easy access to the Name property
    /// </summary>
    public static class ComponentNameExtension
    {
        /// <summary>
        /// Fetches the Name property of the Control or ToolStripItem
        /// </summary>
        /// <param name="component">Component to fetch Name for</param>
        /// <returns>The Name of the component</returns>
        public static string Name(this System.ComponentModel.Component component)
        {
            // Only Control and ToolStripItem carry a name; any other component yields null and is
            // skipped by callers.
            Control c = component as Control;
            if (c != null)
            {
                return c.Name;
            }

            ToolStripItem t = component as ToolStripItem;
            if (t != null)
            {
                return t.Name;
            }

            return null;
        }
    }
}
