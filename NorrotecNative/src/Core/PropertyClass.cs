/*
 * Base for bindable objects that implements INotifyPropertyChanged. SetProperty stores a new value
 * and raises PropertyChanged only when the value differs from the old one by the type's default
 * equality.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Norrotec.Native.Core
{
	public class PropertyClass: INotifyPropertyChanged
	{
		public PropertyClass()
		{

		}

		/// <summary>
		/// Public, so outside code can raise the event for any named property; it goes through the
		/// same OnPropertyChanged path.
		/// </summary>
		public void RaisePropertyChanged(String propertyName)
		{
			CoreUtility.ExecuteMethod("PropertyClass.RaisePropertyChanged", () =>
			{
				OnPropertyChanged(propertyName);
			}); ;
		}

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// CallerMemberName fills in the calling property's name when none is passed.
		/// </summary>
		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = "") {
			CoreUtility.ExecuteMethod("PropertyClass.OnPropertyChanged", () => {
				PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
			});
		}

		protected virtual bool SetProperty<T>(ref T backingStore, T value,
            [CallerMemberName] string propertyName = "",
            Action onChanged = null)
        {
            // Example: setting 5 over 5 returns false and fires neither onChanged nor the event.
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;

            backingStore = value;
            // onChanged runs after the value is stored and before listeners are notified.
            onChanged?.Invoke();
            OnPropertyChanged(propertyName);
            return true;
        }
    }

}
