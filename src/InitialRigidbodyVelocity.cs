/*
 * Gives a rigidbody a random starting velocity, chosen per axis between two bounds, and can add
 * the player's forward speed on top.
 */
using UnityEngine;

public class InitialRigidbodyVelocity : MonoBehaviour {
    public Vector3 MinVelocity;
    public Vector3 MaxVelocity;
    public bool ShouldAddPlayerVelocity = true;

	void Start() {
        // Each axis is drawn on its own. With Min (-1,0,2) and Max (1,0,4), x falls in [-1,1], y
        // is 0 and z falls in [2,4].
        rigidbody.velocity = new Vector3(Random.Range(MinVelocity.x, MaxVelocity.x),
                                            Random.Range(MinVelocity.y, MaxVelocity.y),
                                            Random.Range(MinVelocity.z, MaxVelocity.z));
        if (ShouldAddPlayerVelocity) {
            // Only the player's scalar speed is added, along world forward (+z), whatever
            // direction the player actually faces.
            Vector3 playerVelocity = Vector3.forward * DudePropeller.Instance.CurrentSpeed;
            rigidbody.velocity += playerVelocity;
        }
    }
	
}
