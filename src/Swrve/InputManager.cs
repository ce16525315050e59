/*
 * Wraps Unity mouse input behind an interface, with a lazily created singleton that forwards
 * button queries directly and flips the mouse y so the origin is the top-left of the screen.
 */
using UnityEngine;

namespace Swrve
{
    // Used for abstracting UnityEngine Input
    public interface IInputManager
    {
        bool GetMouseButtonDown(int buttonId);
        bool GetMouseButtonUp(int buttonId);
        Vector3 GetMousePosition();
    }

    public class NativeInputManager : IInputManager
    {
        static NativeInputManager instance;

        private NativeInputManager()
        {
        }

        public static NativeInputManager Instance
        {
            get {
                // Created on first access; the private constructor keeps this the only instance.
                if(instance == null)
                {
                    instance = new NativeInputManager();
                }
                return instance;
            }
        }

        bool IInputManager.GetMouseButtonUp(int buttonId)
        {
            return Input.GetMouseButtonUp(buttonId);
        }

        bool IInputManager.GetMouseButtonDown(int buttonId)
        {
            return Input.GetMouseButtonDown(buttonId);
        }      

        /**
        * Return the coordinates of the mouse using the standard origin point (top-left vs bottom-left on most platforms)
        */
        Vector3 IInputManager.GetMousePosition()
        {
            Vector3 pos = Input.mousePosition;
            // Example: on a 1080-pixel-high screen, Unity's y of 1000 becomes 80.
            pos.y = Screen.height - pos.y;
            return pos;
        }
    }
}
