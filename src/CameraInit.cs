/*
 * Sets up the main camera at startup so that world units equal screen pixels, with the camera
 * centred on the screen; near a 3:2 aspect ratio it zooms in instead.
 */
using UnityEngine;

public class CameraInit : MonoBehaviour
{
    void Awake()
    {
        if (Screen.width / (float)Screen.height > 1.48f && Screen.width / (float)Screen.height < 1.52f)
        {
            Camera.mainCamera.orthographicSize = Screen.height / 2.25f;

        }
        else
        {
            Camera.mainCamera.orthographicSize = Screen.height / 2;
        }

        Camera.mainCamera.transform.position = new Vector3(Screen.width / 2, Screen.height / 2, -1);

    }
}
