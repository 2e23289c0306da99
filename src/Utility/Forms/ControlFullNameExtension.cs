using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace libEveMapNG.Utility.Forms
{
    /// <summary>
    /// Extension class for Control that adds the directoryish FullName fetching capability
    /// </summary>
    /// <example>
    /// <![CDATA[
    /// thisControl.Name               = "status1";
    /// thisControl.Parent.Name        = "myStatusStrip";
    /// thisControl.Parent.Parent.Name = "myTopBar";
    /// 
    /// thisControl.FullName() == "myTopBar.myStatusStrip.status1";
    /// ]]>
    /// </example>
    public static class ControlFullNameExtension
    {
        /// <summary>
        /// Fetches the full hierarchical name of the Control as a dot seperated string
        /// </summary>
        /// <param name="control">Control to build name for</param>
        /// <returns>The full hierarchical name of the Control</returns>
        public static string FullName(this Control control)
        {
            List<Control> list = ControlStack(control);
            StringBuilder name = new StringBuilder();
            bool isFirst = true;

            // The stack runs child to root, so it is reversed to build the name from the root
            // down.
            list.Reverse();

            foreach (Control c in list)
            {
                // Unnamed ancestors are skipped without leaving an empty segment, so "top" > "" >
                // "status1" gives "top.status1".
                if (c.Name.Length > 0)
                {
                    if (isFirst)
                    {
                        isFirst = false;
                    }
                    else
                    {
                        name.Append(".");
                    }

                    name.Append(c.Name);
                }
            }

            return name.ToString();
        }

        /// <summary>
        /// Creates a List object containing a progression of Controls from a child to Parent
        /// </summary>
        /// <param name="control">Control to build stack for</param>
        /// <returns>List object with stack of Control objects</returns>
        public static List<Control> ControlStack(this Control control)
        {
            return BuildControlStack(control, new List<Control>());
        }

        /// <summary>
        /// Appends the control and then each parent up to the root, so index 0 is always the
        /// starting control.
        /// </summary>
        public static List<Control> BuildControlStack(Control control, List<Control> list)
        {
            list.Add(control);

            if (control.Parent != null)
            {
                BuildControlStack(control.Parent, list);
            }

            return list;
        }
    }
}
