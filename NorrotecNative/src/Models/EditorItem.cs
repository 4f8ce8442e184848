/*
 * Describes one editable form field: its kind, labels, length limits and required flag, its value
 * as a string, date or Guid, list items, an image and a command. Title, Enabled, IsSelected and
 * IsValid go through PropertyClass.SetProperty, so bound views are notified when they change. All
 * other properties are plain auto-properties, so views bound to them do not refresh when they are
 * reassigned. Changes to IsSelected and IsValid are also reported through the IsValidChanged
 * callback.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Norrotec.Native.Core;

namespace Norrotec.Native.Models
{
    public class EditorItem : PropertyClass
    {
        public EditorItem()
        {
        }

        public Guid ID { get; set; }

        public string FieldName { get; set; }

        public EditorItemKind ItemType { get; set; }

        string _title;
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                SetProperty(ref _title, value);
            }
        }

        public string Description { get; set; }

        public string Placeholder { get; set; }

        public bool IsPassword { get; set; }

        public bool IsEmail { get; set; }

        bool _isSelected;
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // IsValidChanged also fires on selection changes, so a handler gets the item for
                // either change and must read both flags to know which one moved.
                if (SetProperty(ref _isSelected, value))
                {
                    IsValidChanged?.Invoke(this);
                }
            }
        }

        public bool IsRequired { get; set; }

        public string ErrorMessage { get; set; }

        public int MinLength { get; set; }

        public int MaxLength { get; set; }

        public DateTime? ValueDate { get; set; }

        /// <summary>
        /// Value, ValueDate and ValueGuid are independent, and nothing here keeps them in sync.
        /// </summary>
        public string Value { get; set; }

        public Guid? ValueGuid { get; set; }

        public ObservableCollection<EditorListItem> Items { get; set; }

        public string ImageUrl { get; set; }

        public byte[] ImageContent { get; set; }

        public ICommand Command { get; set; }

        bool _enabled;
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                SetProperty(ref _enabled, value);
            }
        }

        bool _isValid;
        public bool IsValid
        {
            get { return _isValid; }
            set
            {
                // The callback runs only when SetProperty returns true, so assigning the current
                // value again does not invoke it again.
                if(SetProperty(ref _isValid, value))
                {
                    IsValidChanged?.Invoke(this);
                }
            }
        }

        /// <summary>
        /// This is a single callback slot, not an event: assigning it replaces any earlier handler,
        /// and a null value is tolerated by the ?.Invoke calls.
        /// </summary>
        public Action<EditorItem> IsValidChanged { get; set; }
    }
}
