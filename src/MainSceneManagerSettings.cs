/*
 * An empty settings type with no fields or members.
 */
using UnityEngine;

public class MainSceneManagerSettings
{
}
