/*
 * Backs one info card: a title, a label, and either one text or a list of texts. It also holds
 * whether the card can be edited and a command for navigating. ItemType and
 * NavigateCommandParameter are plain auto-properties, so changing them after binding raises
 * nothing; every other property goes through SetProperty.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Norrotec.Native.Core;
using Xamarin.Forms;

namespace Norrotec.Native.Models.UI
{
    public class InfoCardItem : PropertyClass
    {

        private bool _isCardEditable;
        private ICommand _navigateCommand;
        private string _infoTitle;
        private string _InfoLabel;
        private string _singleInfoText;
        private List<string> _multiInfoTexts;

        public InfoCardItem()
        {
        }

        public InfoItemKind ItemType { get; set; }
        public bool IsCardEditable
        {
            get
            {
                return _isCardEditable;
            }
            set
            {
                SetProperty(ref _isCardEditable, value);
            }
        }



        public ICommand NavigateCommand
        {
            get
            {
                return _navigateCommand;
            }
            set
            {
                SetProperty(ref _navigateCommand, value);
            }
        }
        /// <summary>
        /// Holds the profile page kind meant to go with NavigateCommand. Nothing in this class
        /// passes it to the command.
        /// </summary>
        public ProfilePageKind NavigateCommandParameter { get; set; }

        public string InfoTitle
        {
            get
            {
                return _infoTitle;
            }
            set
            {
                SetProperty(ref _infoTitle, value);
            }
        }
        public string InfoLabel
        {
            get
            {
                return _InfoLabel;
            }
            set
            {
                SetProperty(ref _InfoLabel, value);
            }
        }

        public string SingleInfoText
        {
            get
            {
                return _singleInfoText;
            }
            set
            {
                SetProperty(ref _singleInfoText, value);
            }
        }
        /// <summary>
        /// List&lt;string&gt; raises no change events, so adding to the current list is not
        /// reported. Assign a different list so the change goes through SetProperty.
        /// </summary>
        public List<string> MultiInfoTexts
        {
            get
            {
                return _multiInfoTexts;
            }
            set
            {
                SetProperty(ref _multiInfoTexts, value);
            }
        }
    }
}
