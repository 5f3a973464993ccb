using UnityEngine;

public class CameraShaking : MonoBehaviour
{
   public float shakeTime;
    public float shakeAmount;
    public GameObject motionCam;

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

            Vector3 pp = Random.insideUnitCircle * shakeAmount;
            // Offsets add onto the current position each frame, so the camera drifts and is never
            // returned to where it began; z is always 0 because insideUnitCircle is 2D.
            motionCam.transform.position = new Vector3(motionCam.transform.position.x + pp.x, motionCam.transform.position.y + pp.y, motionCam.transform.position.z + pp.z);
            shakeTime -= Time.deltaTime;

        }
    }

    /// <summary>
    /// Overwrites any shake in progress rather than adding to it.
    /// </summary>
    public void shake(float shakepwr, float shakeDuaration)
    {
        shakeAmount = shakepwr;
        shakeTime = shakeDuaration;
    }
   public void yes()
   {
      shake(1f,5f);
   }
}
