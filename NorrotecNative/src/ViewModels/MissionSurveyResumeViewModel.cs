using System;
using Norrotec.Native.API;
using Norrotec.Native.Helpers;
using Norrotec.Native.Interfaces;
using Norrotec.Native.Models.Api;
using Newtonsoft.Json;
using Xamarin.Forms;
using System.Runtime.CompilerServices;
using Norrotec.Native.Pages;
using Norrotec.SDK.Models;
using Norrotec.Native.Models.UI;
using System.Net.Http;

namespace Norrotec.Native.ViewModels
{
    public class MissionSurveyResumeViewModel : BaseViewModel
    {
        /// <summary>
        /// Owner of the resume flow; both commands call into it, so it must be non-null before
        /// either of them runs.
        /// </summary>
        private ToDoViewModel _todoViewModel;
        private Command _startResumeCommand;
        private Command _revertResumeCommand;
        private Color _cellColor;


        /// <summary>
        /// Initialize runs before Cell and the to-do view model are assigned; it only sets the
        /// color, so it does not depend on them.
        /// </summary>
        public MissionSurveyResumeViewModel(INavigation navigation, Models.UI.Cell cell, ToDoViewModel toDoViewModel) : base("MissionSurveyResumeViewModel", navigation, "In Progress")
        {
            Initialize();
            Cell = cell;
            _todoViewModel = toDoViewModel;
        }

        public Models.UI.Cell Cell { get; set; }

        public Command StartResumeCommand
        {
            get
            {
                // Created on first read and cached, so the binding reuses one Command; Cell is
                // read when the command executes, not when it is created.
                return _startResumeCommand ?? (_startResumeCommand = new Command(async () => await _todoViewModel.StartResumeSurvey(Cell)));
            }
        }

        public Command RevertResumeCommand
        {
            get
            {
                return _revertResumeCommand ?? (_revertResumeCommand = new Command(async () => await _todoViewModel.CloseResumePage()));
            }
        }

        public override void OnAppear()
        {
            ExecuteMethod(nameof(OnAppear), () =>
            {
                base.OnAppear();
                API.SegmentAnalytics.ScreenView("Mission: Resume");
            });
        }

        #region Properties

        public Color CellColor
        {
            get
            {
                return _cellColor;
            }
            set
            {
                SetProperty(ref _cellColor, value);
            }
        }

        public string Text_Resume_Survey_H1
        {
            get
            {
                return API.Localize(I18NToken.Resume_Survey_H1, "Resume survey");
            }
        }

        public string Text_Resume_Survey_H2
        {
            get
            {
                return API.Localize(I18NToken.Resume_Survey_H2, "Are you ready to continue from where you left off?");
            }
        }

        public string Text_Resume_Survey_Not_Now_Button
        {
            get
            {
                return API.Localize(I18NToken.Resume_Survey_Not_Now_Button, "Not now");
            }
        }

        public string Text_Resume_Survey_Resume_Button
        {
            get
            {
                return API.Localize(I18NToken.Resume_Survey_Resume_Button, "Resume");
            }
        }

        #endregion

        #region METHODS

        /// <summary>
        /// Looks up the resume color resource and passes a fixed fallback color to the lookup; the
        /// result goes through the CellColor setter.
        /// </summary>
        protected void Initialize()
        {
            ExecuteMethod(nameof(Initialize), () =>
            {
                CellColor = ResourcesUtility.GetColorResource("ResumeSurveyMissionColor", Color.FromHex("#2F59ED"));
            });
        }

        #endregion
    }
}
