/*
 * Slides the object each frame by speed times direction, component by component, at a
 * frame-rate-independent pace.
 */
using UnityEngine;

public class ScrollScript : MonoBehaviour
{

    public Vector2 speed = new Vector2(3, 0);
    public Vector2 direction = new Vector2(-1, 0);

    void Update()
    {
        Vector3 movement = new Vector3(
            speed.x * direction.x,
            speed.y * direction.y,
            0);

        // Multiplying by deltaTime makes speed units per second; the defaults give 3 units per
        // second to the left.
        movement *= Time.deltaTime;
        transform.Translate(movement);
    }
}
