using UnityEngine;

/// <summary>
/// The scene's sound manager, which ManagerBase finds by type.
/// </summary>
public class SoundManager : MonoBehaviour
{
}
