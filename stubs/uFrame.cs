// Stand-in for the uFrame MVVM library: a small working replacement of the members that the game calls
// (observable properties, commands, controllers, the container with [Inject], scene manager and view bindings).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class DiagramInfoAttribute : Attribute
{
	public DiagramInfoAttribute(string name) { }
}

public class UFGroupAttribute : Attribute
{
	public UFGroupAttribute(string name) { }
}

public class UFToggleGroupAttribute : Attribute
{
	public UFToggleGroupAttribute(string name) { }
}

public class UFRequireInstanceMethodAttribute : Attribute
{
	public UFRequireInstanceMethodAttribute(string name) { }
}

[AttributeUsage(AttributeTargets.Property)]
public class InjectAttribute : Attribute
{
	public string Name { get; private set; }

	public InjectAttribute(string name = null)
	{
		Name = name;
	}
}

/// <summary>
/// An observable value: its subscribers are called when Value changes to a different value.
/// </summary>
public class P<T>
{
	private T _value;

	public event Action<T> Changed;

	public T Value
	{
		get { return _value; }
		set
		{
			if (EqualityComparer<T>.Default.Equals(_value, value)) return;
			_value = value;
			if (Changed != null) Changed(value);
		}
	}
}

public class ModelCollection<T> : ObservableCollection<T>
{
}

public interface ICommand
{
	void Execute(object arg);
}

public class Command : ICommand
{
	private readonly Action<object> _action;

	public Command(Action<object> action)
	{
		_action = action;
	}

	public void Execute(object arg)
	{
		_action(arg);
	}
}

public abstract class ViewModel
{
	/// <summary>
	/// With initialize true the commands are wired to the controller.
	/// </summary>
	protected ViewModel(Controller controller, bool initialize)
	{
		if (initialize) WireCommands(controller);
	}

	protected virtual void WireCommands(Controller controller) { }
}

public abstract class Controller
{
	public IGameContainer Container { get; set; }

	public abstract ViewModel CreateEmpty();

	public ViewModel Create()
	{
		var viewModel = CreateEmpty();
		Initialize(viewModel);
		return viewModel;
	}

	public abstract void Initialize(ViewModel viewModel);

	public void ExecuteCommand(ICommand command, object arg = null)
	{
		command.Execute(arg);
	}
}

public interface IGameContainer
{
	void RegisterViewModel<T>(T viewModel, string name) where T : ViewModel;
	void RegisterController<T>(T controller) where T : Controller;
	T Resolve<T>(string name = null);
	void InjectAll();
}

public class GameContainer : IGameContainer
{
	private readonly List<KeyValuePair<string, object>> _instances = new List<KeyValuePair<string, object>>();

	public void RegisterViewModel<T>(T viewModel, string name) where T : ViewModel
	{
		_instances.Add(new KeyValuePair<string, object>(name, viewModel));
	}

	public void RegisterController<T>(T controller) where T : Controller
	{
		_instances.Add(new KeyValuePair<string, object>(null, controller));
	}

	public T Resolve<T>(string name = null)
	{
		return (T)Resolve(typeof(T), name);
	}

	private object Resolve(Type type, string name)
	{
		return _instances.Where(i => type.IsInstanceOfType(i.Value) && (name == null || i.Key == name)).Select(i => i.Value).LastOrDefault();
	}

	/// <summary>
	/// Sets each [Inject] property of every registered object, by type and, where named, by name.
	/// </summary>
	public void InjectAll()
	{
		foreach (var instance in _instances.Select(i => i.Value))
		{
			foreach (var property in instance.GetType().GetProperties().Where(p => p.CanWrite))
			{
				var inject = property.GetCustomAttribute<InjectAttribute>();
				var value = inject == null ? null : Resolve(property.PropertyType, inject.Name);
				if (value != null) property.SetValue(instance, value);
			}
		}
	}
}

public static class GameManager
{
	/// <summary>
	/// The running scene's container.
	/// </summary>
	public static IGameContainer Container { get; set; }
}

public delegate void UpdateProgressDelegate(string message, float progress);

public class SceneManager : MonoBehaviour
{
	public IGameContainer Container { get { return GameManager.Container; } }

	/// <summary>
	/// Starts the scene with a new container.
	/// </summary>
	public virtual void Setup()
	{
		GameManager.Container = new GameContainer();
	}

	public virtual void Initialize() { }

	public virtual void OnLoading() { }

	public virtual IEnumerator Load(UpdateProgressDelegate progress)
	{
		yield break;
	}

	public virtual void OnLoaded() { }

	public virtual void Unload() { }

	public T CreateInstanceViewModel<T>(Controller controller, string identifier) where T : ViewModel
	{
		return (T)controller.CreateEmpty();
	}
}

public static class ViewBindings
{
	/// <summary>
	/// Calls the handler with the current value, unless onlyWhenChanged, and at each change.
	/// </summary>
	public static void BindProperty<T>(ViewBase view, P<T> property, Action<T> handler, bool onlyWhenChanged = false)
	{
		property.Changed += handler;
		if (!onlyWhenChanged) handler(property.Value);
	}
}

public abstract class ViewBase : MonoBehaviour
{
	private static readonly Dictionary<Type, Type> ViewTypes = new Dictionary<Type, Type>();

	public ViewModel ViewModelObject { get; set; }

	public abstract Type ViewModelType { get; }

	public virtual string DefaultIdentifier { get { return null; } }

	public abstract ViewModel CreateModel();

	protected abstract void InitializeViewModel(ViewModel viewModel);

	public virtual void Bind() { }

	public ViewModel RequestViewModel(Controller controller)
	{
		var registered = DefaultIdentifier == null ? null : GameManager.Container.Resolve<ViewModel>(DefaultIdentifier);
		if (registered != null) return registered;
		var viewModel = controller.Create();
		InitializeViewModel(viewModel);
		return viewModel;
	}

	/// <summary>
	/// Called by the host when the view starts.
	/// </summary>
	public void Awake()
	{
		if (ViewModelObject == null) ViewModelObject = CreateModel();
		Bind();
	}

	public void BindProperty<T>(P<T> property, Action<T> handler)
	{
		ViewBindings.BindProperty(this, property, handler);
	}

	/// <summary>
	/// One view per item, made by create and handed to added; a removed item's view goes to removed.
	/// </summary>
	public void BindToViewCollection<T>(ModelCollection<T> collection, Func<ViewModel, ViewBase> create, Action<ViewBase> added, Action<ViewBase> removed, Transform container, bool sceneFirst) where T : ViewModel
	{
		var views = new Dictionary<T, ViewBase>();
		Action<T> add = item =>
		{
			var view = create(item);
			views[item] = view;
			if (container != null) container.Children.Add(view);
			added(view);
		};
		Action<T> remove = item =>
		{
			var view = views[item];
			views.Remove(item);
			if (container != null) container.Children.Remove(view);
			removed(view);
		};
		foreach (var item in collection) add(item);
		collection.CollectionChanged += (sender, e) =>
		{
			var gone = e.Action == NotifyCollectionChangedAction.Reset ? views.Keys.Where(k => !collection.Contains(k)).ToList() : (e.OldItems ?? new T[0]).Cast<T>();
			foreach (var item in gone) remove(item);
			foreach (var item in (e.NewItems ?? new T[0]).Cast<T>()) add(item);
		};
	}

	/// <summary>
	/// Makes the project's view class of the view model's type, gives it the view model and binds it.
	/// </summary>
	public ViewBase InstantiateView(ViewModel viewModel)
	{
		var modelType = viewModel.GetType();
		if (!ViewTypes.ContainsKey(modelType))
		{
			ViewTypes[modelType] = modelType.Assembly.GetTypes()
				.Where(t => !t.IsAbstract && typeof(ViewBase).IsAssignableFrom(t))
				.First(t => ((ViewBase)Activator.CreateInstance(t)).ViewModelType == modelType);
		}
		var view = (ViewBase)Activator.CreateInstance(ViewTypes[modelType]);
		view.ViewModelObject = viewModel;
		view.Awake();
		return view;
	}

	public void ExecuteCommand(ICommand command)
	{
		command.Execute(null);
	}

	public void ExecuteCommand(ICommand command, object arg)
	{
		command.Execute(arg);
	}
}
