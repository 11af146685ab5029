/*
 * Sets the main camera's orthographic size once, so a 1600 by 900 layout at 45 pixels per unit
 * keeps its full width on windows narrower than 16:9.
 */
using UnityEngine;

public class CameraScreenResolution : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

        float target_width = 1600;
        float target_height = 900;
        int target_PPU = 45; 

        float target_aspect = target_width / target_height;
        float window_aspect = (float)Screen.width / (float)Screen.height;

        if (window_aspect >= target_aspect)
        {
            // (900 / 4) / 45 = 5 units; on a 4:3 window the else branch scales this by 1.778 /
            // 1.333 ≈ 1.33, to about 6.67.
            Camera.main.orthographicSize = (target_height / 4) / target_PPU;
        }
        else
        {
            float scale_height = target_aspect / window_aspect;
            Camera.main.orthographicSize = (target_height / 4) / target_PPU * scale_height;
        }

    }
}
