/*
 * Backs a learn card with heading, body and button texts, a background color, an emblem kind, a
 * tap command, a close command and a visibility flag. Every property is stored in a field and set
 * through SetProperty, so a bound view can follow changes to any of them.
 */
using Norrotec.Native.Core;
using Xamarin.Forms;

namespace Norrotec.Native.Models.UI
{
    public class LearnCardItem : PropertyClass
    {

        private string _learnH1;
        private string _learnBody;
        private string _learnButton;

        /// <summary>
        /// Kept as a string, not a Color, so any conversion to a color happens outside this class.
        /// </summary>
        private string _backgroundColor;
        private Command _tapCommand;
        private Command _closeCardCommand;
        private LearnCardEmblemKind _emblemKind;
        private bool _isCardVisible;
        
        public LearnCardItem()
        {
        }

        public string LearnH1
        {
            get
            {
                return _learnH1;
            }
            set
            {
                SetProperty(ref _learnH1, value);
            }
        }
        public string LearnBody
        {
            get
            {
                return _learnBody;
            }
            set
            {
                SetProperty(ref _learnBody, value);
            }
        }
        public string LearnButton
        {
            get
            {
                return _learnButton;
            }
            set
            {
                SetProperty(ref _learnButton, value);
            }
        }
      
        public string BackgroundColor
        {
            get
            {
                return _backgroundColor;
            }
            set
            {
                SetProperty(ref _backgroundColor, value);
            }
        }     
       
        public Command TapCommand 
        {
			get
			{
				return _tapCommand;
			}
			set
			{
				SetProperty(ref _tapCommand, value);
			}
		}

		public Command CloseCardCommand
		{
			get
			{
				return _closeCardCommand;
			}
			set
			{
				SetProperty(ref _closeCardCommand, value);
			}
		}

		public LearnCardEmblemKind EmblemKind
        {
            get
            {
                return _emblemKind;
            }
            set
            {
                SetProperty(ref _emblemKind, value);
            }
        }

        /// <summary>
        /// Starts false, the default for a bool field, so the card is not visible until something
        /// sets this to true.
        /// </summary>
        public bool IsCardVisible
        {
            get
            {
                return _isCardVisible;
            }
            set
            {
                SetProperty(ref _isCardVisible, value);
            }
        }
    }
}
