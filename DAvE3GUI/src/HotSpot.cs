/*
 * An invisible control makes its parent visible only while the mouse is within the hotspot's
 * bounds. Once attached, it listens to mouse moves on its parent and grandparent, hides the
 * parent, and raises its own MouseDown for clicks on the grandparent. init runs again whenever the
 * hotspot's parent or that parent's parent changes, so the hooks follow the control tree.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DAvE3GUI
{

    public class HotSpot : System.Windows.Forms.Control
    {
        public HotSpot(){
            bInitialized = false;
            base.Visible = false;
        }
        private bool bInitialized;
        private void init()
        {
            if(this.Parent == null)
            {
                bInitialized = false;
                return;
            }
            base.Parent.ParentChanged += new EventHandler(Parent_ParentChanged);
            base.Parent.MouseMove += new MouseEventHandler(MouseMoveHdlr);

            if(this.Parent.Parent == null)
            {
                return;
            }
            base.Parent.Parent.MouseMove += new MouseEventHandler(MouseMoveHdlr);
            base.Parent.Parent.MouseDown += new MouseEventHandler(Parent_MouseDown);
            this.Parent.Visible = false;
            bInitialized = true;
        }
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            init();
        }
        private void Parent_ParentChanged(object sender, EventArgs e)
        {
            init();
        }
        /// <summary>
        /// Events come from both the parent and the grandparent, so the point is converted to
        /// screen coordinates through the sender. It is then compared with Bounds, which are mapped
        /// to the screen from the parent's client area.
        /// </summary>
        protected virtual void MouseMoveHdlr(object sender, MouseEventArgs e)
        {
            if(bInitialized)
			{
            Point p = new Point(e.X, e.Y);
            p = ((Control)sender).PointToScreen(p);
            if (this.Parent.RectangleToScreen(this.Bounds).Contains(p))
            {
                this.Parent.Visible = true;
            }
            else
                this.Parent.Visible = false;
			}
        }
        private void Parent_MouseDown(object sender, MouseEventArgs e)
        {
            OnMouseDown(e);
            
        }
    }
}
