using System;
using System.Threading;

namespace Rebex.Internal
{
	/// <summary>
	/// An asynchronous operation run on the thread pool: func(owner, method, arguments) runs after
	/// Start, its value or exception is kept, the wait handle is set and the user callback called.
	/// </summary>
	internal sealed class AsyncResult : IAsyncResult
	{
		private readonly bool completedSynchronously;
		private readonly Func<object, object, object[], object> func;
		private readonly object owner;
		private readonly Enum method;
		private readonly SynchronizationContext callbackContext;
		private readonly AsyncCallback userCallback;
		private readonly object userState;
		private readonly object[] arguments;
		private readonly ManualResetEvent waitHandle = new ManualResetEvent(false);
		private volatile bool isCompleted;

		/// <summary>
		/// completedSynchronously is what CompletedSynchronously reports; callbackContext, when
		/// not null, is where the user callback is posted, else it runs on the pool thread.
		/// </summary>
		public AsyncResult(bool completedSynchronously, Func<object, object, object[], object> func, object owner, Enum method, SynchronizationContext callbackContext, AsyncCallback userCallback, object userState, object[] arguments)
		{
			this.completedSynchronously = completedSynchronously;
			this.func = func;
			this.owner = owner;
			this.method = method;
			this.callbackContext = callbackContext;
			this.userCallback = userCallback;
			this.userState = userState;
			this.arguments = arguments;
		}

		public object Value { get; private set; }

		public Exception Exception { get; private set; }

		public object AsyncState
		{
			get { return userState; }
		}

		public WaitHandle AsyncWaitHandle
		{
			get { return waitHandle; }
		}

		public bool CompletedSynchronously
		{
			get { return completedSynchronously; }
		}

		public bool IsCompleted
		{
			get { return isCompleted; }
		}

		public void Start()
		{
			ThreadPool.QueueUserWorkItem(_ => Run());
		}

		private void Run()
		{
			try
			{
				Value = func(owner, method, arguments);
			}
			catch (Exception ex)
			{
				Exception = ex;
			}

			isCompleted = true;
			waitHandle.Set();

			if (userCallback == null)
				return;

			if (callbackContext != null)
				callbackContext.Post(_ => userCallback(this), null);
			else
				userCallback(this);
		}

		/// <summary>
		/// Checks that the IAsyncResult came from the owner for one of the methods, waits for it to
		/// finish and returns it.
		/// </summary>
		public static AsyncResult Extract(IAsyncResult asyncResult, object owner, string methodName, params Enum[] methods)
		{
			if (asyncResult == null)
				throw new ArgumentNullException("asyncResult");

			var result = asyncResult as AsyncResult;
			if (result == null || result.owner != owner || Array.IndexOf(methods, result.method) < 0)
				throw new ArgumentException(TextUtils.Format("The IAsyncResult was not returned by the matching Begin{0} call of this object.", methodName), "asyncResult");

			result.waitHandle.WaitOne();
			return result;
		}
	}
}
