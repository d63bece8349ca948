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

		/// <summary>Whether a type's assembly has the same public key as the library's (both unsigned counts as the same).</summary>
		public static bool HasSamePublicKey(Type type)
		{
			if (type == null)
				return false;
			byte[] mine = typeof(DisposableObject).Assembly.GetName().GetPublicKeyToken() ?? new byte[0];
			byte[] theirs = type.Assembly.GetName().GetPublicKeyToken() ?? new byte[0];
			return System.Linq.Enumerable.SequenceEqual(mine, theirs);
		}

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

		/// <summary>
		/// A copy of an object: through its own public parameterless Clone method when it has one,
		/// otherwise through a binary serialization round trip that resolves types with the binder.
		/// </summary>
		public static object CloneSerializableObject(object source, System.Runtime.Serialization.SerializationBinder binder)
		{
			if (source == null)
				return null;
			System.Reflection.MethodInfo clone = source.GetType().GetMethod("Clone", System.Type.EmptyTypes);
			if (clone != null)
				return clone.Invoke(source, null);
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			formatter.Binder = binder;
			using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
			{
				formatter.Serialize(stream, source);
				stream.Position = 0;
				return formatter.Deserialize(stream);
			}
		}
	}
}
