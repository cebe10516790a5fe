using UnityEngine;

/// <summary>
/// Moves its object toward Target each frame (flying currency effects).
/// </summary>
public class ParticleSystemTarget : MonoBehaviour
{
    public Transform Target;

    // UI units per second.
    private const float kSpeed = 1500f;

    void Update()
    {
        if (Target)
        {
            transform.position = Vector3.MoveTowards(transform.position, Target.position, kSpeed * Time.unscaledDeltaTime);
        }
    }
}
