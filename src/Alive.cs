/*
 * Lists three life stages in order, Alive, Dying, Dead; Alive is 0, so it is the default.
 */
using UnityEngine;

public enum Alive
{
    Alive, Dying, Dead
}
