/*
 * Makes this object track the follow object every physics step, clamping its x and y between
 * minCamPos and maxCamPos while keeping its own z.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{

    public GameObject follow;

    public Vector2 minCamPos, maxCamPos;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        float posX = follow.transform.position.x;
        float posY = follow.transform.position.y;

        transform.position = new Vector3(Mathf.Clamp(posX, minCamPos.x, maxCamPos.x),
                                        Mathf.Clamp(posY, minCamPos.y, maxCamPos.y),
                                        transform.position.z);
    }
}
