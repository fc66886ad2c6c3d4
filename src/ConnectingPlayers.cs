/*
 * An empty behaviour; it adds nothing to the object holding it.
 */
using UnityEngine;

public class ConnectingPlayers : MonoBehaviour
{
}
