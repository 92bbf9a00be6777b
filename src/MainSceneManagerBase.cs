/*
 * Sets up the main scene: each controller and the shared game view model are created lazily on the
 * first read of its property, then Setup registers them all with the container, runs injection
 * across it and initializes the game view model through its controller. The setters let injection
 * or a subclass supply other instances before the getters would create them.
 */
using UnityEngine;

public class MainSceneManagerBase : SceneManager
{
	public MainSceneManagerSettings _MainSceneManagerSettings = new MainSceneManagerSettings();
	private PikachuGameViewModel _PikachuGame;

	[Inject("PikachuGame")]
	public virtual PikachuGameViewModel PikachuGame
	{
		get
		{
			if ( _PikachuGame == null )
			{
				// Built through the game controller, which is itself created on demand, under the
				// key "PikachuGame", the same key used by the Inject attribute and by the
				// registration in Setup.
				_PikachuGame = this.CreateInstanceViewModel<PikachuGameViewModel>( this.PikachuGameController, "PikachuGame" );
			}
			return _PikachuGame;
		}
		set
		{
			_PikachuGame = value;
		}
	}

	private PikachuGameController _PikachuGameController;

	[Inject]
	public virtual PikachuGameController PikachuGameController
	{
		get
		{
			if ( _PikachuGameController == null )
			{
				// Each controller created here is given this scene's Container at creation.
				_PikachuGameController = new PikachuGameController()
					{
						Container = Container
					};
			}
			return _PikachuGameController;
		}
		set
		{
			_PikachuGameController = value;
		}
	}

	private AnimalController _AnimalController;

	[Inject]
	public virtual AnimalController AnimalController
	{
		get
		{
			if ( _AnimalController == null )
			{
				_AnimalController = new AnimalController()
					{
						Container = Container
					};
			}
			return _AnimalController;
		}
		set
		{
			_AnimalController = value;
		}
	}

	private PikachuTableController _PikachuTableController;

	[Inject]
	public virtual PikachuTableController PikachuTableController
	{
		get
		{
			if ( _PikachuTableController == null )
			{
				_PikachuTableController = new PikachuTableController()
					{
						Container = Container
					};
			}
			return _PikachuTableController;
		}
		set
		{
			_PikachuTableController = value;
		}
	}

	private MatchedWayController _MatchedWayController;

	[Inject]
	public virtual MatchedWayController MatchedWayController
	{
		get
		{
			if ( _MatchedWayController == null )
			{
				_MatchedWayController = new MatchedWayController()
					{
						Container = Container
					};
			}
			return _MatchedWayController;
		}
		set
		{
			_MatchedWayController = value;
		}
	}

	private MyPlayServiceController _MyPlayServiceController;

	[Inject]
	public virtual MyPlayServiceController MyPlayServiceController
	{
		get
		{
			if ( _MyPlayServiceController == null )
			{
				_MyPlayServiceController = new MyPlayServiceController()
					{
						Container = Container
					};
			}
			return _MyPlayServiceController;
		}
		set
		{
			_MyPlayServiceController = value;
		}
	}

	public override void Setup()
	{
		base.Setup();
		// Reading PikachuGame here builds the view model and, through it, the game controller,
		// before either one is registered.
		Container.RegisterViewModel<PikachuGameViewModel>( this.PikachuGame, "PikachuGame" );
		Container.RegisterController<PikachuGameController>( this.PikachuGameController );
		Container.RegisterController<AnimalController>( this.AnimalController );
		Container.RegisterController<PikachuTableController>( this.PikachuTableController );
		Container.RegisterController<MatchedWayController>( this.MatchedWayController );
		Container.RegisterController<MyPlayServiceController>( this.MyPlayServiceController );
		// Injection runs only after all six registrations, so every [Inject] member it fills can
		// be matched against these instances.
		Container.InjectAll();
		// Initialization comes after injection, so it sees whatever InjectAll filled in.
		this.PikachuGameController.Initialize( this.PikachuGame );
	}

	public override void Initialize()
	{
		base.Initialize();
	}
}
