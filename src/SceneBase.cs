using UnityEngine;

/// <summary>
/// Base of the scene root components (GameScene, CarScene).
/// </summary>
public class SceneBase : MonoBehaviour
{
    protected virtual void Awake()
    {
    }
}
