/*
 * Scrolls a water material's wave offset over time, and because of ExecuteInEditMode it also runs
 * in the editor.
 */
using UnityEngine;

namespace UnityStandardAssets.Water
{
    [ExecuteInEditMode]
    public class WaterBasic : MonoBehaviour
    {
        // Update is called once per frame
        void Update()
        {
            Renderer renderer = GetComponent<Renderer>();
            if (!renderer)
                return;

            // The shared material is changed, so every renderer using it gets the same offset.
            Material mat = renderer.sharedMaterial;
            if (!mat)
                return;

            Vector4 waveSpeed = mat.GetVector("WaveSpeed");
            float waveScale = mat.GetFloat("_WaveScale");

            // Time is slowed twentyfold: at 40 seconds, t is 2.
            float t = (Time.time / 20.0f);

            Vector4 offset4 = waveSpeed * (t * waveScale);
            // Mathf.Repeat wraps each component into [0, 1), so 2.3 becomes 0.3.
            Vector4 offsetClamped = new Vector4(Mathf.Repeat(offset4.x, 1.0f), Mathf.Repeat(offset4.y, 1.0f), Mathf.Repeat(offset4.z, 1.0f), Mathf.Repeat(offset4.w, 1.0f));
            mat.SetVector("_WaveOffset", offsetClamped);
        }
    }
}
