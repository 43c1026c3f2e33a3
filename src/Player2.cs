/*
 * Builds the paddles' input: one map with two 2D vector actions, Player1 on w/s/a/d and Player2 on
 * the arrow keys, each made from a composite of four keyboard bindings. Enable and Disable switch
 * both actions together.
 */
using UnityEngine.InputSystem;
/// <summary>
/// The game's input asset: one map, PlayerMovement, with a 2D vector action for each paddle.
/// </summary>
public class Player2
{
    public PlayerMovementActions PlayerMovement = new PlayerMovementActions();

    public void Enable()
    {
        PlayerMovement.Player1.Enable();
        PlayerMovement.Player2.Enable();
    }

    public void Disable()
    {
        PlayerMovement.Player1.Disable();
        PlayerMovement.Player2.Disable();
    }

    public class PlayerMovementActions
    {
        public InputAction Player1 = Keys("w", "s", "a", "d");
        public InputAction Player2 = Keys("upArrow", "downArrow", "leftArrow", "rightArrow");

        /// <summary>
        /// Binds the composite's Up, Down, Left and Right parts to the given keys, so holding w
        /// alone reads as (0, 1) for Player1.
        /// </summary>
        private static InputAction Keys(string up, string down, string left, string right)
        {
            InputAction action = new InputAction();
            action.AddCompositeBinding("2DVector")
                .With("Up", "<Keyboard>/" + up)
                .With("Down", "<Keyboard>/" + down)
                .With("Left", "<Keyboard>/" + left)
                .With("Right", "<Keyboard>/" + right);
            return action;
        }
    }
}
