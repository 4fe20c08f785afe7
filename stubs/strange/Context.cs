// Stand-in for StrangeIoC's MVCS context, context view, views, mediators and mediation binder (a small
// working replacement written from the game's calls).
using System;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.command.api;
using strange.extensions.command.impl;
using strange.extensions.context.api;
using strange.extensions.injector.api;
using strange.extensions.injector.impl;
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;
using strange.framework.api;
using strange.extensions.context.impl;

namespace strange.extensions.context.api
{
	public enum ContextKeys { CONTEXT, CONTEXT_VIEW }

	[Flags]
	public enum ContextStartupFlags { AUTOMATIC = 0, MANUAL_MAPPING = 1 }

	public interface IContext
	{
		IContext Start();
		void OnRemove();
	}

}

namespace strange.extensions.mediation.api
{
	public interface IMediationBinding : IBinding
	{
		IMediationBinding To<T>();
	}

	public interface IMediationBinder
	{
		IMediationBinding Bind<T>();
	}
}

namespace strange.extensions.mediation.impl
{
	/// <summary>Registers with the nearest context view above it on Awake, or on Start if there was none yet.</summary>
	public class View : MonoBehaviour
	{
		internal MVCSContext context;

		public bool registeredWithContext { get; set; }

		protected virtual void Awake()
		{
			if (!registeredWithContext) bubbleToContext(this, true, false);
		}

		protected virtual void Start()
		{
			if (!registeredWithContext) bubbleToContext(this, true, true);
		}

		protected virtual void OnDestroy()
		{
			bubbleToContext(this, false, false);
		}

		/// <summary>
		/// finalTry is ignored: a view with no context view above it just stays unregistered, where
		/// StrangeIoC hands it to the first context made on the final try.
		/// </summary>
		protected virtual void bubbleToContext(MonoBehaviour view, bool toAdd, bool finalTry)
		{
			if (!toAdd)
			{
				if (context != null) context.RemoveView(this);
				return;
			}
			for (Transform t = view.transform; t != null; t = t.parent)
			{
				ContextView cv = t.GetComponent<ContextView>();
				if (cv != null && cv.context is MVCSContext c)
				{
					registeredWithContext = true;
					context = c;
					c.AddView(this);
					return;
				}
			}
		}
	}

	public class Mediator : MonoBehaviour
	{
		public virtual void OnRegister() { }
		public virtual void OnRemove() { }
	}

	public class MediationBinding : IMediationBinding
	{
		internal List<Type> mediators = new List<Type>();

		public IMediationBinding To<T>() { mediators.Add(typeof(T)); return this; }
	}

	/// <summary>Maps a view type (exactly) to one or more mediators.</summary>
	public class MediationBinder : IMediationBinder
	{
		internal Dictionary<Type, MediationBinding> bindings = new Dictionary<Type, MediationBinding>();

		public IMediationBinding Bind<T>()
		{
			MediationBinding b;
			if (!bindings.TryGetValue(typeof(T), out b)) bindings[typeof(T)] = b = new MediationBinding();
			return b;
		}
	}
}

namespace strange.extensions.context.impl
{
	public class ContextView : MonoBehaviour
	{
		public IContext context { get; set; }

		/// <summary>Removes the context, so its command bindings stop listening.</summary>
		protected virtual void OnDestroy()
		{
			if (context != null) context.OnRemove();
		}
	}

	public class MVCSContext : IContext
	{
		MonoBehaviour view;
		bool started;
		List<View> waiting = new List<View>();

		public IInjectionBinder injectionBinder { get; set; }
		public IMediationBinder mediationBinder { get; set; }
		public ICommandBinder commandBinder { get { return injectionBinder.GetInstance<ICommandBinder>(); } }

		public MVCSContext(MonoBehaviour view, ContextStartupFlags flags)
		{
			this.view = view;
			injectionBinder = new InjectionBinder();
			addCoreComponents();
			if ((flags & ContextStartupFlags.MANUAL_MAPPING) == 0) Start();
		}

		protected virtual void addCoreComponents()
		{
			injectionBinder.Bind<IInjectionBinder>().ToValue(injectionBinder);
			injectionBinder.Bind<IContext>().ToValue(this).ToName(ContextKeys.CONTEXT);
			injectionBinder.Bind<GameObject>().ToValue(view.gameObject).ToName(ContextKeys.CONTEXT_VIEW);
			injectionBinder.Bind<ICommandBinder>().To<SignalCommandBinder>().ToSingleton();
			mediationBinder = new MediationBinder();
			injectionBinder.Bind<IMediationBinder>().ToValue(mediationBinder);
		}

		protected virtual void mapBindings() { }

		/// <summary>Maps the bindings, then mediates the views that registered before the start.</summary>
		public virtual IContext Start()
		{
			// No postBindings or Launch step follows mapBindings here, unlike StrangeIoC's
			// Context.Start, which runs both after mapping.
			mapBindings();
			started = true;
			while (waiting.Count > 0)
			{
				View v = waiting[0];
				waiting.RemoveAt(0);
				if (v) mediate(v);
			}
			return this;
		}

		public virtual void OnRemove()
		{
			if (injectionBinder.GetInstance<ICommandBinder>() is SignalCommandBinder scb) scb.unbindAll();
		}

		internal void AddView(View v)
		{
			if (started) mediate(v);
			else waiting.Add(v);
		}

		internal void RemoveView(View v)
		{
			waiting.Remove(v);
			MediationBinding b;
			if (!((MediationBinder)mediationBinder).bindings.TryGetValue(v.GetType(), out b)) return;
			foreach (Type t in b.mediators)
				foreach (Mediator m in v.GetComponents<Mediator>())
					if (m.GetType() == t) m.OnRemove();
		}

		void mediate(View v)
		{
			InjectionBinder ib = (InjectionBinder)injectionBinder;
			ib.inject(v, null);
			MediationBinding b;
			if (!((MediationBinder)mediationBinder).bindings.TryGetValue(v.GetType(), out b)) return;
			Dictionary<Type, object> self = new Dictionary<Type, object> { { v.GetType(), v } };
			foreach (Type t in b.mediators)
			{
				Mediator m = (Mediator)v.gameObject.AddComponent(t);
				ib.inject(m, self);
				m.OnRegister();
			}
		}
	}
}
