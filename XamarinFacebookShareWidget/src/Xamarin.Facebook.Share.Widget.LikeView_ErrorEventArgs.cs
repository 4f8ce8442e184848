/*
 * Carries the FacebookException from a Java onError callback to managed Error handlers. It is set
 * once at construction and can only be read afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Xamarin.Facebook.Share.Widget {
	public partial class LikeView {
		public class ErrorEventArgs : global::System.EventArgs {

			global::Xamarin.Facebook.FacebookException error;

			public ErrorEventArgs (global::Xamarin.Facebook.FacebookException error)
			{
				this.error = error;
			}

			public global::Xamarin.Facebook.FacebookException Error {
				get { return error; }
			}
		}
	}
}
