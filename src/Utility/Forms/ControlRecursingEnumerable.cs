/*
 * Lists a component and everything beneath it in pre-order: the component first, then each child
 * control's subtree, then, for a tool strip, its direct items. Each GetEnumerator call rebuilds
 * the whole list, so it reflects the tree as it is at that moment.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace libEveMapNG.Utility.Forms
{
    internal class ControlRecursingEnumerable : IEnumerable<Component>
    {
        private Component rootControl;

        public ControlRecursingEnumerable(Component rootControl)
        {
            this.rootControl = rootControl;
        }

        #region IEnumerable<Component> Members

        public IEnumerator<Component> GetEnumerator()
        {
            List<Component> list = new List<Component>();
            BuildControlList(list, rootControl);

            return list.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// The non-generic enumerator delegates here so both interfaces walk the same list.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator ()
        {
            return this.GetEnumerator();
        }

        #endregion

        protected void BuildControlList(List<Component> list, Component current)
        {
            //add me
            list.Add(current);

            Control asControl = current as Control; 
            if( asControl != null )
            {
                foreach(Control control in asControl.Controls)
                {
                    BuildControlList(list, control);
                }
            }

            // Items are added without recursing, so drop-down items nested under them are not
            // listed.
            ToolStrip ts = current as ToolStrip;
            if (ts != null)
            {
                foreach (ToolStripItem tsi in ts.Items)
                {
                    list.Add(tsi);
                }
            }
        }
    }
}
