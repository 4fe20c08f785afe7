// Stand-in for StrangeIoC's injection binder (a small working replacement written from the game's
// calls): Bind/To/ToValue/ToSingleton/CrossContext, named keys and [Inject] property injection.
using System;
using System.Collections.Generic;
using System.Reflection;
using strange.extensions.injector;
using strange.extensions.injector.api;

/// <summary>Marks a property to be filled by the context's injection binder, optionally by a name key.</summary>
[AttributeUsage(AttributeTargets.Property)]
public class Inject : Attribute
{
	public object name;

	public Inject() { }
	public Inject(object name) { this.name = name; }
}

namespace strange.extensions.injector
{
	public class InjectionException : Exception
	{
		public InjectionException(string message) : base(message) { }
	}
}

namespace strange.extensions.injector.api
{
	public interface IInjectionBinding
	{
		IInjectionBinding To<T>();
		IInjectionBinding ToValue(object value);
		IInjectionBinding ToSingleton();
		IInjectionBinding ToName(object name);
		IInjectionBinding CrossContext();
	}

	public interface IInjectionBinder
	{
		IInjectionBinding Bind<T>();
		T GetInstance<T>();
		void Unbind<T>();
	}
}

namespace strange.extensions.injector.impl
{
	public class InjectionBinding : IInjectionBinding
	{
		internal Type key;
		internal object name;
		internal Type concrete;
		internal object value;
		internal bool hasValue, singleton;
		InjectionBinder owner;

		internal InjectionBinding(InjectionBinder owner, Type key)
		{
			this.owner = owner;
			this.key = key;
			concrete = key;
		}

		public IInjectionBinding To<T>() { concrete = typeof(T); return this; }
		public IInjectionBinding ToValue(object v) { value = v; hasValue = true; return this; }
		public IInjectionBinding ToSingleton() { singleton = true; return this; }

		public IInjectionBinding ToName(object n)
		{
			owner.move(this, owner, n);
			return this;
		}

		/// <summary>Moves the binding to the binder every context shares.</summary>
		public IInjectionBinding CrossContext()
		{
			owner.move(this, InjectionBinder.cross, name);
			owner = InjectionBinder.cross;
			return this;
		}

		internal object instance(InjectionBinder requester)
		{
			if (hasValue) return value;
			object made = Activator.CreateInstance(concrete, true);
			if (singleton)
			{
				value = made;
				hasValue = true;
			}
			requester.inject(made, null);
			return made;
		}
	}

	public class InjectionBinder : IInjectionBinder
	{
		/// <summary>Bindings made CrossContext by any context, seen by every context.</summary>
		internal static InjectionBinder cross = new InjectionBinder();

		Dictionary<KeyValuePair<Type, object>, InjectionBinding> bindings = new Dictionary<KeyValuePair<Type, object>, InjectionBinding>();

		static KeyValuePair<Type, object> keyOf(Type t, object name) { return new KeyValuePair<Type, object>(t, name); }

		public IInjectionBinding Bind<T>() { return bind(typeof(T)); }

		internal InjectionBinding bind(Type t)
		{
			InjectionBinding b = new InjectionBinding(this, t);
			bindings[keyOf(t, null)] = b;
			return b;
		}

		internal void move(InjectionBinding b, InjectionBinder to, object name)
		{
			bindings.Remove(keyOf(b.key, b.name));
			b.name = name;
			to.bindings[keyOf(b.key, name)] = b;
		}

		internal InjectionBinding find(Type t, object name)
		{
			InjectionBinding b;
			if (bindings.TryGetValue(keyOf(t, name), out b)) return b;
			if (this != cross && cross.bindings.TryGetValue(keyOf(t, name), out b)) return b;
			return null;
		}

		public T GetInstance<T>() { return (T)getInstance(typeof(T), null); }

		internal object getInstance(Type t, object name)
		{
			InjectionBinding b = find(t, name);
			if (b == null) throw new InjectionException("No binding for " + t.Name + (name == null ? "" : " named " + name));
			return b.instance(this);
		}

		public void Unbind<T>() { bindings.Remove(keyOf(typeof(T), null)); }

		/// <summary>Fills every [Inject] property of target; extras give values by exact type before the bindings.</summary>
		internal void inject(object target, Dictionary<Type, object> extras)
		{
			// Only [Inject] setters are filled; this stub runs no [PostConstruct] methods and does
			// no constructor injection, both of which StrangeIoC's injector supports.
			for (Type t = target.GetType(); t != null && t != typeof(object); t = t.BaseType)
				foreach (PropertyInfo p in t.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					Inject attr = p.GetCustomAttribute<Inject>();
					if (attr == null || !p.CanWrite) continue;
					object v;
					if (attr.name != null || extras == null || !extras.TryGetValue(p.PropertyType, out v))
					{
						try { v = getInstance(p.PropertyType, attr.name); }
						catch (InjectionException e) { throw new InjectionException(e.Message + " while injecting " + target.GetType().Name + "." + p.Name); }
					}
					p.SetValue(target, v);
				}
		}
	}
}
