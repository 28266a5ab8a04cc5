using UnityEngine;

/// <summary>
/// Keeper debug helper of the practice level; levelcontroler holds it and nothing calls it.
/// </summary>
public class GKDebug : MonoBehaviour
{
}
