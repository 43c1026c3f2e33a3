// Stand-in for Unity's Input System: actions bound to 2D vector composites of keys, and the host's keyboard.
using System;
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    public class InputAction
    {
        internal static readonly List<InputAction> enabled = new();
        private readonly Dictionary<string, string> keys = new();
        private Vector2 value;

        public event Action<CallbackContext> started, performed, canceled;

        public void Enable() => enabled.Add(this);
        public void Disable() => enabled.Remove(this);
        public InputAction AddCompositeBinding(string composite) => this;

        public InputAction With(string part, string path)
        {
            keys[part] = path.Substring(path.IndexOf('/') + 1);
            return this;
        }

        // Reads (right - left, up - down) from the held keys and raises the events of a change.
        internal void Read(string[] held)
        {
            float Key(string part) => Array.IndexOf(held, keys[part]) >= 0 ? 1f : 0f;
            Vector2 now = new Vector2(Key("Right") - Key("Left"), Key("Up") - Key("Down"));
            if (now.Equals(value))
            {
                return;
            }
            CallbackContext context = new CallbackContext { value = now };
            if (value.Equals(default(Vector2)))
            {
                started?.Invoke(context);
            }
            value = now;
            (now.Equals(default(Vector2)) ? canceled : performed)?.Invoke(context);
        }

        public struct CallbackContext
        {
            internal Vector2 value;

            public T ReadValue<T>() where T : struct => (T)(object)value;
        }
    }

    // The host's keyboard: Hold names the keys held down as the binding paths do ("w", "upArrow").
    public static class Keyboard
    {
        public static void Hold(params string[] keys)
        {
            foreach (InputAction action in InputAction.enabled)
            {
                action.Read(keys);
            }
        }
    }
}

namespace UnityEngine.InputSystem.Controls
{
}
