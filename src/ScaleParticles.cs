using UnityEngine;

/// <summary>
/// Scale particles script
/// </summary>
[ExecuteInEditMode]
public class ScaleParticles : MonoBehaviour
{
    /// <summary>
    /// Update is called once per frame
    /// </summary>
    void Update() {
        // Particle size follows the world scale magnitude, and ExecuteInEditMode applies this in
        // the editor too.
        GetComponent<ParticleSystem>().startSize = transform.lossyScale.magnitude;
    }
}
