using UnityEngine;

/// <summary>
/// NotAuthenticated is 0 and the default; members follow the order of sign-in progress.
/// </summary>
public enum AuthenticateState
{
    NotAuthenticated,
    Executing, 
    Authenticated
}
