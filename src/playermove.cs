/*
 * Moves a CharacterController from the Horizontal and Vertical axes relative to the object's
 * facing, jumps on Jump and applies gravity. Input changes the motion only while grounded; in the
 * air the last horizontal velocity is kept while gravity builds up.
 */
using UnityEngine;
using System;

[System.Serializable]
public class playermove : MonoBehaviour
{
    public float speed = 6f;
    public float jumpSpeed = 8f;
    public float gravity = 20f;
    public float speed1 = 0.2f;
    public Transform target;
    private Vector3 moveDirection = Vector3.zero;
    private float y;

    public void Update()
    {
        CharacterController controller = this.GetComponent<CharacterController>();
        if (controller.isGrounded)
        {
            moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
            if (Input.GetButton("Jump"))
                moveDirection.y = jumpSpeed;
        }
        // Gravity accumulates every frame, so with jumpSpeed 8 and gravity 20 the upward speed
        // reaches zero after 0.4 seconds.
        moveDirection.y -= gravity * Time.deltaTime;
        controller.Move(moveDirection * Time.deltaTime);
    }
}
