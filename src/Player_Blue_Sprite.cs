/*
 * Moves a Rigidbody2D from the 2D vector of the PlayerMovement.Player2 action. Input callbacks
 * only store the latest vector, and FixedUpdate applies it each physics step.
 */
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Controls;

public class Player_Blue_Sprite : MonoBehaviour
{
    public float moveSpeed = 5f;

    private Rigidbody2D rb;
    private Vector2 movementInput;
    private Player2 inputActions;

    private void Awake()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    private void OnEnable()
    {
        // Enable input actions

        inputActions ??= new Player2();
        inputActions.Enable();
        // Handling canceled as well stores a zero vector when the control is released, which stops
        // the sprite instead of keeping the last direction.
        inputActions.PlayerMovement.Player2.started += HandleMovementInput;
        inputActions.PlayerMovement.Player2.performed += HandleMovementInput;
        inputActions.PlayerMovement.Player2.canceled += HandleMovementInput;
    }

    private void OnDisable()
    {
        // Disable input actions

        if (inputActions == null)
        {
            return;
        }
        inputActions.Disable();
        inputActions.PlayerMovement.Player2.started -= HandleMovementInput;
        inputActions.PlayerMovement.Player2.performed -= HandleMovementInput;
        inputActions.PlayerMovement.Player2.canceled -= HandleMovementInput;


    }

    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime is the fixed step, so moveSpeed 5 with input (1,0) and a
    /// 0.02 s step moves 0.1 units per step.
    /// </summary>
    private void FixedUpdate()
    {
        // Calculate the movement direction based on input
        Vector2 movement = movementInput * moveSpeed * Time.deltaTime;

        // Move the Rigidbody2D
        rb.MovePosition(rb.position + movement);
    }

    private void HandleMovementInput(InputAction.CallbackContext context)
    {
        movementInput = context.ReadValue<Vector2>();
    }
}
