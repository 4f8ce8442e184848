/*
 * A selectable list entry that belongs to an editor item. It carries an ID, a stored value and a
 * display name, and it tells one listener when its selection changes.
 */
using System;
using Norrotec.Native.Core;

namespace Norrotec.Native.Models
{
    public class EditorListItem : PropertyClass
    {
        public Guid ID { get; set; }
        public string Value { get; set; }
        public string DisplayName { get; set; }
        public EditorItem Parent { get; set; }
        public Guid? ParentID { get; set; }

        private bool _selected;
        public bool Selected
        {
            get
            {
                return _selected;
            }
            set
            {
                // OnSelectedChanged runs only when SetProperty returns true. The null check lets
                // the item work with no listener set.
                if (SetProperty(ref _selected, value))
                {
                    OnSelectedChanged?.Invoke(this);
                }
            }
        }

        public Action<EditorListItem> OnSelectedChanged { get; set; }
    }
}
