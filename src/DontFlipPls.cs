/*
 * Keeps the object upright. Whenever its x or y tilt goes past ten degrees either way, the whole
 * rotation snaps back to identity. Z rotation is never checked.
 */
using UnityEngine;

public class DontFlipPls : MonoBehaviour
{

    int xRotationLimit = 10;
    int yRotationLimit = 10;

    int xminusRotationLimit = -10;
    int yminusRotationLimit = -10;

    void Update()
    {

        // DeltaAngle turns eulerAngles' 0–360 range into a signed angle. For example, 350 reads as
        // -10 and 20 reads as 20, which triggers the reset.
        if (Mathf.DeltaAngle(0, transform.rotation.eulerAngles.x) > xRotationLimit)
        {

            transform.rotation = Quaternion.identity;
        }

        if (Mathf.DeltaAngle(0, transform.rotation.eulerAngles.y) > yRotationLimit)
        {

            transform.rotation = Quaternion.identity;
        }


        if (Mathf.DeltaAngle(0, transform.rotation.eulerAngles.x) < xminusRotationLimit)
        {

            transform.rotation = Quaternion.identity;
        }

        if (Mathf.DeltaAngle(0, transform.rotation.eulerAngles.y) < yminusRotationLimit)
        {

            transform.rotation = Quaternion.identity;
        }
    }
}
