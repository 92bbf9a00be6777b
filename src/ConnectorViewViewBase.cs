/*
 * A table view that, after the inherited bindings, wires the table's matched-way property to an
 * overridable handler when _BindMatchedWay is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConnectorViewViewBase : PikachuTableViewBase
{
	[HideInInspector][UFToggleGroup("MatchedWay")]
	public bool _BindMatchedWay = true;
	public override ViewModel CreateModel()
	{
		return RequestViewModel( GameManager.Container.Resolve<PikachuTableController>() );
	}
	
	public virtual void MatchedWayChanged(MatchedWayViewModel value)
	{
	}
	
	public override void Bind()
	{
		base.Bind();
		if ( this._BindMatchedWay )
		{
			BindProperty( 
				PikachuTable._MatchedWayProperty,
				MatchedWayChanged );
		}
	}
}
