// Stand-in for the Microsoft.Bcl.Async library (async support for .NET 4.0): TaskEx and its namespace, handed on to Task.
using System;
using System.Threading;

namespace Microsoft.Runtime.CompilerServices
{
}

namespace System.Threading.Tasks
{
	/// <summary>The task helpers of the async support library; on .NET 4.5 and later they are Task's own.</summary>
	public static class TaskEx
	{
		public static Task Run(Action action) { return Task.Run(action); }
		public static Task<TResult> Run<TResult>(Func<TResult> function) { return Task.Run(function); }
		public static Task Run(Func<Task> function) { return Task.Run(function); }
		public static Task<TResult> Run<TResult>(Func<Task<TResult>> function) { return Task.Run(function); }
		public static Task Delay(int millisecondsDelay) { return Task.Delay(millisecondsDelay); }
		public static Task Delay(TimeSpan delay) { return Task.Delay(delay); }
		public static Task Delay(int millisecondsDelay, CancellationToken token) { return Task.Delay(millisecondsDelay, token); }
		public static Task<TResult> FromResult<TResult>(TResult result) { return Task.FromResult(result); }
		public static Task WhenAll(params Task[] tasks) { return Task.WhenAll(tasks); }
		public static Task<Task> WhenAny(params Task[] tasks) { return Task.WhenAny(tasks); }
	}
}
