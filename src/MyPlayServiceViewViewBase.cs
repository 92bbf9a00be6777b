/*
 * A play-service view that, after the inherited bindings, wires the Message property to an
 * overridable string handler when _BindMessage is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyPlayServiceViewViewBase : MyPlayServiceViewBase
{
	[HideInInspector][UFToggleGroup("Message")]
	[UFRequireInstanceMethod("MessageChanged")]
	public bool _BindMessage = true;
	public override ViewModel CreateModel()
	{
		return RequestViewModel( GameManager.Container.Resolve<MyPlayServiceController>() );
	}
	
	public virtual void MessageChanged(System.String value)
	{
	}
	
	public override void Bind()
	{
		base.Bind();
		if ( this._BindMessage )
		{
			BindProperty( 
				MyPlayService._MessageProperty,
				MessageChanged );
		}
	}
}
