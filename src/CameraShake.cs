using UnityEngine;

public class CameraShake : MonoBehaviour
{

    // Transform of the camera to shake. Grabs the gameObject's transform
    // if null.
    public Transform camTransform;

    // How long the object should shake for.
    public float shakeDuration;

    // Amplitude of the shake. A larger value shakes the camera harder.
    public float shakeAmount;

    Vector3 originalPos;

    public float decreaseFactor = 1.0f;

    void Awake()
    {
        if (camTransform == null)
        {
            // Falls back to this object's own transform.
            camTransform = GetComponent(typeof(Transform)) as Transform;
        }
    }

    void OnEnable()
    {
        // The rest position is recorded on each enable, so moving the camera while it is enabled
        // changes where it settles.
        originalPos = camTransform.localPosition;
    }
    void duration()
    {
        shakeDuration = 0.6f;
    }

    void Update()
    {
        // One Invoke is kept queued, so duration() starts a 0.6-second shake every 7 seconds.
        if (!IsInvoking("duration"))
            Invoke("duration", 7);

        if (shakeDuration > 0)
        {
            camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;

            // decreaseFactor scales the countdown: 2 ends a 0.6-second shake in 0.3 seconds.
            shakeDuration -= Time.deltaTime * decreaseFactor;
        }
        else
        {
            shakeDuration = 0;
            // Snaps back to the recorded rest position when not shaking.
            camTransform.localPosition = originalPos;
        }
    }
}
