/*
 * Gives DataTemplateSelector subclasses protected wrappers that pass each delegate, its name, an
 * optional error callback and the logging flag straight to the matching CoreUtility helper, with
 * the name unchanged.
 */
using System;
using System.Threading.Tasks;
using Norrotec.Native.Core;
using Xamarin.Forms;

namespace Norrotec.Native.Elements
{
    /// <summary>
    /// The was require because we needed the xaml DataTemplateSelector to inherit from the .net standard core library. 
    /// Xamarin Plugin would let us inherit from this.
    /// </summary>
    public abstract class BaseDataTemplateSelector : DataTemplateSelector
	{
		public BaseDataTemplateSelector()
		{
		}

        /// <summary>
        /// An async lambda binds to Func&lt;Task&gt; ahead of Action, so such a call resolves to
        /// this overload. The error flag on Obsolete then makes it fail to compile, which leaves
        /// ExecuteMethodAsync as the route for async work.
        /// </summary>
        [Obsolete("Incorrect api call, use the Async Version of this method", true)]
        protected virtual void ExecuteMethod(string name, Func<Task> method, Action<Exception> onError = null, bool supressMethodLogging = false)
        { }      

        protected virtual void ExecuteMethod(string name, Action method, Action<Exception> onError = null, bool supressMethodLogging = false)
        {
            CoreUtility.ExecuteMethod(name, method, onError, supressMethodLogging);
        }

        protected virtual Task ExecuteMethodAsync(string name, Func<Task> method, Action<Exception> onError = null, bool supressMethodLogging = false)
        {
            return CoreUtility.ExecuteMethodAsync(name, method, onError, supressMethodLogging);
        }

        protected virtual T ExecuteFunction<T>(string name, Func<T> method, Action<Exception> onError = null, bool supressMethodLogging = false)
        {
            return CoreUtility.ExecuteFunction(name, method, onError, supressMethodLogging);
        }

        /// <summary>
        /// Supplies an error callback that rethrows whatever exception it receives, so a failure
        /// leaves through the callback rather than being absorbed by it.
        /// </summary>
        protected virtual T ExecuteThrowingFunction<T>(string name, Func<T> method, bool supressMethodLogging = false)
        {
            return CoreUtility.ExecuteFunction(name, method, (ex) => { throw ex; }, supressMethodLogging);
        }

        /// <summary>
        /// Unlike the synchronous wrappers, this one has no logging flag to pass on.
        /// </summary>
        protected virtual Task<T> ExecuteFunctionAsync<T>(string name, Func<Task<T>> method, Action<Exception> onError = null)
        {
            return CoreUtility.ExecuteFunctionAsync(name, method, onError);
        }

        protected virtual Task<T> ExecuteThrowingFunctionAsync<T>(string name, Func<Task<T>> method)
        {
            return CoreUtility.ExecuteFunctionAsync(name, method, (ex) => { throw ex; });
        }
    }
}
