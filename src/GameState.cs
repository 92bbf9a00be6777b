/*
 * Lists two game modes, Menu and Playing; Menu is 0 and therefore the default.
 */
using UnityEngine;

public enum GameState
{
    Menu,
    Playing
}
