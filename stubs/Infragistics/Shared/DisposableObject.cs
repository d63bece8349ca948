// Stand-in for the missing rest of the control library: an object that raises Disposed once when disposed.
using System;

namespace Infragistics.Shared
{
	/// <summary>An object that can be disposed once and tells listeners.</summary>
	public abstract class DisposableObject : IDisposable
	{
		private bool disposed;

		/// <summary>True once disposed.</summary>
		public bool Disposed { get { return this.disposed; } }

		/// <summary>True once disposed.</summary>
		public bool IsDisposed { get { return this.disposed; } }

		/// <summary>Disposes the object.</summary>
		public void Dispose()
		{
			if (this.disposed)
				return;
			this.disposed = true;
			this.OnDispose();
			GC.SuppressFinalize(this);
		}

		/// <summary>Called once when the object is disposed.</summary>
		protected virtual void OnDispose()
		{
		}
	}
}
