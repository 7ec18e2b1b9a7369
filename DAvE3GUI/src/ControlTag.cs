/*
 * Holds per-control settings as public fields that callers read and write directly; the
 * constructor starts strings empty, flags false and lastIndex at zero.
 */
using System;

namespace DAvE3GUI
{
    public class ControlTag
    {
        public string source;
        public bool dirty;
        public String imagesrc;
        public String valueField;
        public String eventName;
        public String format;

        public int lastIndex;

        public bool mouseDown;
        public bool Visible;

        public bool modal;

        /// <summary>
        /// valueField and eventName are not assigned here, so they stay null.
        /// </summary>
        public ControlTag()
        {
            source = "";
            dirty = false;
            imagesrc = "";
            format = "";
            mouseDown = false;
            lastIndex = 0;
            Visible = false;
            modal = false;
        }

    }
}
