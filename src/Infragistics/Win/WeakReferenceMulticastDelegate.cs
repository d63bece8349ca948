using System;
using System.Collections.Generic;

namespace Infragistics.Win
{
	/// <summary>
	/// An utility that can be used to create multicast delegates that handle weak referencinf for their subscribers (ex. message filter)
	/// </summary>
	/// <typeparam name="EventArgsType">The EventArgs type tat the delegate supports</typeparam>
	internal class WeakReferenceMulticastDelegate<EventArgsType> where EventArgsType : System.EventArgs
	{
		private class WeakReferenceProxyEventHandler
		{
			// in case the instance method is implemented we will create a weak reference
			// to the object. but it still can be implemented without creating the reference
			// as long is it is static.
			//
			System.Reflection.MethodInfo method;
			/// <summary>
			/// Stays null for static methods, which is how IsInstanceMethod tells the two kinds
			/// apart.
			/// </summary>
			System.WeakReference targetRef;

			public WeakReferenceProxyEventHandler(object target, System.Reflection.MethodInfo method)
			{
				if (null != target)
					this.targetRef = new WeakReference(target);

				this.method = method;
			}

			public bool OnEventFired(object sender, EventArgsType e, Type delegateType)
			{
				object target = null;                

				if (this.IsInstanceMethod)
				{
					target = this.Target;
					if (null == target)
						return false;
				}

				// The delegate is rebuilt on every call so that no strong reference to the target
				// outlives the call; a null target is passed only for static methods.
				Delegate d = Delegate.CreateDelegate(delegateType, target, this.method);
				d.DynamicInvoke(new object[] { sender, e });
				
				return true;
			}

			public bool IsInstanceMethod
			{
				get
				{
					return null != this.targetRef;
				}
			}

			public System.Reflection.MethodInfo Method
			{
				get
				{
					return this.method;
				}
			}

			public object Target
			{
				get
				{
					return Utilities.GetWeakReferenceTarget(this.targetRef);
				}
			}
		}

		private int addCounter = 0;
		private System.Type delegateType;
		private object eventLock = new object();
		List<WeakReferenceProxyEventHandler> proxies = new List<WeakReferenceProxyEventHandler>();


		public WeakReferenceMulticastDelegate(System.Type delegateType)
		{
			this.delegateType = delegateType;
		}

		public void AddHandler(System.Delegate handler)
		{
			if (null == handler)
				return;

			// Handlers of any other delegate type are ignored without error, because
			// CreateDelegate in OnEventFired needs the exact type.
			if (handler.GetType() != this.delegateType)
				return;

			lock (eventLock)
			{
				WeakReferenceProxyEventHandler handlerObject = new WeakReferenceProxyEventHandler(handler.Target, handler.Method);
				proxies.Add(handlerObject);

				// we need this collection to be cleaned up every once in a while so the 
				// dead weak references can be removed.
				//
				if (0 == ++this.addCounter % 50)
				{
					for (int i = proxies.Count - 1; i >= 0; i--)
					{
						handlerObject = proxies[i];
						if (handlerObject.IsInstanceMethod && null == handlerObject.Target)
							proxies.RemoveAt(i);
					}
				}
			}
		}

		public void Invoke(object sender, EventArgsType e)
		{
			lock (eventLock)
			{
				WeakReferenceProxyEventHandler[] snapshot = proxies.ToArray();
				for (int i = 0; i < snapshot.Length; i++)
				{
					// Handlers run while the lock is held, so a handler that adds or removes
					// handlers on this same thread re-enters the lock and changes the list; the
					// loop walks a snapshot so such changes do not disturb it.
					if (false == snapshot[i].OnEventFired(sender, e, this.delegateType))
					{
						// in case the OnEventFired method returns false it 
						// means that the instance method was claimed by the GC
						//
						proxies.Remove(snapshot[i]);
					}
				}
			}
		}

		public void RemoveHandler(System.Delegate handler)
		{
			if (null == handler)
				return;

			if (handler.GetType() != this.delegateType)
				return;

			lock (eventLock)
			{
				object targetToRemove = handler.Target;
				System.Reflection.MethodInfo methodToRemove = handler.Method;
				// When the same handler was added several times, only one copy is removed per
				// call, matching ordinary event semantics.
				bool removeFirstOccurance = true;

				for (int i = 0; i < proxies.Count; i++)
				{
					WeakReferenceProxyEventHandler proxy = proxies[i];
					object target = proxy.Target;

					// Dead instance proxies are pruned during the same pass.
					if (null == target && proxy.IsInstanceMethod)
					{
						proxies.RemoveAt(i);
						i--;
						continue;
					}

					if (removeFirstOccurance &&
						targetToRemove == target &&
						methodToRemove == proxy.Method)
					{
						proxies.RemoveAt(i);
						i--;
						// remove only the first occurance
						removeFirstOccurance = false;
					}
				}
			}
		}
	}

}
