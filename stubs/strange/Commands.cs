// Stand-in for StrangeIoC's commands and SignalCommandBinder (a small working replacement): a signal
// bound to commands runs them in order on each dispatch, with the payload injected by type.
using System;
using System.Collections.Generic;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using strange.extensions.signal.impl;
using strange.framework.api;

namespace strange.framework.api
{
	public interface IBinding { }
}

namespace strange.extensions.command.api
{
	public interface ICommandBinding : IBinding
	{
		ICommandBinding To<T>();
		ICommandBinding Once();
		ICommandBinding Pooled();
		ICommandBinding InParallel();
	}

	public interface ICommandBinder
	{
		ICommandBinding Bind<T>();
		ICommandBinding GetBinding<T>();
		void Unbind<T>();
		void Unbind(IBinding binding);
	}
}

namespace strange.extensions.command.impl
{
	public class Command
	{
		internal bool retained, running;

		public virtual void Execute() { }

		/// <summary>Keeps the command alive after Execute until Release.</summary>
		public void Retain() { retained = true; }

		/// <summary>
		/// Only clears the flag here; StrangeIoC's Release also reports the command to its binder,
		/// which is what lets a sequence move on.
		/// </summary>
		public void Release() { retained = false; }
	}

	public class CommandBinding : ICommandBinding
	{
		internal Type signalType;
		internal BaseSignal signal;
		internal Action<object[]> handler;
		internal List<Type> commands = new List<Type>();
		internal bool once, pooled;
		Dictionary<Type, List<Command>> pool = new Dictionary<Type, List<Command>>();

		public ICommandBinding To<T>() { commands.Add(typeof(T)); return this; }
		public ICommandBinding Once() { once = true; return this; }
		public ICommandBinding Pooled() { pooled = true; return this; }

		/// <summary>Commands already run side by side, each in turn on the dispatch.</summary>
		public ICommandBinding InParallel() { return this; }

		internal Command take(Type t)
		{
			if (!pooled) return (Command)Activator.CreateInstance(t, true);
			List<Command> list;
			if (!pool.TryGetValue(t, out list)) pool[t] = list = new List<Command>();
			foreach (Command c in list)
				if (!c.retained && !c.running) return c;
			Command made = (Command)Activator.CreateInstance(t, true);
			list.Add(made);
			return made;
		}
	}

	public class SignalCommandBinder : ICommandBinder
	{
		[Inject] public IInjectionBinder injectionBinder { get; set; }

		Dictionary<Type, CommandBinding> bindings = new Dictionary<Type, CommandBinding>();

		/// <summary>Binding a signal also makes it injectable, as a singleton of this context unless bound already.</summary>
		public ICommandBinding Bind<T>()
		{
			CommandBinding b;
			if (bindings.TryGetValue(typeof(T), out b)) return b;
			InjectionBinder ib = (InjectionBinder)injectionBinder;
			if (ib.find(typeof(T), null) == null) ib.bind(typeof(T)).ToSingleton();
			b = new CommandBinding();
			b.signalType = typeof(T);
			b.signal = (BaseSignal)ib.getInstance(typeof(T), null);
			CommandBinding bound = b;
			b.handler = args => run(bound, args);
			b.signal.binderListeners.Add(b.handler);
			bindings[typeof(T)] = b;
			return b;
		}

		public ICommandBinding GetBinding<T>()
		{
			CommandBinding b;
			return bindings.TryGetValue(typeof(T), out b) ? b : null;
		}

		public void Unbind<T>() { Unbind(GetBinding<T>()); }

		public void Unbind(IBinding binding)
		{
			CommandBinding b = binding as CommandBinding;
			CommandBinding current;
			if (b == null || !bindings.TryGetValue(b.signalType, out current) || current != b) return;
			bindings.Remove(b.signalType);
			b.signal.binderListeners.Remove(b.handler);
		}

		internal void unbindAll()
		{
			foreach (CommandBinding b in new List<CommandBinding>(bindings.Values)) Unbind(b);
		}

		void run(CommandBinding b, object[] args)
		{
			Dictionary<Type, object> payload = new Dictionary<Type, object>();
			List<Type> types = b.signal.GetTypes();
			// Payload values are keyed by declared type, so two of one type leave only the last;
			// StrangeIoC's binder throws a signal exception for such a mapping instead.
			for (int i = 0; i < types.Count; i++) payload[types[i]] = args[i];
			if (b.once) Unbind(b);
			foreach (Type t in b.commands.ToArray())
			{
				Command c = b.take(t);
				((InjectionBinder)injectionBinder).inject(c, payload);
				c.running = true;
				try { c.Execute(); }
				finally { c.running = false; }
			}
		}
	}
}
