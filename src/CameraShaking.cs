using UnityEngine;

public class CameraShaking : MonoBehaviour
{
   public float shakeTime;
    public float shakeAmount;
    public GameObject motionCam;
    Vector3 offset;

    // Use this for initialization
    void Start()
    {
        // Starts a 1-strength, 5-second shake 8 seconds into the scene.
        Invoke("yes", 8);
    }

    // Update is called once per frame
    void Update()
    {

        // Runs while shakeTime is not negative, so a shakeTime of 0 still shakes for one frame.
        if (shakeTime >= 0)
        {

            Vector3 newOffset = Random.insideUnitCircle * shakeAmount;
            // Each frame's offset replaces the last one, so the camera shakes around where it was;
            // z is always 0 because insideUnitCircle is 2D.
            motionCam.transform.position = new Vector3(motionCam.transform.position.x + newOffset.x - offset.x, motionCam.transform.position.y + newOffset.y - offset.y, motionCam.transform.position.z + newOffset.z);
            offset = newOffset;
            shakeTime -= Time.deltaTime;

        }
        else
        {
            // The last offset is taken back once the shake is over.
            motionCam.transform.position -= offset;
            offset = Vector3.zero;
        }
    }

    /// <summary>
    /// Overwrites any shake in progress rather than adding to it.
    /// </summary>
    public void shake(float shakePower, float shakeDuration)
    {
        shakeAmount = shakePower;
        shakeTime = shakeDuration;
    }
   public void yes()
   {
      shake(1f,5f);
   }
}
