/*
 * Moves the character along its facing from keyboard axes and applies gravity as vertical velocity
 * built up across frames.
 */
using UnityEngine;

public class playerMovement : MonoBehaviour
{
    public CharacterController controller;
    public float speed = 12.0f;
    public float gravity = -9.81f;
    public Transform groundCheck;
    public LayerMask groundMask;
    Vector3 velocity;

    void Update()
    {
        // Grounded resets vertical speed to a small downward value so gravity stops piling up.
        if(Physics.CheckSphere(groundCheck.position,0.2f,groundMask)  ){
            velocity.y = -0.02f;
        }

        float x = Input.GetAxis("Horizontal");
        float z = Input.GetAxis("Vertical");

        Vector3 move = transform.right * x + transform.forward * z;

        controller.Move(move * speed * Time.deltaTime);

        velocity.y += gravity * Time.deltaTime;
        controller.Move(velocity * Time.deltaTime);
    }
}
