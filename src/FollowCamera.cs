using UnityEngine;

/// <summary>Keeps the camera rig on its target: exactly along the road, eased sideways.</summary>
public class FollowCamera : MonoBehaviour
{
    public Transform Target;

    private void LateUpdate()
    {
        if (!Target) return;
        Vector3 p = Target.position;
        p.x = Mathf.Lerp(transform.position.x, p.x, Mathf.Clamp01(Time.deltaTime * 8f));
        transform.position = p;
    }
}
