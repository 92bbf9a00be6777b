using UnityEngine;

/// <summary>
/// Nope is 0 and the default; members follow the order of sign-in progress.
/// </summary>
public enum AuthenticateState
{
    Nope, 
    Executing, 
    Authenticated
}
