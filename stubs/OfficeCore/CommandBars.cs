// Stand-in for the command bar part of the Office core library (Microsoft.Office.Core): the bars of an
// Outlook window (Explorer.CommandBars). The stand-in Outlook shows ribbons only, so a window's bars
// start empty; controls put on them can be found by tag and deleted.
namespace Microsoft.Office.Core
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public enum MsoControlType
    {
        msoControlButton = 1,
        msoControlEdit = 2,
        msoControlDropdown = 3,
        msoControlComboBox = 4,
        msoControlPopup = 10
    }

    public class CommandBars : IEnumerable
    {
        internal readonly List<CommandBar> List = new List<CommandBar>();

        public int Count => List.Count;
        /// <summary>
        /// A name that matches no bar gives null in this stub, unlike Office, which raises an error
        /// for an unknown command bar name.
        /// </summary>
        public CommandBar this[object Index] => Index is string name ? List.FirstOrDefault(b => b.Name == name) : List[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => List.GetEnumerator();

        /// <summary>The first control of the given type (any type when null) and tag on any bar.</summary>
        public CommandBarControl FindControl(object Type = null, object Id = null, object Tag = null, object Visible = null)
        {
            // Id and Visible are ignored in this stub, while Office's FindControl also matches a
            // control's built-in Id and, when Visible is true, looks only at visible controls.
            foreach (var bar in List)
            {
                var c = bar.Controls.Find(Type as MsoControlType?, Tag as string);
                if (c != null) return c;
            }
            return null;
        }
    }

    public class CommandBar
    {
        public string Name { get; set; }
        public CommandBarControls Controls { get; } = new CommandBarControls();
    }

    public class CommandBarControls : IEnumerable
    {
        internal readonly List<CommandBarControl> List = new List<CommandBarControl>();

        public int Count => List.Count;
        public CommandBarControl this[object Index] => List[Convert.ToInt32(Index) - 1];
        public IEnumerator GetEnumerator() => List.ToList().GetEnumerator();

        public CommandBarControl Add(object Type = null)
        {
            var t = Type is MsoControlType m ? m : MsoControlType.msoControlButton;
            var c = t == MsoControlType.msoControlPopup ? new CommandBarPopup() : new CommandBarControl(t);
            c.Owner = this;
            List.Add(c);
            return c;
        }

        internal CommandBarControl Find(MsoControlType? type, string tag)
        {
            foreach (var c in List)
            {
                if ((type == null || c.Type == type) && (tag == null || c.Tag == tag)) return c;
                if (c is CommandBarPopup p && p.Controls.Find(type, tag) is CommandBarControl inner) return inner;
            }
            return null;
        }
    }

    public class CommandBarControl
    {
        internal CommandBarControls Owner;

        internal CommandBarControl(MsoControlType type) { Type = type; }

        public MsoControlType Type { get; }
        public string Tag { get; set; }
        public string Caption { get; set; }

        public void Delete(object Temporary = null) => Owner?.List.Remove(this);
    }

    public class CommandBarPopup : CommandBarControl
    {
        internal CommandBarPopup() : base(MsoControlType.msoControlPopup) { }

        public CommandBarControls Controls { get; } = new CommandBarControls();
    }
}
