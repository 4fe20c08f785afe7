// Stand-in for StrangeIoC's signals (a small working replacement): 0 to 3 payloads, each listener added once.
using System;
using System.Collections.Generic;
using strange.extensions.signal.api;

namespace strange.extensions.signal.api
{
	public interface IBaseSignal
	{
		List<Type> GetTypes();
	}
}

namespace strange.extensions.signal.impl
{
	public abstract class BaseSignal : IBaseSignal
	{
		internal List<Delegate> listeners = new List<Delegate>();
		/// <summary>Called with the payload after the typed listeners; the command binder listens here.</summary>
		internal List<Action<object[]>> binderListeners = new List<Action<object[]>>();

		public abstract List<Type> GetTypes();

		protected void add(Delegate d)
		{
			if (d != null && !listeners.Contains(d)) listeners.Add(d);
		}

		protected void remove(Delegate d) { listeners.Remove(d); }

		protected Delegate[] current() { return listeners.ToArray(); }

		protected void toBinder(params object[] args)
		{
			foreach (Action<object[]> a in binderListeners.ToArray()) a(args);
		}
	}

	public class Signal : BaseSignal
	{
		public override List<Type> GetTypes() { return new List<Type>(); }
		public void AddListener(Action callback) { add(callback); }
		public void RemoveListener(Action callback) { remove(callback); }

		public void Dispatch()
		{
			foreach (Action a in current()) a();
			toBinder();
		}
	}

	public class Signal<T> : BaseSignal
	{
		public override List<Type> GetTypes() { return new List<Type> { typeof(T) }; }
		public void AddListener(Action<T> callback) { add(callback); }
		public void RemoveListener(Action<T> callback) { remove(callback); }

		public void Dispatch(T t)
		{
			foreach (Action<T> a in current()) a(t);
			toBinder(t);
		}
	}

	public class Signal<T, U> : BaseSignal
	{
		public override List<Type> GetTypes() { return new List<Type> { typeof(T), typeof(U) }; }
		public void AddListener(Action<T, U> callback) { add(callback); }
		public void RemoveListener(Action<T, U> callback) { remove(callback); }

		public void Dispatch(T t, U u)
		{
			foreach (Action<T, U> a in current()) a(t, u);
			toBinder(t, u);
		}
	}

	/// <summary>
	/// The stub stops at three payloads; StrangeIoC also has a four-payload Signal&lt;T, U, V,
	/// W&gt;.
	/// </summary>
	public class Signal<T, U, V> : BaseSignal
	{
		public override List<Type> GetTypes() { return new List<Type> { typeof(T), typeof(U), typeof(V) }; }
		public void AddListener(Action<T, U, V> callback) { add(callback); }
		public void RemoveListener(Action<T, U, V> callback) { remove(callback); }

		public void Dispatch(T t, U u, V v)
		{
			foreach (Action<T, U, V> a in current()) a(t, u, v);
			toBinder(t, u, v);
		}
	}
}
