/*
 * Extends a redeem fragment item with persona data (reward figures, footnote, subtitle, data
 * items) and a tap command that runs a caller-supplied action; the setters go through the base
 * SetProperty.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace Norrotec.Native.Models.UI.Persona
{
    public class PersonaRedeemFragmentItem : RedeemFragmentItem
    {
        ICommand _viewDetailsCommand;
        PersonaUserData _personaData;
        FormattedString _footnote;
        List<PersonaDataItem> _personaItems;
        string _subTitle;

        /// <summary>
        /// The command is built once, on first read, from the current OnViewDetailsTap, so that
        /// action must be set first; reassigning it later does not reach the cached command.
        /// </summary>
        public ICommand ViewDetailsCommand => _viewDetailsCommand ?? (_viewDetailsCommand = new Command(OnViewDetailsTap));

        public Action OnViewDetailsTap { get; set; }

        public PersonaUserData PersonaData
        {
            get { return _personaData; }
            set { SetProperty(ref _personaData, value); }
        }

        public FormattedString Footnote
        {
            get { return _footnote; }
            set { SetProperty(ref _footnote, value); }
        }

        public List<PersonaDataItem> PersonaItems
        {
            get { return _personaItems; }
            set { SetProperty(ref _personaItems, value); }
        }

        public string SubTitle
        {
            get { return _subTitle; }
            set { SetProperty(ref _subTitle, value); }
        }
    }
}
