/*
 * A table view that mirrors the table's Animals collection as child views and binds its visibility
 * flag; both bindings are gated by toggles and follow the inherited ones.
 */
using UnityEngine;
using UnityEngine.UI;

public class TableViewViewBase : PikachuTableViewBase
{
	[HideInInspector][UFGroup("Animals")] public bool _AnimalsSceneFirst;
	/// <summary>
	/// _AnimalsContainer and _AnimalsSceneFirst are handed unchanged to the collection binding in
	/// Bind.
	/// </summary>
	[HideInInspector][UFGroup("Animals")] public Transform _AnimalsContainer;
	[HideInInspector][UFToggleGroup("Animals")] public bool _BindAnimals = true;
	[HideInInspector][UFToggleGroup("IsVisible")]
	[UFRequireInstanceMethod("IsVisibleChanged")]
	public bool _BindIsVisible = true;
	public override ViewModel CreateModel()
	{
		return RequestViewModel( GameManager.Container.Resolve<PikachuTableController>() );
	}

	public virtual ViewBase CreateAnimalsView(AnimalViewModel item)
	{
		return InstantiateView( item );
	}
	
	public virtual void AnimalsAdded(ViewBase item)
	{
	}
	
	public virtual void AnimalsRemoved(ViewBase item)
	{
	}
	
	public virtual void IsVisibleChanged(System.Boolean value)
	{
	}
	
	public override void Bind()
	{
		base.Bind();
		if ( this._BindAnimals )
		{
			// Items are cast with as, so an element that is not an AnimalViewModel reaches
			// CreateAnimalsView as null.
			BindToViewCollection(	
				PikachuTable._AnimalsProperty,
				viewModel => { return CreateAnimalsView( viewModel as AnimalViewModel ); },
				AnimalsAdded, 
				AnimalsRemoved, 
				this._AnimalsContainer, 
				this._AnimalsSceneFirst );
		} 
		if ( this._BindIsVisible )
		{
			BindProperty( 
				PikachuTable._IsVisibleProperty,
				IsVisibleChanged );
		}
	}
}
