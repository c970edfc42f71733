/*
 * Drives a CharacterController from keyboard input. While grounded, the Vertical axis sets
 * movement along the facing direction, and the Horizontal axis always rotates the player at
 * turnSpeed degrees per second. Gravity builds up in moveDirection.y between ground contacts. The
 * W key and the turn direction set the Animator's Run, TurnLeft and TurnRight values.
 */
using UnityEngine;

/// <summary>Player 的触碰和动画展示</summary>
public class Player : MonoBehaviour
{
    public float speed = 600.0f;
    public float turnSpeed = 400.0f;
    private Vector3 moveDirection = Vector3.zero;
    public float gravity = 20.0f;
    private Animator anim;
    private CharacterController controller;

    private void Start()
    {
        controller = GetComponent<CharacterController>();
        anim = gameObject.GetComponentInChildren<Animator>();
    }

    private void Update()
    {
        if (Input.GetKey("w"))
        {
            anim.SetInteger("Run", 1);
        }
        else
        {
            anim.SetInteger("Run", 0);
        }

        if (controller.isGrounded)
        {
            // Overwriting moveDirection while grounded also clears the accumulated fall speed.
            moveDirection = transform.forward * Input.GetAxis("Vertical") * speed;
        }

        var obj = Input.GetAxis("Horizontal");

        if (obj > 0.001f)
        {
            anim.SetBool("TurnRight", true);
        }
        else if (obj < -0.001f)
        {
            anim.SetBool("TurnLeft", true);
        }
        else
        {
            anim.SetBool("TurnLeft", false);
            anim.SetBool("TurnRight", false);
        }


        transform.Rotate(0, obj * turnSpeed * Time.deltaTime, 0);
        controller.Move(moveDirection * Time.deltaTime);
        // Gravity is subtracted after Move, so it only affects the next frame's motion.
        moveDirection.y -= gravity * Time.deltaTime;
    }
}
