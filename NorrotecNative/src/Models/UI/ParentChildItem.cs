/*
 * One child's entry in a parent's child list. It holds a number, labels, a birth year, a gender
 * choice, delete flags and error state. OnPropertyChanged keeps the two error flags in step with
 * the inputs after the base handling has run. Equality compares only ChildNumber, so two items
 * with the same number count as the same child in comparisons and hashes.
 */
using System;
using System.Collections;
using Norrotec.Native.Core;
using Xamarin.Forms;

namespace Norrotec.Native.Models.UI
{
    public class ParentChildItem : ChildItemBase, IEquatable<ParentChildItem>
    {
        public ParentChildItem()
        {

        }
        private int? _birthYear;
        private string _selectedGender;
        private bool _hasGenderError;
        /// <summary>
        /// Neither this flag nor the touched flag below is read or written elsewhere in this class.
        /// Setting them is left to callers.
        /// </summary>
        private bool _isBirthYearValid;
        private bool _WasBirthYearTouched;
        private bool _hasBirthYearError;

        public int ChildNumber { get; set; }

        public string TitleText { get; set; }

        public string GenderText { get; set; }
        public string BirthYearText { get; set; }

        public int? BirthYear
        {
            get
            {
                return _birthYear;
            }
            set
            {
                SetProperty(ref _birthYear, value);
            }
        }

        public IList GenderItemsSource { get; set; }

        public string SelectedGender
        {
            get
            {
                return _selectedGender;
            }
            set
            {
                SetProperty(ref _selectedGender, value);
            }
        }

        public bool AllowDelete { get; set; }
        public bool CanDelete { get; set; }

        public bool HasGenderError
        {
            get
            {
                return _hasGenderError;
            }
            set
            {
                SetProperty(ref _hasGenderError, value);
            }
        }

        public bool IsBirthYearValid
        {
            get
            {
                return _isBirthYearValid;
            }
            set
            {
                SetProperty(ref _isBirthYearValid, value);
            }
        }

        public bool WasBirthYearTouched
        {
            get
            {
                return _WasBirthYearTouched;
            }
            set
            {
                SetProperty(ref _WasBirthYearTouched, value);
            }
        }

        public string BirthYearError { get; set; }

        public bool HasBirthYearError
        {
            get
            {
                return _hasBirthYearError;
            }
            set
            {
                SetProperty(ref _hasBirthYearError, value);
            }
        }

        /// <summary>
        /// Runs inside CoreUtility.ExecuteMethod under a fixed name. The base call comes first, so
        /// the base class handles propertyName before either error flag changes.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = "")
        {
            CoreUtility.ExecuteMethod("ParentChildItem.OnPropertyChanged", () => {

                base.OnPropertyChanged(propertyName);

                if (propertyName == nameof(SelectedGender))
                {
                    // Choosing a gender clears the gender error. Clearing the selection does not
                    // set the error, so raising it is left to callers.
                    if (!string.IsNullOrEmpty(SelectedGender))
                    {
                        HasGenderError = false;
                    }
                }
                else if (propertyName == nameof(BirthYear))
                {
                    // A null year leaves HasBirthYearError as it was. Otherwise the year is
                    // compared with the local clock: next year gives true, and this year or any
                    // earlier year gives false.
                    if (BirthYear != null)
                    {
                        if (BirthYear > DateTimeOffset.Now.Year)
                        {
                            HasBirthYearError = true;
                        }
                        else
                        {
                            HasBirthYearError = false;
                        }
                    }
                }

            });
        }
        
         /// <summary>
         /// Hashes only ChildNumber, which matches both Equals overloads, so equal items always
         /// share a hash.
         /// </summary>
         public override int GetHashCode()
         {
             return CoreUtility.ExecuteFunction<int>("ParentChildItem.GetHashCode", () => {
                return ChildNumber.GetHashCode();
             });
         }

         /// <summary>
         /// Any object that is not a ParentChildItem, null included, compares false. For a
         /// ParentChildItem the typed overload decides.
         /// </summary>
         public override bool Equals(object obj)
         {
             return CoreUtility.ExecuteFunction<bool>("ParentChildItem.Equals", () => {
                 return obj is ParentChildItem
                   ? Equals((ParentChildItem)obj)
                   : false;
             });
         }

         /// <summary>
         /// Two items are equal when their ChildNumber values match, even if every other field
         /// differs.
         /// </summary>
         public bool Equals(ParentChildItem other)
         {
             return CoreUtility.ExecuteFunction<bool>("ParentChildItem.Equals", () => {
                 return other.ChildNumber == this.ChildNumber;
             });
         }
    }
}
