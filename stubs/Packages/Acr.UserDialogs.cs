// Stand-in for the NuGet package Acr.UserDialogs (alerts, confirmations, action sheets, toasts and
// the loading indicator), which no registry here serves. It keeps the members NorrotecNative
// calls. These are screens the user sees and answers: StandInUserDialogs keeps what is shown
// (Current, Toasts, IsLoading) and the Alert / Confirm / ActionSheet tasks wait for the answer,
// which the device stand-in (stubs/Device) gives through PendingDialog.Answer or Cancel.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Acr.UserDialogs
{
    public class AlertConfig
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public string OkText { get; set; } = "Ok";
    }

    public class ConfirmConfig
    {
        public string Title { get; set; }

        public string Message { get; set; }

        public string OkText { get; set; } = "Ok";

        public string CancelText { get; set; } = "Cancel";
    }

    public interface IUserDialogs
    {
        IDisposable Alert(string message, string title = null, string okText = null);

        Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);

        Task AlertAsync(AlertConfig config, CancellationToken? cancelToken = null);

        Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null);

        Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons);

        IDisposable Toast(string title, TimeSpan? dismissTimer = null);

        void ShowLoading(string title = null);

        void HideLoading();
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; set; } = new StandInUserDialogs();

        /// <summary>
        /// Called by the Android activity at its start (stubs/Android has no class of this name):
        /// a newly started app begins with no dialogs open.
        /// </summary>
        public static void Init(Func<object> topActivityFactory)
        {
            Instance = new StandInUserDialogs();
        }
    }

    /// <summary>A dialog on screen, waiting for the user's answer.</summary>
    public sealed class PendingDialog : IDisposable
    {
        readonly StandInUserDialogs _owner;
        readonly Action<int> _answer;
        readonly int _cancelIndex;

        internal PendingDialog(StandInUserDialogs owner, string title, string message, IEnumerable<string> buttons, int cancelIndex, Action<int> answer)
        {
            _owner = owner;
            Title = title;
            Message = message;
            Buttons = buttons.ToList();
            _cancelIndex = cancelIndex;
            _answer = answer;
        }

        public string Title { get; }

        public string Message { get; }

        public IReadOnlyList<string> Buttons { get; }

        /// <summary>Taps the button at this index of Buttons.</summary>
        public void Answer(int buttonIndex)
        {
            if (buttonIndex < 0 || buttonIndex >= Buttons.Count)
                throw new ArgumentOutOfRangeException(nameof(buttonIndex));

            if (_owner.Close(this))
                _answer(buttonIndex);
        }

        /// <summary>
        /// Back on the dialog: an alert is acknowledged, a confirmation refused, an action sheet
        /// answered with its cancel choice (null when it has none).
        /// </summary>
        public void Cancel()
        {
            if (_owner.Close(this))
                _answer(_cancelIndex);
        }

        /// <summary>The app took the dialog away without an answer.</summary>
        public void Dispose()
        {
            _owner.Close(this);
        }
    }

    public class StandInUserDialogs : IUserDialogs
    {
        readonly object _sync = new object();
        readonly List<PendingDialog> _open = new List<PendingDialog>();
        readonly List<string> _toasts = new List<string>();

        /// <summary>The topmost open dialog, null when none.</summary>
        public PendingDialog Current
        {
            get
            {
                lock (_sync)
                {
                    return _open.LastOrDefault();
                }
            }
        }

        /// <summary>Every toast shown, in order.</summary>
        public IList<string> Toasts => _toasts;

        public bool IsLoading { get; private set; }

        public IDisposable Alert(string message, string title = null, string okText = null)
        {
            return Show(title, message, new[] { okText ?? "Ok" }, 0, _ => { });
        }

        public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null)
        {
            return AlertAsync(new AlertConfig { Message = message, Title = title, OkText = okText ?? "Ok" }, cancelToken);
        }

        public Task AlertAsync(AlertConfig config, CancellationToken? cancelToken = null)
        {
            var tcs = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            var dialog = Show(config.Title, config.Message, new[] { config.OkText ?? "Ok" }, 0, _ => tcs.TrySetResult(true));
            WhenCancelled(cancelToken, dialog, tcs);
            return tcs.Task;
        }

        /// <summary>Buttons: OkText (answers true), CancelText (answers false).</summary>
        public Task<bool> ConfirmAsync(ConfirmConfig config, CancellationToken? cancelToken = null)
        {
            var tcs = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            var dialog = Show(config.Title, config.Message, new[] { config.OkText ?? "Ok", config.CancelText ?? "Cancel" }, 1, i => tcs.TrySetResult(i == 0));
            WhenCancelled(cancelToken, dialog, tcs);
            return tcs.Task;
        }

        /// <summary>Buttons: the choices, then destructive and cancel when given; answers the text.</summary>
        public Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons)
        {
            var choices = (buttons ?? new string[0]).ToList();
            if (destructive != null)
                choices.Add(destructive);
            var cancelIndex = choices.Count;
            if (cancel != null)
                choices.Add(cancel);

            var tcs = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
            var dialog = Show(title, null, choices, cancelIndex, i => tcs.TrySetResult(i < choices.Count ? choices[i] : null));
            WhenCancelled(cancelToken, dialog, tcs);
            return tcs.Task;
        }

        public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
        {
            lock (_sync)
            {
                _toasts.Add(title);
            }

            return new ShownToast();
        }

        public void ShowLoading(string title = null)
        {
            IsLoading = true;
        }

        public void HideLoading()
        {
            IsLoading = false;
        }

        internal bool Close(PendingDialog dialog)
        {
            lock (_sync)
            {
                return _open.Remove(dialog);
            }
        }

        PendingDialog Show(string title, string message, IEnumerable<string> buttons, int cancelIndex, Action<int> answer)
        {
            var dialog = new PendingDialog(this, title, message, buttons, cancelIndex, answer);
            lock (_sync)
            {
                _open.Add(dialog);
            }

            return dialog;
        }

        /// <summary>A toast goes away by itself; it stays in Toasts as shown.</summary>
        sealed class ShownToast : IDisposable
        {
            public void Dispose()
            {
            }
        }

        static void WhenCancelled<T>(CancellationToken? cancelToken, PendingDialog dialog, TaskCompletionSource<T> tcs)
        {
            cancelToken?.Register(() =>
            {
                dialog.Dispose();
                tcs.TrySetCanceled();
            });
        }
    }
}
