/*
 * Pauses the sound engine when the application pauses and resumes it on return.
 */
using UnityEngine;

public class AudioResumer : MonoBehaviour
{
    void OnApplicationPause(bool pauseStatus)
    {
        if (!pauseStatus)
        {
            SoundEngine.ResumeEngine();
        }
        else
        {
            SoundEngine.PauseEngine();
        }
    }
}
